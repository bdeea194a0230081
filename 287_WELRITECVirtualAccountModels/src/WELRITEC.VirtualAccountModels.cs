/*
 * Plain data models that Newtonsoft.Json maps to and from JSON, each property bound to an explicit
 * key through JsonProperty. ElgApplyResult carries an error code and an order URL,
 * VirtualAccountInvoiceInfo holds invoice settings, and VirtualAccountInfo describes one fee
 * record for a tender and pack, with its receiving bank account, payment, invoice, whitelist and
 * e-login fields. Every value, including amounts and status codes, is kept as a string, so nothing
 * here parses or checks it. Two JsonIgnore properties turn stored codes into Chinese display
 * labels each time they are read.
 */
using System;
using System.Collections.Generic;
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;

namespace WELRITEC.VirtualAccountModels
{
    /// <summary>
    /// Holds the outcome of an e-login application request: an error code and the URL of the
    /// resulting order, both left null if their keys are missing from the JSON.
    /// </summary>
    public class ElgApplyResult
    {
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }


        [JsonProperty("orderURL")]
        public string OrderURL { get; set; }
    }

    /// <summary>
    /// Invoice settings; the type, flag and yes/no fields are raw code strings that this class
    /// neither validates nor converts.
    /// </summary>
    public class VirtualAccountInvoiceInfo
    {
        /// <summary>
        /// 主键id
        /// </summary>
        [JsonProperty("id")]
        public String Id { get; set; }

        /// <summary>
        /// 1：增值税专用发票，不允许发票信息修改2：增值税普通发票，不允许发票信息修改3：不开发票4：用户自行开发票
        /// </summary>
        [JsonProperty("invoiceType")]
        public string InvoiceType { get; set; }


        /// <summary>
        /// 发票抬头
        /// </summary>
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [JsonProperty("invoiceTax")]
        public string InvoiceTax { get; set; }

        /// <summary>
        /// Y：开具发票后发送邮件通知 N：开具发票后不发送邮箱通知
        /// </summary>
        [JsonProperty("invoiceSendEmail")]
        public string InvoiceSendEmail { get; set; }

        /// <summary>
        /// 发票开关 "N"：打开 "Y"：关闭
        /// </summary>
        [JsonProperty("invoiceFlag")]
        public string InvoiceFlag { get; set; }

        /// <summary>
        /// 是否开发票
        /// </summary>
        [JsonProperty("isOpenInvoice")]
        public string IsOpenInvoice { get; set; }
    }

    /// <summary>
    /// One fee record tying a tender, stage and pack to the account that receives the fee, plus its
    /// payment, invoice and whitelist state.
    /// </summary>
    public class VirtualAccountInfo
    {
        [JsonProperty("feeDocId")]
        public string FeeDocId { get; set; }

        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        [JsonProperty("stageId")]
        public string StageId { get; set; }

        [JsonProperty("packId")]
        public string PackId { get; set; }

        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// The JSON key here starts with a capital P while the C# property starts lowercase, unlike
        /// the other keys in this class.
        /// </summary>
        [JsonProperty("PackName")]
        public string packName { get; set; }

        [JsonProperty("groupNo")]
        public string GroupNo { get; set; }

        /// <summary>
        /// Computed from GroupNo on every read and skipped by the serializer, so it is never
        /// written to JSON and never filled from it.
        /// </summary>
        [JsonIgnore]
        public string GroupNoStr
        {
            get
            {
                // Four codes are mapped; null or any other value falls through to an empty string,
                // so for example "01" yields the deposit label and "04" yields "".
                switch (GroupNo)
                {
                    case "00":
                        return "电招平台使用费";
                    case "01":
                        return "保证金";
                    case "02":
                        return "中标服务费";
                    case "03":
                        return "专家费";
                }
                return "";
            }
        }

        [JsonProperty("bankNo")]
        public string BankNo { get; set; }

        [JsonProperty("bankName")]
        public string BankName { get; set; }

        [JsonProperty("accountNo")]
        public string AccountNo { get; set; }

        [JsonProperty("accountName")]
        public string AccountName { get; set; }

        /// <summary>
        /// The amount stays as text; any arithmetic on it needs a parse elsewhere.
        /// </summary>
        [JsonProperty("receivableAmount")]
        public string ReceivableAmount { get; set; }

        [JsonProperty("payStauts")]
        public string PayStauts { get; set; }

        [JsonProperty("invoiceDownUrl")]
        public string InvoiceDownUrl { get; set; }

        /// <summary>
        /// 发票开具状态：
        /// null：已上报，发票未开具
        /// N：不开发票
        /// 0：待开具发票
        /// 1：发票开具中
        /// 2：发票开具失败
        /// 3：发票已开具
        /// </summary>
        [JsonProperty("invoiceStatus")]
        public string InvoiceStatus { get; set; }
        /// <summary>
        /// 退款发票确认状态：未确认、已确认
        /// </summary>
        [JsonProperty("refundInvoiceConfirmStatus")]
        public string RefundInvoiceConfirmStatus { get; set; }

        /// <summary>
        /// 白名单审批状态
        /// </summary>
        [JsonProperty("whitelistAuditStatus")]
        public string WhitelistAuditStatus { get; set; }
        /// <summary>
        /// Like GroupNoStr, this is display-only and ignored by JSON.
        /// </summary>
        [JsonIgnore]
        public string WhitelistAuditStatusStr
        {
            get
            {
                // Codes "00" to "02" give in-review, approved and rejected labels; null or any
                // other code falls back to the "none yet" label instead of an empty string.
                switch (WhitelistAuditStatus)
                {
                    case "00":
                        return "审核中";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                }
                return "暂无";
            }
        }

        /// <summary>
        /// 白名单付款人账户名称
        /// </summary>
        [JsonProperty("whitelistPayAccountName")]
        public string WhitelistPayAccountName { get; set; }

        /// <summary>
        /// 白名单付款人统一社会信用代码
        /// </summary>
        [JsonProperty("whitelistOrgCode")]
        public string WhitelistOrgCode { get; set; }

        /// <summary>
        /// 白名单附件
        /// </summary>
        [JsonProperty("whitelistAttchmentUrl")]
        public string WhitelistAttchmentUrl { get; set; }

        /// <summary>
        /// Stays null when the key is absent from the JSON, so callers should check for null before
        /// they iterate it.
        /// </summary>
        [JsonProperty("whitelistAttachmentFileList")]
        public List<AttachmentFile> whitelistAttachmentFileList { get; set; }

        /// <summary>
        /// 白名单表单ID
        /// </summary>
        [JsonProperty("whitelistId")]
        public string WhitelistId { get; set; }

        /// <summary>
        /// 是否为e登录账户用户
        /// </summary>
        [JsonProperty("isElg")]
        public string IsElg { get; set; }

        /// <summary>
        /// e登录账户ID
        /// </summary>
        [JsonProperty("elgId")]
        public string ElgId { get; set; }

        /// <summary>
        /// e登录申请单据编号
        /// </summary>
        [JsonProperty("applyNo")]
        public string ApplyNo { get; set; }

        /// <summary>
        /// e登录申请单据状态
        /// </summary>
        [JsonProperty("applyStatus")]
        public string ApplyStatus { get; set; }

        /// <summary>
        /// 保函系统名称
        /// </summary>
        [JsonProperty("baoHanSystemName")]
        public string BaoHanSystemName { get; set; }
    }
}
