/*
 * Holds one certificate record for the bid module's company data, serialized to XML and JSON under
 * matching camelCase names. Dates are stored as strings, which is the serialized form. Each
 * OfDateTime property re-parses its string on every read and falls back to default(DateTime) when
 * parsing fails. IsSelect and SortNo are excluded from XML, but having no JsonIgnore, Newtonsoft
 * still writes them, along with the DateTime properties, to JSON under their property names.
 */
using LinQManage.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 标书模块的企业信息数据结构
    /// </summary>
    [Serializable]
    public class Business
    {
        /// <summary>
        /// Backing fields for UI state; XmlIgnore on their properties keeps them out of XML.
        /// </summary>
        private bool isSelect;
        private int sortNo;

        /// <summary>
        /// 是否被选中
        /// </summary>
        [XmlIgnore]
        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }

        /// <summary>
        /// 电子标书上传排序
        /// </summary>
        [XmlIgnore]
        public int SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

        private string id;

        /// <summary>
        /// The XML element and the JSON key share the name "id", so both formats round-trip the
        /// same field.
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string authorityName;

        /// <summary>
        /// 证书名称
        /// </summary>
        [XmlElement("authorityName")]
        [JsonProperty("authorityName")]
        public string AuthorityName
        {
            get { return authorityName; }
            set { authorityName = value; }
        }
        private string certificateNumber;

        /// <summary>
        /// 证书编号
        /// </summary>
        [XmlElement("certificateNumber")]
        [JsonProperty("certificateNumber")]
        public string CertificateNumber
        {
            get { return certificateNumber; }
            set { certificateNumber = value; }
        }
        private string issueAuthority;
        /// <summary>
        /// 发证机关
        /// </summary>
        [XmlElement("issueAuthority")]
        [JsonProperty("issueAuthority")]
        public string IssueAuthority
        {
            get { return issueAuthority; }
            set { issueAuthority = value; }
        }
        private string issueDate;
        /// <summary>
        /// 签发日期
        /// </summary>
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDate
        {
            get { return issueDate; }
            set { issueDate = value; }
        }

        /// <summary>
        /// The getter recomputes this field from issueDate on each read, so the value returned
        /// always reflects the string.
        /// </summary>
        private DateTime issueDateOfDateTime;
        /// <summary>
        /// 签发日期
        /// </summary>
        [XmlIgnore]
        public DateTime IssueDateOfDateTime
        {
            get
            {
                // TryParse uses the current culture. An empty, null or unparsable string yields
                // default(DateTime), which equals DateTime.MinValue.
                if (!DateTime.TryParse(this.issueDate, out issueDateOfDateTime))
                    issueDateOfDateTime = default(DateTime);
                return issueDateOfDateTime;
            }
            set { issueDateOfDateTime = value; }
        }
        private string periodValidity;
        /// <summary>
        /// 证书有效期至
        /// </summary>
        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidity
        {
            get { return periodValidity; }
            set { periodValidity = value; }
        }
        private DateTime periodValidityOfDateTime;
        /// <summary>
        /// 证书有效期至
        /// </summary>
        [XmlIgnore]
        public DateTime PeriodValidityOfDateTime
        {
            get
            {
                // Uses the same parse-or-default rule, so an unparsable expiry reads as
                // DateTime.MinValue, earlier than any real date.
                if (!DateTime.TryParse(this.periodValidity, out periodValidityOfDateTime))
                    periodValidityOfDateTime = default(DateTime);
                return periodValidityOfDateTime;
            }
            set { periodValidityOfDateTime = value; }
        }

        /// <summary>
        /// This is the start-of-validity pair: the string is serialized, and the DateTime is
        /// derived from it when read.
        /// </summary>
        private string periodStartValidity;
        private DateTime periodStartValidityOfDateTime;
        /// <summary>
        /// 证书有效期起
        /// </summary>
        [XmlElement("periodStartValidity")]
        [JsonProperty("periodStartValidity")]
        public string PeriodStartValidity
        {
            get { return periodStartValidity; }
            set { periodStartValidity = value; }
        }
        /// <summary>
        /// 证书有效期起
        /// </summary>
        [XmlIgnore]
        public DateTime PeriodStartValidityOfDateTime
        {
            get
            {
                // Applies the same rule: the field is overwritten from periodStartValidity on
                // every get.
                if (!DateTime.TryParse(this.periodStartValidity, out periodStartValidityOfDateTime))
                    periodStartValidityOfDateTime = default(DateTime);
                return periodStartValidityOfDateTime;
            }
            set { periodStartValidityOfDateTime = value; }
        }

        /// <summary>
        /// 企业信息扫描件
        /// </summary>
        private List<TEQAttachment> scanCertificateList;
        /// <summary>
        /// 企业信息扫描件
        /// </summary>
        [XmlArray("scanCertificate")]
        [JsonProperty("scanCertificateList")]
        public List<TEQAttachment> ScanCertificateList
        {
            // Has no initializer, so it is null until set or deserialized. XmlArray wraps the
            // items in a scanCertificate element, while JSON uses the key scanCertificateList.
            get { return scanCertificateList; }
            set { scanCertificateList = value; }
        }

        /// <summary>
        /// A single attachment with no initializer, so it stays null until assigned.
        /// </summary>
        private TEQAttachment attachmentFileWithSign;

        /// <summary>
        /// 非电子销标带有签名的文件
        /// </summary>
        [XmlElement("attachmentFileWithSign")]
        [JsonProperty("attachmentFileWithSign")]
        public TEQAttachment AttachmentFileWithSign
        {
            get { return attachmentFileWithSign; }
            set { attachmentFileWithSign = value; }
        }
    }
}
