/*
 * Holds one invoice profile as a Json.NET-mapped data object. Each stored value sits in a private
 * field behind a plain get/set property, and the property's JsonProperty attribute fixes the
 * camelCase key used in JSON. Most values are strings, including codes such as the invoice type,
 * audit status and effectiveness flag, so nothing here parses or checks them. Three members hold
 * AttachmentFile values for supporting documents. The one computed member, InvoiceTypeStr, reads
 * the stored type code and turns it into a Chinese display label.
 */
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// 发票信息
    /// </summary>
    public class InvoiceInfo
    {
        /// <summary>
        /// Fields carry no validation or defaults, so an unset field stays null. Json.NET's default
        /// settings write it as null.
        /// </summary>
        private string invoiceId;

        /// <summary>
        /// 发票ID
        /// </summary>
        [JsonProperty("invoiceId")]
        public string InvoiceId
        {
            get { return invoiceId; }
            set { invoiceId = value; }
        }
        private string invoiceTitle;

        /// <summary>
        /// 单位名称
        /// </summary>
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle
        {
            get { return invoiceTitle; }
            set { invoiceTitle = value; }
        }
        private string invoiceType;

        /// <summary>
        /// 发票类型
        /// </summary>
        [JsonProperty("invoiceType")]
        public string InvoiceType
        {
            get { return invoiceType; }
            set { invoiceType = value; }
        }

        /// <summary>
        /// 发票类型
        /// </summary>
        public string InvoiceTypeStr
        {
            // This property has no setter and no JsonProperty attribute. Json.NET writes it under
            // the key InvoiceTypeStr when serializing and skips it when reading, so InvoiceType
            // stays the only stored source.
            get
            {
                // Only the exact two-character codes match. "00" gives the ordinary VAT invoice
                // label and "01" gives the special VAT invoice label. A null, empty, padded or
                // unknown code, such as " 01" or "02", falls through to the empty string rather
                // than throwing.
                if (this.InvoiceType == "00")
                {
                    return "增值税普通发票";
                }
                else if (this.InvoiceType == "01")
                {
                    return "增值税专用发票";
                }

                return "";
            }
        }

        /// <summary>
        /// The tax number is free text, and its format is not checked here.
        /// </summary>
        private string taxNo;

        /// <summary>
        /// 税号
        /// </summary>
        [JsonProperty("taxNo")]
        public string TaxNo
        {
            get { return taxNo; }
            set { taxNo = value; }
        }
        /// <summary>
        /// Attachment setters keep whatever reference is assigned, and a null means no attachment
        /// has been set.
        /// </summary>
        private AttachmentFile nationaltaxnoAttr;

        /// <summary>
        /// 税务证复印件
        /// </summary>
        [JsonProperty("nationaltaxnoAttr")]
        public AttachmentFile NationaltaxnoAttr
        {
            get { return nationaltaxnoAttr; }
            set { nationaltaxnoAttr = value; }
        }
        private AttachmentFile taxPayerCertificate;

        /// <summary>
        /// 一般纳税人资格证书
        /// </summary>
        [JsonProperty("taxPayerCertificate")]
        public AttachmentFile TaxPayerCertificate
        {
            get { return taxPayerCertificate; }
            set { taxPayerCertificate = value; }
        }
        private AttachmentFile ticketAttr;

        /// <summary>
        /// 开票信息确认函
        /// </summary>
        [JsonProperty("ticketAttr")]
        public AttachmentFile TicketAttr
        {
            get { return ticketAttr; }
            set { ticketAttr = value; }
        }
        /// <summary>
        /// Audit status and effectiveness are raw strings. Unlike the invoice type, the class gives
        /// no mapping from their values to labels.
        /// </summary>
        private string auditStatus;

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }
        private string isEffective;

        /// <summary>
        /// 是否有效
        /// </summary>
        [JsonProperty("isEffective")]
        public string IsEffective
        {
            get { return isEffective; }
            set { isEffective = value; }
        }
        private string bankAccount;

        /// <summary>
        /// 银行账号
        /// </summary>
        [JsonProperty("bankAccount")]
        public string BankAccount
        {
            get { return bankAccount; }
            set { bankAccount = value; }
        }
        private string orgTelphone;

        /// <summary>
        /// 单位电话
        /// </summary>
        [JsonProperty("orgTelphone")]
        public string OrgTelphone
        {
            get { return orgTelphone; }
            set { orgTelphone = value; }
        }
        private string bankName;

        /// <summary>
        /// 银行名称
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }
        private string orgRegisterAddr;

        /// <summary>
        /// 单位地址
        /// </summary>
        [JsonProperty("orgRegisterAddr")]
        public string OrgRegisterAddr
        {
            get { return orgRegisterAddr; }
            set { orgRegisterAddr = value; }
        }
    }
}
