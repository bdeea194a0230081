/*
 * Holds bank account details tied to one order, mapped by Json.NET to camel-case JSON keys.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using Newtonsoft.Json;
    using System.Runtime.CompilerServices;

    public class AccountInfo
    {
        /// <summary>
        /// PayEndDate is a public field, not a property, but Json.NET maps it through the same
        /// attribute, so it reads and writes like the others.
        /// </summary>
        [JsonProperty("payEndDate")]
        public string PayEndDate;

        [JsonProperty("account")]
        public string Account { get; set; }

        [JsonProperty("accountName")]
        public string AccountName { get; set; }

        [JsonProperty("bank")]
        public string Bank { get; set; }

        [JsonProperty("bankName")]
        public string BankName { get; set; }

        [JsonProperty("orderId")]
        public string OrderId { get; set; }

        [JsonProperty("orderNo")]
        public string OrderNo { get; set; }
    }
}
