namespace WELRITEC.ApplyV2.Model
{
    /// <summary>
    /// 报名窗体共用的状态
    /// </summary>
    public static class GlobalControl
    {
        /// <summary>
        /// 签章情况
        /// </summary>
        public static string SignSituation { get; set; }
    }
}
