/*
 * Carries an invoice receipt type plus a mailing contact, phone and address as plain strings,
 * which Newtonsoft.Json reads and writes under the camelCase key set on each property.
 */
using Newtonsoft.Json;

namespace WELRITEC.ApplyService.Model
{
    /// <summary>
    /// 公开竞价招标采购-文件费发票和物流信息模型
    /// </summary>
    public class DocFeeInvoiceMailInfo
    {
        /// <summary>
        /// No allowed values are checked here, so any string, or null when the key is absent,
        /// passes through.
        /// </summary>
        [JsonProperty("invoiceGetType")]
        public string InvoiceGetType { get; set; }

        [JsonProperty("mailInvoiceLinker")]
        public string MailInvoiceLinker { get; set; }

        [JsonProperty("mailInvoicePhone")]
        public string MailInvoicePhone { get; set; }

        [JsonProperty("mailAddress")]
        public string MailAddress { get; set; }

        [JsonProperty("mailDetailAddress")]
        public string MailDetailAddress { get; set; }
    }
}
