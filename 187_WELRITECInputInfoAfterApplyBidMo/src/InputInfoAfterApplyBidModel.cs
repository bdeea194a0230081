namespace WELRITEC.InputInfoAfterApplyBid.Models
{
    /// <summary>
    /// 投标申请后填写相关信息实体
    /// </summary>
    public class InputInfoAfterApplyBidModel
    {
        /// <summary>
        /// 委托书编号
        /// </summary>
        public string TenderNoNumber { get; set; }
        /// <summary>
        /// 投标状态(如：投标申请后填写相关信息接口为TO_BID)
        /// </summary>
        public string StageType { get; set; }
        /// <summary>
        /// 阶段Id（开标阶段填TO_BID）
        /// </summary>
        public string StageId { get; set; }
        /// <summary>
        /// 申报类型（设计为BID）
        /// </summary>
        public string BidType { get; set; }
        /// <summary>
        /// 企业名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 保证金收据编号
        /// </summary>
        public string CertCode { get; set; }
        /// <summary>
        /// 请求标识
        /// </summary>
        public string AccessToken { get; set; }
    }
}
