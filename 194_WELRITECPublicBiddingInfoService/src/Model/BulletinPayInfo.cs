using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BaseModel;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// Fee payment and invoice details, exchanged as JSON only; no XML attributes are declared.
    /// Every value, including Amount and MailFee, is kept as text, so any arithmetic or comparison
    /// needs explicit parsing by the caller. AttachmentFileList is a plain list that stays null
    /// until a payload or caller sets it, unlike the AttachmentList wrapper used on bulletins.
    /// IsMailInvoice has no JsonProperty, so its JSON key is its own name, IsMailInvoice, and
    /// because it is virtual a subclass can change how it is stored.
    /// </summary>
    public class BulletinPayInfo
    {
        /// <summary>
        /// 支付状态
        /// </summary>
        [JsonProperty("payStatus")]
        public string PayStatus { get; set; }

        /// <summary>
        /// 支付金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// 是否允许在线支付
        /// </summary>
        [JsonProperty("isAllowOnlinePay")]
        public string IsAllowOnlinePay { get; set; }
        
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("orderNo")]
        public string OrderNo { get; set; }

        /// <summary>
        /// 缴费类型
        /// </summary>
        [JsonProperty("payType")]
        public string PayType { get; set; }

        /// <summary>
        /// 缴费模式
        /// </summary>
        [JsonProperty("payMode")]
        public string PayMode { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 税务开票开具时间
        /// </summary>
        [JsonProperty("renderTime")]
        public string RenderTime { get; set; }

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
        /// 附件列表
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set; }

        /// <summary>
        /// 电子发票接收方式，
        /// （1：短信    2：邮件   4：微信）
        /// </summary>
        [JsonProperty("receiveType")]
        public string ReceiveType { get; set; }

        /// <summary>
        /// 邮寄费
        /// </summary>
        [JsonProperty("mailFee")]
        public string MailFee { get; set; }

        [JsonProperty("receiveInfo")]
        public String ReceiveInfo { get; set; }

        /// <summary>
        /// 发票ID
        /// </summary>
        [JsonProperty("invoiceId")]
        public string InvoiceId { get; set; }

        /// <summary>
        /// 发票抬头
        /// </summary>
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [JsonProperty("taxNo")]
        public string TaxNo { get; set; }

        /// <summary>
        /// 发票缴费方式
        /// （1：专票   2：电子发票）
        /// </summary>
        [JsonProperty("invoiceType")]
        public string InvoiceType { get; set; }

        /// <summary>
        /// 邮寄地址
        /// </summary>
        [JsonProperty("mailAddress")]
        public string MailAddress { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        [JsonProperty("recipient")]
        public string Recipient { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        [JsonProperty("recipientTel")]
        public string RecipientTel { get; set; }

        /// <summary>
        /// 是否邮寄发票
        /// </summary>
        public virtual string IsMailInvoice { get; set; }
    }
}
