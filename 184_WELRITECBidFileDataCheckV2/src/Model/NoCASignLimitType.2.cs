namespace WELRITEC.BidFileDataCheckV2.Model
{
    /// <summary>
    /// This controls how a missing CA signature is handled: whether to warn, whether to block, or
    /// normal electronic signing.
    /// </summary>
    public enum NoCASignLimitType
    {
        /// <summary>
        /// 不进行提示也不限制
        /// </summary>
        NoRemindAndNoLimit,
        /// <summary>
        /// 进行提示同时限制
        /// </summary>
        RemindAndLimit,
        /// <summary>
        /// 进行提示但不限制
        /// </summary>
        RemindAndNoLimit,
        /// <summary>
        /// 正常，电子签章
        /// </summary>
        Normal
    }
}
