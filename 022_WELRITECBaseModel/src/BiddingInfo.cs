namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 招标编制信息
    /// </summary>
    public class BiddingInfo
    {
        /// <summary>
        /// Holds only the nested enum; its numbering starts at Content = 0 and the rest follow in
        /// order, so reordering members changes stored values.
        /// </summary>
        public BiddingInfo() { }
        /// <summary>
        ///  变更公告类型
        /// </summary>
        public enum ChangeBulletinType
        {
            /// <summary>
            /// 公告事项
            /// </summary>
            Content = 0,
            /// <summary>
            ///接收投标文件截止时间
            /// </summary>
            ReceiveEndTime,
            /// <summary>
            /// 递交投标文件截止时间
            /// </summary>
            SubmitEndTime,
            /// <summary>
            /// 开标时间
            /// </summary>
            OpeningTime,
            /// <summary>
            /// 开价时间
            /// </summary>
            PriceOpeningTime,
            /// <summary>
            /// 无变更
            /// </summary>
            None,
            /// <summary>
            /// 报名截止时间
            /// </summary>
            SignUp,
            // The names the bulletin screens use for the times above (079, 062, 265).
            /// <summary>
            /// 招标文件获取截止时间
            /// </summary>
            GetDocument = ReceiveEndTime,
            ReceiveTenderDocEndTime = ReceiveEndTime,
            TenderDocumentReceiveEndTime = ReceiveEndTime,
            /// <summary>
            /// 投标截止时间
            /// </summary>
            Submit = SubmitEndTime,
            /// <summary>
            /// 开标（商务技术标）时间
            /// </summary>
            TeachOpenBid = OpeningTime,
            StartBiddingTime = OpeningTime,
            OpenBidStartTime = OpeningTime,
            /// <summary>
            /// 经济标（价格标）开标时间
            /// </summary>
            PriceOpenBid = PriceOpeningTime,
            EconomicStartTime = PriceOpeningTime,
            /// <summary>
            /// 报价截止时间（采购项目，265）
            /// </summary>
            报价截至时间 = SignUp + 1,
            PriceBidOpeningTime = PriceOpeningTime,
            /// <summary>
            /// 无变更
            /// </summary>
            NoNeedChange = None
        }
    }
}
