/*
 * Holds one result of the three ById lookups in BidBondPayService, one each for the bond payment
 * certificate, the guarantee certificate and the refund, in a single flat model. Every value is a
 * string except FileInfo, which is a list of AttachmentFile.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.AttachmentModels;
namespace WELRITEC.BidBondPayService.Model
{
    /// <summary>
    /// One shape serves all three endpoints, so guarantee fields such as IssueCompany and refund
    /// fields such as RefundPrice sit beside the payment fields, and a caller reads the group that
    /// fits the endpoint it called.
    /// </summary>
    public class PaidCashDepositInfo
    {
        /// <summary>
        /// Id has no attributes, so Newtonsoft matches its key without regard to case when reading,
        /// and XML uses the element name Id.
        /// </summary>
        public String Id { get; set; }

        /// <summary>
        /// 缴纳状态
        /// </summary>
        [JsonProperty("status")]
        [XmlElement("status")]
        public String Status { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("price")]
        [XmlElement("price")]
        public String Price { get; set; }
        /// <summary>
        /// 提交时间
        /// </summary>
        [JsonProperty("submitTime")]
        [XmlElement("submitTime")]
        public string SubmitTime { get; set; }
        /// <summary>
        /// 银行回执文件信息
        /// </summary>
        [JsonProperty("fileInfo")]
        [XmlElement("fileInfo")]
        public List<AttachmentFile> FileInfo { get; set; }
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
        public String GuaranteePrice { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        [JsonProperty("currency")]
        [XmlElement("currency")]
        public String Currency { get; set; }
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
        /// 退款时间
        /// </summary>
        [JsonProperty("refundTime")]
        [XmlElement("refundTime")]
        public String RefundTime { get; set; }
    }
}
