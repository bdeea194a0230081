/*
 * Carries the invoice details for a document fee as eight string properties. Each is bound by a
 * JsonProperty attribute to a camelCase key, so Json.NET reads and writes those key names whatever
 * the C# property is called.
 */
using Newtonsoft.Json;

namespace WELRITEC.ApplyService.Model
{
    /// <summary>
    /// There are no defaults or validation, so when a key is missing from the JSON, Json.NET leaves
    /// that property null.
    /// </summary>
    public class DocFeeInvoiceInfo
    {
        /// <summary>
        /// 发票类型
        /// </summary>
        [JsonProperty("invoiceType")]
        public string InvoiceType { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 发票抬头
        /// </summary>
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [JsonProperty("taxpayerId")]
        public string TaxpayerId { get; set; }

        /// <summary>
        /// 开户行
        /// </summary>
        [JsonProperty("openingBank")]
        public string OpeningBank { get; set; }

        /// <summary>
        /// 开户行账号
        /// </summary>
        [JsonProperty("openingBankAccount")]
        public string OpeningBankAccount { get; set; }

        /// <summary>
        /// 公司地址
        /// </summary>
        [JsonProperty("companyAddress")]
        public string CompanyAddress { get; set; }

        /// <summary>
        /// 公司电话
        /// </summary>
        [JsonProperty("companyTelephone")]
        public string CompanyTelephone { get; set; }
    }
}
