using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 招标公告_开标信息
    /// </summary>
    public class BulletinOpenInfo
    {
        /// <summary>
        /// 招标项目主键
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 业务项目主键
        /// </summary>
        [JsonProperty("bizId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 是否两阶段开标 1 是 0 否
        /// </summary>
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }

        /// <summary>
        /// 解密方式
        /// </summary>
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// 经济开标时间
        /// </summary>
        [JsonProperty("economicOpenBidStartTime")]
        public string EconomicOpenBidStartTime { get; set; }

        /// <summary>
        /// 技术开标时间
        /// </summary>
        [JsonProperty("technicalOpenBidStartTime")]
        public string TechnicalOpenBidStartTime { get; set; }

        /// <summary>
        /// 开标地点Code
        /// </summary>
        [JsonProperty("openBidAddressCode")]
        public string OpenBidAddressCode { get; set; }

        /// <summary>
        /// 开标地点
        /// </summary>
        [JsonProperty("openBidAddress")]
        public string OpenBidAddress { get; set; }

        /// <summary>
        /// 开标详细地点
        /// </summary>
        [JsonProperty("openBidDetailAddress")]
        public string OpenBidDetailAddress { get; set; }

        /// <summary>
        /// 是否需要递交报价 1 是 0 否
        /// </summary>
        [JsonProperty("isSubmitBidPrice")]
        public string IsSubmitBidPrice { get; set; }

        /// <summary>
        /// 两阶段开标方式 0 技术暗标，商务明标 1 技术商务都暗标
        /// </summary>
        [JsonProperty("twoBidOpeningMethod")]
        public string TwoBidOpeningMethod { get; set; }

        /// <summary>
        /// 请求来源
        /// </summary>
        [JsonProperty("requestSource")]
        public string RequestSource { get; set; }
    }
}
