using Newtonsoft.Json;

namespace WELRITEC.BidPayService.Model
{
    /// <summary>
    /// 通用缴费方式定义
    /// </summary>
    public class PayModeInfo
    {
        /// <summary>
        /// 附加费比例
        /// </summary>
        [JsonProperty("EXTRAFEE_RATE")]
        public string EXTRAFEE_RATE { get; set; }
        /// <summary>
        /// 缴费方式－中文
        /// </summary>
        [JsonProperty("payMode")]
        public string PayMode { get; set; }
        /// <summary>
        /// 缴费方式－Code
        /// </summary>
        [JsonProperty("payModeId")]
        public string PayModeId { get; set; }
        /// <summary>
        /// 附加费最小值
        /// </summary>
        [JsonProperty("EXTRAFEE_Min")]
        public string EXTRAFEE_Min { get; set; }
        /// <summary>
        /// 附加费最大值
        /// </summary>
        [JsonProperty("EXTRAFEE_Max")]
        public string EXTRAFEE_Max { get; set; }


    }

}
