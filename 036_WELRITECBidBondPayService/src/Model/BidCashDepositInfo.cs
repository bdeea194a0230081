/*
 * Describes one bid-bond entry as the list endpoint returns it, plus a small account record.
 * BidCashDepositInfo maps each remote JSON key through JsonProperty, and most properties also
 * through XmlElement, so one object can be read from the service's JSON and written to or read
 * from XML under the same names. Every value, including amounts, times, codes and flags, is kept
 * as a string, so parsing and comparison are left to the caller. Properties without JsonProperty
 * use Newtonsoft's default name matching, and those without XmlElement use their property name as
 * the XML element.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.AttachmentModels;
namespace WELRITEC.BidBondPayService.Model
{
    public class BidCashDepositInfo
    {

        /// <summary>
        /// pk
        /// </summary>
        [JsonProperty("Id")]
        [XmlElement("Id")]
        public String Id { get; set; }

        /// <summary>
        ///主版里的包id
        /// </summary>
        [JsonProperty("stageId")]
        [XmlElement("stageId")]
        public String StageId { get; set; }

        /// <summary>
        /// 包名称
        /// </summary>
        [JsonProperty("packName")]
        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 包号
        /// </summary>
        [JsonProperty("packNo")]
        [XmlElement("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 采购需求标题
        /// </summary>
        [JsonProperty("title")]
        [XmlElement("title")]
        public String Title { get; set; }

        /// <summary>
        /// 缴纳状态：0:待缴纳1:已缴纳；2:未到账；3:退款状态
        /// </summary>
        [JsonProperty("status")]
        [XmlElement("status")]
        public String Status { get; set; }
        /// <summary>
        /// 保证金账号
        /// </summary>
        [JsonProperty("account")]
        [XmlElement("account")]
        public String Account { get; set; }
        /// <summary>
        /// 保证金开户行
        /// </summary>
        [JsonProperty("bank")]
        [XmlElement("bank")]
        public String Bank { get; set; }
        /// <summary>
        /// 保证金开户行名称
        /// </summary>
        [JsonProperty("bankName")]
        [XmlElement("bankName")]
        public String BankName { get; set; }
        /// <summary>
        /// 保证金账户名
        /// </summary>
        [JsonProperty("accountName")]
        [XmlElement("accountName")]
        public String AccountName { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        [JsonProperty("currency")]
        [XmlElement("currency")]
        public String Currency { get; set; }
        /// <summary>
        /// 金额·
        /// </summary>
        [JsonProperty("price")]
        [XmlElement("price")]
        public String Price { get; set; }

        /// <summary>
        /// BidPriceUnit, CurrencyName and CurrencyCode have JSON names but no XmlElement, so in XML
        /// they appear under the property names BidPriceUnit, CurrencyName and CurrencyCode.
        /// </summary>
        [JsonProperty("bidPriceUnit")]
        public String BidPriceUnit { get; set; }
        /// <summary>
        /// 币种名称
        /// </summary>
        [JsonProperty("currencyName")]
        public String CurrencyName { get; set; }
        /// <summary>
        /// 币种代码
        /// </summary>
        [JsonProperty("currencyCode")]
        public String CurrencyCode { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        [JsonProperty("endTime")]
        [XmlElement("endTime")]
        public String EndTime { get; set; }
        /// <summary>
        /// 实际缴纳时间
        /// </summary>
        [JsonProperty("payTime")]
        [XmlElement("payTime")]
        public String PayTime { get; set; }
        /// <summary>
        /// 支付方式.支持:
        ///TENDER_TRADE_PAYTYPE_TRANSFER  1094  汇款
        ///TENDER_TRADE_PAYTYPE_BAIL_GUARANTEE  1097  保函
        ///TENDER_TRADE_PAYTYPE_CAPITAL_POOL   1095  资金池
        ///TENDER_TRADE_PAYTYPE_INSURANCE  1096  保险
        ///TENDER_TRADE_PAYTYPE_POUNDAGE_INSURANCE  1127  工行保险
        /// </summary>
        [JsonProperty("payType")]
        [XmlElement("payType")]
        public String PayType { get; set; }
        /// <summary>
        /// 保证金缴纳方式1095,1096,1097,1127,1094;
        /// </summary>
        [JsonProperty("transferTypes")]
        [XmlElement("transferTypes")]
        public String TransferTypes { get; set; }
        /// <summary>
        /// 保证金缴纳状态:支持:
        /// TENDER_TRADE_PAYWAIT_PAY 1102 待缴纳
        ///TENDER_TRADE_PAY_COMPLETE 1107 已缴纳
        ///TENDER_TRADE_CAPITAL_NOT_ARRIVED 1103 未到账
        ///TENDER_TRADE_SUPPLIER_REFUNDMENT 1104 退款状态
        /// </summary>
        [JsonProperty("bidCashDepositPayStatus")]
        [XmlElement("bidCashDepositPayStatus")]
        public String BidCashDepositPayStatus { get; set; }
        /// <summary>
        /// 服务器日期
        /// </summary>
        [JsonProperty("refundTime")]
        [XmlElement("refundTime")]
        public String RefundTime { get; set; }
        /// <summary>
        /// 涉及领导账号，如果存在领导审批
        /// </summary>
        [JsonProperty("guaranteeRelationAccount")]
        [XmlElement("guaranteeRelationAccount")]
        public String GuaranteeRelationAccount { get; set; }
        /// <summary>
        /// 保函确认状态
        /// </summary>
        [JsonProperty("confirmType")]
        [XmlElement("confirmType")]
        public String ConfirmType { get; set; }

        /// <summary>
        /// 保证金缴纳附件列表
        /// </summary>
        [XmlElement("attachmentListBond")]
        public List<AttachmentFile> AttachmentListBond { get; set; }

        /// <summary>
        /// 保函缴纳附件列表
        /// </summary>
        [XmlElement("attachmentListGuarantee")]
        public List<AttachmentFile> AttachmentListGuarantee { get; set; }
        /// <summary>
        /// 报价要求
        /// </summary>
        [JsonProperty("bailPriceMsg")]
        [XmlElement("bailPriceMsg")]
        public String BailPriceMsg { get; set; }
        /// <summary>
        /// 是否存在缴纳账号
        /// </summary>
        [JsonProperty("bailPriceInBiddingFile")]
        [XmlElement("bailPriceInBiddingFile")]
        public String BailPriceInBiddingFile { get; set; }
        /// <summary>
        /// 提交时间
        /// </summary>
        [JsonProperty("submitTime")]
        [XmlElement("submitTime")]
        public string SubmitTime { get; set; }
        /// <summary>
        /// 审批时间
        /// </summary>
        [JsonProperty("auditTime")]
        [XmlElement("auditTime")]
        public String AuditTime { get; set; }
        /// <summary>
        /// 审批原因
        /// </summary>
        [JsonProperty("auditReason")]
        [XmlElement("auditReason")]
        public String AuditReason { get; set; }
        /// <summary>
        /// 保函金额
        /// </summary>
        [JsonProperty("guaranteePrice")]
        [XmlElement("guaranteePrice")]
        public String GuaranteePrice{ get; set; }
        /// <summary>
        /// 保函有效期起始
        /// </summary>
        [JsonProperty("validStartTime")]
        [XmlElement("validStartTime")]
        public String ValidStartTime { get; set; }
        /// <summary>
        /// 保函有效期结束
        /// </summary>
        [JsonProperty("validEndTime")]
        [XmlElement("validEndTime")]
        public String ValidEndTime { get; set; }
        /// <summary>
        /// 出函机构
        /// </summary>
        [JsonProperty("issueCompany")]
        [XmlElement("issueCompany")]
        public String IssueCompany { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [JsonProperty("refundPrice")]
        [XmlElement("refundPrice")]
        public String RefundPrice { get; set; }
        /// <summary>
        /// 包ID（用于申请退款接口）
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 保函回执单号
        /// </summary>
        [JsonProperty("billId")]
        public String BillId { get; set; }
        /// <summary>
        /// 填写保函信息回执单的进账HST账号
        /// </summary>
        [JsonProperty("hstseqnum")]
        public String Hstseqnum { get; set; }
        /// <summary>
        /// 退款书
        /// </summary>
        [JsonProperty("attachmentFile")]
        public AttachmentFile AttachmentFile { get; set; }
        /// <summary>
        /// OrderNo has only a JSON name, so XML uses the element name OrderNo; the same holds above
        /// for PackId, BillId, Hstseqnum and AttachmentFile.
        /// </summary>
        [JsonProperty("orderNo")]
        public String OrderNo { get; set; }
        /// <summary>
        /// DepartName through DepartAddress all carry both JSON and XML names; DepartAddress is the
        /// one whose C# name differs from its key, departAdd.
        /// </summary>
        [JsonProperty("departName")]
        [XmlElement("departName")]
        public String DepartName { get; set; }
        /// <summary>
        /// 银行联行号
        /// </summary>
        [JsonProperty("bankLineNumber")]
        [XmlElement("bankLineNumber")]
        public String BankLineNumber { get; set; }
        /// <summary>
        /// Email, ConnectPerson and ConnectTel are plain strings with no format check in this
        /// class, so any validation belongs where the values are used.
        /// </summary>
        [JsonProperty("email")]
        [XmlElement("email")]
        public String Email { get; set; }
        [JsonProperty("connectPerson")]
        [XmlElement("connectPerson")]
        public String ConnectPerson { get; set; }
        [JsonProperty("connectTel")]
        [XmlElement("connectTel")]
        public String ConnectTel { get; set; }
        /// <summary>
        /// Province, City and Area are kept as three separate strings next to DepartAddress, and no
        /// combined form is built here.
        /// </summary>
        [JsonProperty("province")]
        [XmlElement("province")]
        public String Province { get; set; }
        [JsonProperty("city")]
        [XmlElement("city")]
        public String City { get; set; }
        [JsonProperty("area")]
        [XmlElement("area")]
        public String Area { get; set; }
        [JsonProperty("departAdd")]
        [XmlElement("departAdd")]
        public String DepartAddress { get; set; }

        /// <summary>
        /// 已下载 文件
        /// </summary>
        [JsonProperty("hasDownloadedBiddingDocument")]
        [XmlElement("hasDownloadedBiddingDocument")]
        public string HasDownloadedBiddingDocument { get; set; }

        /// <summary>
        /// SupplierName carries both a JSON and an XML name, like the neighbouring fields.
        /// </summary>
        [JsonProperty("supplierName")]
        [XmlElement("supplierName")]
        public string SupplierName { get; set; }
        /// <summary>
        /// 进账日期
        /// </summary>
        [JsonProperty("inDate")]
        [XmlElement("inDate")]
        public String InDate { get; set; }

        /// <summary>
        /// 付款人银行账号
        /// </summary>
        [JsonProperty("payerNo")]
        [XmlElement("payerNo")]
        public String PayerNo { get; set; }
        /// <summary>
        /// 付款人开户行
        /// </summary>
        [JsonProperty("payerBankName")]
        [XmlElement("payerBankName")]
        public String PayerBankName { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("amount")]
        [XmlElement("amount")]
        public String Amount { get; set; }

        /// <summary>
        /// 订单详情地址：用来返回支付链接(3.4中返回)
        /// </summary>
        [JsonProperty("elgOrderUrl")]
        [XmlElement("elgOrderUrl")]
        public string ElgOrderUrl { get; set; }

        /// <summary>
        /// Premium is a string like Price, GuaranteePrice, RefundPrice and Amount, so callers must
        /// parse it before doing any arithmetic.
        /// </summary>
        [JsonProperty("premium")]
        [XmlElement("premium")]
        public string Premium { get; set; }

        /// <summary>
        /// 是否隐藏资金池支付方式（“0”为显示，“1”为隐藏）
        /// </summary>
        [JsonProperty("isHiddenCapitalPool")]
        [XmlElement("isHiddenCapitalPool")]
        public string IsHiddenCapitalPool { get; set; }

        /// <summary>
        /// 缴纳凭证编号
        /// </summary>
        [JsonProperty("flowNo")]
        [XmlElement("flowNo")]
        public string FlowNo { get; set; }

        /// <summary>
        /// 供应商付款账号名称
        /// </summary>
        [JsonProperty("supplierPayBankAcctName")]
        [XmlElement("supplierPayBankAcctName")]
        public string SupplierPayBankAcctName { get; set; }

        /// <summary>
        /// 供应商付款账号
        /// </summary>
        [JsonProperty("supplierPayBankAcct")]
        [XmlElement("supplierPayBankAcct")]
        public string SupplierPayBankAcct { get; set; }

        /// <summary>
        /// 填写缴纳信息提交的保函/退款/缴纳保证金的时间
        /// </summary>
        [JsonProperty("payTimeZT")]
        [XmlElement("payTimeZT")]
        public string PayTimeZT { get; set; }
    }

    /// <summary>
    /// BidBondAccountInfo carries no serialization attributes, so its JSON and XML names are its
    /// lower-case property names exactly as written, for example packid and accountname.
    /// </summary>
    public class BidBondAccountInfo
    {
        /// <summary>
        /// All five properties are auto-properties of type string.
        /// </summary>
        public string id { get; set; }
        public string packid { get; set; }
        public string account { get; set; }
        /// <summary>
        /// 联行行号
        /// </summary>
        public string bank { get; set; }
        /// <summary>
        /// No property has an initializer, so a new instance holds null in all five until they are
        /// set.
        /// </summary>
        public string accountname { get; set; }

    }
}
