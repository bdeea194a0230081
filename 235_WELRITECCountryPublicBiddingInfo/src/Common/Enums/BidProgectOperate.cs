namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// The values start at 1, so 0 matches no operation.
    /// </summary>
    public enum BidProgectOperate
    {
        /// <summary>
        /// 更正公告
        /// </summary>
        Correct=1,
        /// <summary>
        /// 变更公告
        /// </summary>
        Alter,
    }
}
