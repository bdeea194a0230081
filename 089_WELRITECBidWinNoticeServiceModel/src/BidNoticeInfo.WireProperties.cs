/*
 * Holds one winning-bid notice record, covering its notice, stage, fee, payment, bank-account,
 * invoice and attachment data. Stored properties carry matching camelCase names for XML and JSON,
 * so the same object can round-trip through either format. Two read-only properties build display
 * text from the stored values. XmlSerializer does not write these read-only properties, because
 * they have no setter.
 */
using System.Xml.Serialization;
using WELRITEC.AttachmentModels;
using WELRITEC.InvoiceService.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.BidWinNoticeService.Model
{
    public partial class BidNoticeInfo
    {
        /// <summary>
        /// 中标公告ID
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId { get; set; }

        /// <summary>
        /// 中标公告标题
        /// </summary>
        [XmlElement("noticeTitle")]
        [JsonProperty("noticeTitle")]
        public string NoticeTitle { get; set; }

        /// <summary>
        /// Puts the notice title in brackets in front of a fixed fee label. For example, a title of
        /// "A" gives "[ A ] " followed by the label. If NoticeTitle is null, string.Format inserts
        /// nothing, so the result begins with "[  ] ".
        /// </summary>
        public string NoticeFeeTitle { get { return string.Format("[ {0} ] {1}",NoticeTitle , "平台交易服务费"); } }

        /// <summary>
        /// 中标通知书类型
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }

        /// <summary>
        /// 下载URL
        /// </summary>
        [XmlElement("noticeDownUrl")]
        [JsonProperty("noticeDownUrl")]
        public string NoticeDownUrl { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        [XmlElement("accountId")]
        [JsonProperty("accountId")]
        public string AccountId { get; set; }

        /// <summary>
        /// 账户帐号
        /// </summary>
        [XmlElement("accountNo")]
        [JsonProperty("accountNo")]
        public string AccountNo { get; set; }

        /// <summary>
        /// 保证保额
        /// </summary>
        [XmlElement("bailAmount")]
        [JsonProperty("bailAmount")]
        public string BailAmount { get; set; }

        /// <summary>
        /// 总余额
        /// </summary>
        [XmlElement("totalBalance")]
        [JsonProperty("totalBalance")]
        public string TotalBalance { get; set; }

        /// <summary>
        /// 中标服务费
        /// </summary>
        [XmlElement("serviceAmount")]
        [JsonProperty("serviceAmount")]
        public string ServiceAmount { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        [XmlElement("payStatus")]
        [JsonProperty("payStatus")]
        public string PayStatus { get; set; }

        /// <summary>
        /// 招标代理结算状态
        /// </summary>
        [XmlElement("balanceStatus")]
        [JsonProperty("balanceStatus")]
        public string BalanceStatus { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 中标价发票URL
        /// </summary>
        [XmlElement("winPriceInvoiceDownloadUrl")]
        [JsonProperty("winPriceInvoiceDownloadUrl")]
        public string WinPriceInvoiceDownloadUrl { get; set; }

        /// <summary>
        /// 中标服务费支付方式
        /// </summary>
        [XmlElement("payType")]
        [JsonProperty("payType")]
        public string PayType { get; set; }

        /// <summary>
        /// 中标服务费发票
        /// </summary>
        [XmlElement("invoiceInfo")]
        [JsonProperty("invoiceInfo")]
        public InvoiceInfo InvoiceInfo { get; set; }

        /// <summary>
        /// Uses XmlElement on a list, so XmlSerializer writes each AttachmentFile as its own
        /// repeated attachmentList element, with no wrapping parent element. The property stays
        /// null when the input has no attachments.
        /// </summary>
        [XmlElement("attachmentList")]
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        /// <summary>
        /// 中标服务费
        /// </summary>
        [XmlElement("winServiceAmount")]
        [JsonProperty("winServiceAmount")]
        public string WinServiceAmount { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        [JsonProperty("accountName")]
        [XmlElement("accountName")]
        public string AccountName { get; set; }

        /// <summary>
        /// 银行联行号
        /// </summary>
        [JsonProperty("bankLineNumber")]
        [XmlElement("bankLineNumber")]
        public string bankLineNumber { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        [JsonProperty("bankName")]
        [XmlElement("bankName")]
        public string BankName { get; set; }

        /// <summary>
        /// 账户信息
        /// </summary>
        public string AccountModel {
            // Computed on every read from the four bank fields and never stored, so it always
            // reflects their current values.
            get {
                // Returns the empty string only when all four fields are null or empty together. A
                // single non-empty field is enough to produce the full labelled block.
                if (string.IsNullOrEmpty(bankLineNumber) && string.IsNullOrEmpty(AccountName) && string.IsNullOrEmpty(BankName) && string.IsNullOrEmpty(AccountNo))
                {
                    // Callers get "" rather than null, so they can show or concatenate the result
                    // without a null check.
                    return "";
                }
                else {
                    // Builds four labelled lines joined by CRLF, in this order: account name,
                    // account number, bank name, line number. Any missing field becomes an empty
                    // value after its label, because concatenating null adds nothing. For example,
                    // AccountName "X" with the other fields empty still yields all four labels,
                    // with only the first one filled.
                    return "收款方名称：" + AccountName + "\r\n收款方卡号：" + AccountNo + "\r\n开户行名称：" + BankName + "\r\n开户行行号：" + bankLineNumber;
                }

            }
        }

        /// <summary>
        /// 确认通知书
        /// </summary>
        [XmlElement("extension")]
        [JsonProperty("extension")]
        public string Eextension { get; set; }
    }
}
