namespace WELRITEC.ProjectManager.Model
{
    /// <summary>
    /// 询比价轮次的结果状态（InquireCompareRoundInfo.ResultStatus）
    /// </summary>
    public static class ResultStatus
    {
        /// <summary>
        /// 待确认
        /// </summary>
        public const string Unconfirmed = "00";
        /// <summary>
        /// 已入围
        /// </summary>
        public const string GetInto = "01";
        /// <summary>
        /// 已淘汰
        /// </summary>
        public const string Eliminate = "02";
        /// <summary>
        /// 已中标
        /// </summary>
        public const string Hit = "03";
    }
}
