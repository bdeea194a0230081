using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 开标信息初始化信息Vo
    /// </summary>
    public class BulletinOpenInitInfo
    {
        /// <summary>
        /// 两阶段开标方式
        /// </summary>
        [JsonProperty("twoBidOpeningMethod")]
        public TwoBidOpeningMethod TwoBidOpeningMethod { get; set; }

        /// <summary>
        /// 是否需要递交报价
        /// </summary>
        [JsonProperty("isSubmitBidPrice")]
        public IsSubmitBidPrice IsSubmitBidPrice { get; set; }

        /// <summary>
        /// 开标方式
        /// </summary>
        [JsonProperty("openingMethod")]
        public OpeningMethod OpeningMethod { get; set; }

        /// <summary>
        /// 解密方式
        /// </summary>
        [JsonProperty("decryptionMethod")]
        public DecryptionMethod DecryptionMethod { get; set; }

        /// <summary>
        /// 开标详细地点
        /// </summary>
        [JsonProperty("openBidDetailAddress")]
        public string OpenBidDetailAddress { get; set; }
    }
}
