namespace WELRITEC.DeliveryBidServiceV3.Model
{
    /// <summary>
    /// 投标保证金信息
    /// </summary>
    public class BidGuaranteeInfo
    {
        /// <summary>
        /// 是否提交投标保证金 0:没有，1:已经提交
        /// </summary>
        public string HasBidGuarantee { get; set; }
        /// <summary>
        /// 保证金有效期
        /// </summary>
        public string BidGuaranteeToDate { get; set; }
    }
}
