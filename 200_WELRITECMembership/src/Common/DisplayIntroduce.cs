namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 登录窗口左侧轮播的介绍页
    /// </summary>
    public enum DisplayIntroduce
    {
        /// <summary>
        /// 手机App扫码交易
        /// </summary>
        AppScan = 0,

        /// <summary>
        /// 招采信息
        /// </summary>
        BiddingInfo = 1,

        /// <summary>
        /// 标书购买
        /// </summary>
        SaleBiddingFile = 2,

        /// <summary>
        /// 标书制作、投标、开标
        /// </summary>
        MakeFileBidAndOpenBid = 3
    }
}
