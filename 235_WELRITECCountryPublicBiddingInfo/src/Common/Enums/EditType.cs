namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// The values start at 1, so 0 matches no edit type.
    /// </summary>
    public enum EditType
    {
        /// <summary>
        /// 项目
        /// </summary>
        Project = 1,
        /// <summary>
        /// 公告
        /// </summary>
        Bulletin,
        /// <summary>
        /// 下载
        /// </summary>
        Download,
    }
}
