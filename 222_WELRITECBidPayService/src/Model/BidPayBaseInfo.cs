using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.BidPayService.Model
{
    /// <summary>
    /// BidPayBaseInfo
    /// </summary>
    public class BidPayBaseInfo
    {
        /// <summary>
        /// 公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; } 
        /// <summary>
        /// 项目概况标识
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; } 
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; } 
        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode { get; set; } 
        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; } 
        /// <summary>
        /// 公告ID
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; } 
        /// <summary>
        /// 状态：未提交-WAITING,审核通过-SUCCESS,审核失败-AUDIT_FAIL,退款审核失败-REFUND_FAIL,退款审核通过-REFUND
        /// </summary>
        [JsonProperty("payStatus")]
        public string PayStatus { get; set; } 
        /// <summary>
        /// 缴纳金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; } 
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("orderNo")]
        public string OrderNo { get; set; } 
        /// <summary>
        /// 保证金类型：CASH-投标保证金,BID_FEE-文件费
        /// </summary>
        [JsonProperty("payType")]
        public string PayType { get; set; } 
        /// <summary>
        /// 缴纳方式：转账-TRANSFER,银行保函-BANKGUARANTEE
        /// </summary>
        [JsonProperty("payMode")]
        public string PayMode { get; set; } 
        /// <summary>
        /// 序号：待审核-WAIT,审核驳回-FAIL,审核通过-SUCCESS
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; } 
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker { get; set; } 
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("linkTel")]
        public string LinkTel { get; set; } 
        /// <summary>
        /// 时间
        /// </summary>
        [JsonProperty("renderTime")]
        public string RenderTime { get; set; } 
        /// <summary>
        /// 是否允许在线缴纳投标保证金
        /// </summary>
        [JsonProperty("isAllowOnlinePay")]
        public string IsAllowOnlinePay { get; set; } 
        /// <summary>
        /// 附件文件列表
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set; } 
        /// <summary>
        /// 发票信息：发票抬头
        /// </summary>
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle { get; set; } 
        /// <summary>
        /// 发票信息：发票税号
        /// </summary>
        [JsonProperty("taxNo")]
        public string TaxNo { get; set; } 
        /// <summary>
        /// 发票类型PAPER-纸质普通发票 INVOICE_NO_TAX-普通发票（电子）OUTPUT_INVOICE_SPECIAL-增值税专用发票 OUTPUT_INVOICE-增值税普通发票 INVOICE_TAX-普通发票（电子）
        /// </summary>
        [JsonProperty("invoiceType")]
        public string InvoiceType { get; set; } 
        /// <summary>
        /// 发票信息：注册地址
        /// </summary>
        [JsonProperty("orgRegisterAddr")]
        public string OrgRegisterAddr { get; set; } 
        ///<summary>
        /// 发票信息：开户银行
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName { get; set; } 
        /// <summary>
        /// 发票信息：电话
        /// </summary>
        [JsonProperty("orgTelphone")]
        public string OrgTelphone { get; set; } 
        /// <summary>
        /// 发票信息：银行账号
        /// </summary>
        [JsonProperty("bankAccount")]
        public string BankAccount { get; set; } 
        /// <summary>
        /// 发票id
        /// </summary>
        [JsonProperty("invoiceId")]
        public string InvoiceId { get; set; } 
        /// <summary>
        /// 是否接受邮寄发票： 是-Y,  否-N
        /// </summary>
        public virtual string IsMailInvoice { get; set; } 
        /// <summary>
        /// 邮寄地址
        /// </summary>
        [JsonProperty("mailAddress")]
        public string MailAddress { get; set; } 
        /// <summary>
        /// 收件人名称
        /// </summary>
        [JsonProperty("recipient")]
        public string Recipient { get; set; } 
        /// <summary>
        /// 收件人电话
        /// </summary>
        [JsonProperty("recipientTel")]
        public string RecipientTel { get; set; } 
        /// <summary>
        /// 收件方式：NORMAL-普通,EXPRESS-快递
        /// </summary>
        [JsonProperty("receiveType")]
        public string ReceiveType { get; set; } 
        /// <summary>
        /// 邮寄费用（元）
        /// </summary>
        [JsonProperty("mailFee")]
        public string MailFee { get; set; } 
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("receiveInfo")]
        public string ReceiveInfo { get; set; } 
        /// <summary>
        /// mailbox
        /// </summary>
        [JsonProperty("mailboxUrl")]
        public string MailboxUrl { get; set; } 
        /// <summary>
        /// 退款账号
        /// </summary>
        [JsonProperty("payeeAcctNo")]
        public string PayeeAcctNo { get; set; } 
        /// <summary>
        /// 退款账率户类
        /// </summary>
        [JsonProperty("payeeAcctType")]
        private string payeeAcctType;
        /// <summary>
        /// Display text for the refund account type. The server's code is kept in the private field
        /// above, which Json.NET reads and writes under "payeeAcctType" because of its JsonProperty
        /// attribute, even though it is private. This property has no setter, so deserializing
        /// never writes to it and callers cannot change the code through it. On serializing,
        /// Json.NET by default also writes this getter-only property as "PayeeAcctType", so the
        /// output holds both the raw code and its display text.
        /// </summary>
        public string PayeeAcctType
        {
            // Each check is an exact, case-sensitive comparison. Inputs such as "credit" or "DEBIT
            // " with a trailing space fall through to the empty string.
            get
            {
                // Add any new account type code as another branch here; otherwise it shows as an
                // empty string.
                if (payeeAcctType == "CREDIT")
                {
                    // Text for a credit card.
                    return "贷记卡";
                }
                else if (payeeAcctType == "DEBIT")
                {
                    // Text for a debit card.
                    return "借记卡";
                }
                else if (payeeAcctType == "PUBLIC")
                {
                    // Text for a corporate account.
                    return "对公账户";
                }
                else {
                    // A null, empty or unrecognized code gives an empty string, never null. The
                    // raw code cannot be recovered from this property.
                    return "";
                }
            }
        }
        /// <summary>
        /// 退款账户名
        /// </summary>
        [JsonProperty("payeeAcctName")]
        public string PayeeAcctName { get; set; } 
        /// <summary>
        /// 退款开户行代码
        /// </summary>
        [JsonProperty("payeeOpBankCode")]
        public string PayeeOpBankCode { get; set; } 
        /// <summary>
        /// 退款开户行名称
        /// </summary>
        [JsonProperty("payeeOpBankName")]
        public string PayeeOpBankName { get; set; } 
    }
}
