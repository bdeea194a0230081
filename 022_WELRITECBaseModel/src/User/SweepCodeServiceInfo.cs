using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// 扫码履职服务信息
    /// </summary>
    public class SweepCodeServiceInfo
    {
        /// <summary>
        /// 是否开通服务 是否开通扫码履职服务(01开通、02不开通)
        /// </summary>
        [XmlElement("isOpenSweepCodeService")]
        [JsonProperty("isOpenSweepCodeService")]
        public string IsOpenSweepCodeService { get; set; }
        /// <summary>
        /// 是否开通服务 是否开通扫码履职服务(true开通、false不开通)
        /// </summary>
        public bool IsOpenSweepCodeServiceBool => IsOpenSweepCodeService == "01";

        /// <summary>
        /// 开通服务时间段早 接入服务时间段早
        /// </summary>
        [XmlElement("serviceStartTime")]
        [JsonProperty("serviceStartTime")]
        public string ServiceStartTime { get; set; }
        /// <summary>
        /// 开通服务时间段晚 接入服务时间段晚
        /// </summary>
        [XmlElement("serviceEndTime")]
        [JsonProperty("serviceEndTime")]
        public string ServiceEndTime { get; set; }

        /// <summary>
        /// 统一交易码
        /// </summary>
        [XmlElement("unifiedTransactionCode")]
        [JsonProperty("unifiedTransactionCode")]
        public string UnifiedTransactionCode { get; set; }

        /// <summary>
        /// 公共服务accessToken
        /// </summary>
        [XmlElement("accessToken")]
        [JsonProperty("accessToken")]
        public string AccessToken_AppService { get; set; }
    }
}
