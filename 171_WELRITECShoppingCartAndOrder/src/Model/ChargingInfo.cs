/*
 * Order payment details as exchanged in JSON, including a nested PayModeInfo object.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using WELRITEC.ShoppingCarAndOrderService.Model;
    using Newtonsoft.Json;

    public class ChargingInfo
    {
        [JsonProperty("orderDescribe")]
        public string OrderDescribe;
        [JsonProperty("orderId")]
        public string OrderId;
        [JsonProperty("orderNo")]
        public string OrderNo;
        [JsonProperty("orgCode")]
        public string OrgCode;
        [JsonProperty("payConfigId")]
        public string PayConfigId;
        /// <summary>
        /// The key payModeInfoVo comes from the attribute, so renaming this field does not change
        /// the JSON.
        /// </summary>
        [JsonProperty("payModeInfoVo")]
        public PayModeInfo payModeInfo;
        [JsonProperty("webPayUrl")]
        public string WebPayUrl;
    }
}
