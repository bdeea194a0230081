using Newtonsoft.Json;

namespace WELRITEC.BaseModel
{
    /// <summary>
    ///     发票信息（简化版）
    /// </summary>
    public class InvoiceInfoLite
    {
        /// <summary>
        ///     发票ID
        /// </summary>
        [JsonProperty("invoiceId")]
        public string InvoiceId { get; set; }

        /// <summary>
        ///     发票类型
        /// </summary>
        [JsonProperty("invoiceType")] // 001 普通发票 002 增值发票
        public string InvoiceType { get; set; }

        /// <summary>
        ///     发票抬头
        /// </summary>
        [JsonProperty("invoiceTitle")] // 发票抬头
        public string InvoiceTitle { get; set; }

        /// <summary>
        ///     代码证号
        /// </summary>
        [JsonProperty("invoiceTax")] // 代码证号
        public string InvoiceTax { get; set; }

        /// <summary>
        ///     单位地址
        /// </summary>
        [JsonProperty("invoiceCompanyAddr")]
        public string InvoiceCompanyAddr { get; set; }

        /// <summary>
        ///     联系电话
        /// </summary>
        [JsonProperty("telephone")] // 联系电话
        public string Telephone { get; set; }

        /// <summary>
        ///     开户银行
        /// </summary>
        [JsonProperty("invoiceBank")]
        public string InvoiceBank { get; set; }

        /// <summary>
        ///     发票领取方式
        /// </summary>
        [JsonProperty("invoiceReceiveMode")] // 001-自取,002-邮寄
        public string InvoiceReceiveMode { get; set; }

        /// <summary>
        ///     银行账号
        /// </summary>
        [JsonProperty("invoiceBankAccount")]
        public string InvoiceBankAccount { get; set; }

        /// <summary>
        ///     发票收件人邮箱
        /// </summary>
        [JsonProperty("email")] // 发票收件人邮箱
        public string Email { get; set; }

        /// <summary>
        ///     邮寄详细地址
        /// </summary>
        [JsonProperty("mailingAddress")] // 发票领取方式为邮寄时此字段必填
        public string MailingAddress { get; set; }

        /// <summary>
        ///     联系人
        /// </summary>
        [JsonProperty("contacts")] // 发票领取方式为邮寄时此字段选填
        public string Contacts { get; set; }

        /// <summary>
        ///     联系电话
        /// </summary>
        [JsonProperty("contactTelephone")] // 发票领取方式为邮寄时此字段必填
        public string ContactTelephone { get; set; }

        /// <summary>
        ///     农信社账户
        /// </summary>
        [JsonProperty("invoiceTransferAccountsType")]
        public string InvoiceTransferAccountsType { get; set; }

        /// <summary>
        /// 发票附件
        /// </summary>
        [JsonProperty("invoiceAuthFileUrl")]
        public string InvoiceAuthFileUrl { get; set; }
    }
}
