using Newtonsoft.Json;

namespace WELRITEC.ShoppingCarAndOrderService.Model
{
    /// <summary>
    /// One payment option from getPayModeInfoList. EXTRAFEE_Max binds to the key "EXTRAFEE_Max",
    /// while the rate and the minimum bind to camel-case keys. The fee rate and the limits stay as
    /// strings.
    /// </summary>
    public class PayModeInfo
    {
        /// <summary>
        /// 配置ID
        /// </summary>
        [JsonProperty("payConfigId")]
        public string PayConfigId;


        /// <summary>
        /// 收费方式
        /// </summary>
        [JsonProperty("payType")]
        public string PayType { get; set; }


        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("payMode")]
        public string PayMode;


        /// <summary>
        /// 交易方式 2.网银支付
        /// </summary>
        [JsonProperty("payWay")]
        public string PayWay;

        /// <summary>
        /// 收款单位
        /// </summary>
        [JsonProperty("reciveDepartName")]
        public string ReciveDepartName;


        /// <summary>
        /// 配置描述
        /// </summary>
        [JsonProperty("payModeDesc")]
        public string PayModeDesc;

        /// <summary>
        /// 收费标准
        /// </summary>
        [JsonProperty("extrafeeRate")]
        public string EXTRAFEE_RATE { get; set; }

        /// <summary>
        /// 单笔最低金额
        /// </summary>
        [JsonProperty("extrafeeMin")]
        public string EXTRAFEE_Min { get; set; }

        /// <summary>
        /// 单笔最高金额
        /// </summary>
        [JsonProperty("EXTRAFEE_Max")]
        public string EXTRAFEE_Max { get; set; }

    }
}
