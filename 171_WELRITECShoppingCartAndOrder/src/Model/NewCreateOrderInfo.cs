/*
 * Result of creating an order, read from JSON. It holds the order identifiers, the pay mode, a web
 * pay URL and HTML for an Alipay payment page.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using Newtonsoft.Json;
    using System.Runtime.CompilerServices;

    public class NewCreateOrderInfo
    {
        [JsonProperty("aliPayHtml")]
        public string AliPayHtml { get; set; }

        /// <summary>
        /// The lower-case property names have no effect on the JSON keys, which come from the
        /// attributes.
        /// </summary>
        [JsonProperty("orderDescribe")]
        public string orderDescribe { get; set; }

        [JsonProperty("orderId")]
        public string orderId { get; set; }

        [JsonProperty("orderNo")]
        public string orderNo { get; set; }

        [JsonProperty("payConfigId")]
        public string payConfigId { get; set; }

        [JsonProperty("payMode")]
        public string PayMode { get; set; }

        [JsonProperty("webPayUrl")]
        public string webPayUrl { get; set; }
    }
}
