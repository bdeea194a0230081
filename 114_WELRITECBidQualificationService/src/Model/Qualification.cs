/*
 * Represents one qualification certificate record as a data object whose properties map to JSON
 * keys through Newtonsoft attributes and to XML elements through XmlSerializer attributes. Dates
 * and the perpetual flag are stored as the raw strings received. Companion properties marked
 * [XmlIgnore] convert them on each read into DateTime values or a bool, so only the string forms
 * appear in XML. QuaTypeToChapterType translates QuaType through the shared ChapterTypeConsts
 * table. Attachments are held both as a list and as a single AttachmentFileWithSign.
 */
using WELRITEC.BaseModel.BidFile;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidQualificationService.Model
{
    /// <summary>
    /// 资质
    /// </summary>
    [Serializable]
    public class Qualification
    {
        /// <summary>
        /// 选择状态
        /// </summary>
        bool isSelect;
        /// <summary>
        /// [XmlIgnore] drops the selection flag from XML; Newtonsoft still serializes it under
        /// IsSelect by default.
        /// </summary>
        [XmlIgnore]
        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; }
        }

        /// <summary>
        /// Sort position, excluded from XML; it stays 0 unless assigned.
        /// </summary>
        int sortNo;
        [XmlIgnore]
        public int SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

        /// <summary>
        /// 被查询的资质ID
        /// </summary>
        string id;
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 证书名称
        /// </summary>
        string certificateName;
        [JsonProperty("certificateName")]
        [XmlElement("certificateName")]
        public string CertificateName
        {
            get { return certificateName; }
            set { certificateName = value; }
        }

        /// <summary>
        /// 授予项目名称
        /// </summary>
        string awardProjectName;
        [XmlElement("awardProjectName")]
        [JsonProperty("awardProjectName")]
        public string AwardProjectName
        {
            get { return awardProjectName; }
            set { awardProjectName = value; }
        }

        /// <summary>
        /// 企业名称  关联ID
        /// </summary>
        string companyName;
        [XmlElement("companyName")]
        [JsonProperty("companyName")]
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        /// <summary>
        /// 授予级别
        /// </summary>
        string awardLevel;
        [XmlElement("awardLevel")]
        [JsonProperty("awardLevel")]
        public string AwardLevel
        {
            get { return awardLevel; }
            set { awardLevel = value; }
        }

        /// <summary>
        /// 企业文件类型
        /// 0：营业执照，1：企业资质，2：资质证书，3：财务报表，4：商业类型
        /// </summary>
        string quaType;
        [JsonProperty("quaType")]
        [XmlElement("quaType")]
        public string QuaType
        {
            get { return quaType; }
            set { quaType = value; }
        }

        /// <summary>
        /// Returns the quaTypeDic entry for quaType, or an empty string when quaType is null or not
        /// a key; the null test keeps the dictionary from being queried with a null key.
        /// </summary>
        public string QuaTypeToChapterType
        {
            get
            {
                string qt = string.Empty;
                if (quaType != null && ChapterTypeConsts.quaTypeDic.ContainsKey(quaType))
                    qt = ChapterTypeConsts.quaTypeDic[quaType];
                return qt;
            }
        }

        /// <summary>
        /// 证书号
        /// </summary>
        string certificateNumber;
        [JsonProperty("certificateNumber")]
        [XmlElement("certificateNumber")]
        public string CertificateNumber
        {
            get { return certificateNumber; }
            set { certificateNumber = value; }
        }

        /// <summary>
        /// 发证机关
        /// </summary>
        string issueAuthority;
        [JsonProperty("issueAuthority")]
        [XmlElement("issueAuthority")]
        public string IssueAuthority
        {
            get { return issueAuthority; }
            set { issueAuthority = value; }
        }

        /// <summary>
        /// 发证日期
        /// </summary>
        string issueDate;
        [JsonProperty("issueDate")]
        [XmlElement("issueDate")]
        public string IssueDate
        {
            get { return issueDate; }
            set { issueDate = value; }
        }

        DateTime issueDateOfDateTime;
        [XmlIgnore]
        public DateTime IssueDateOfDateTime
        {
            get
            {
                // Re-parses issueDate on each read with DateTime.TryParse under the current
                // culture. Null, empty or unparseable text gives new DateTime(), which is
                // DateTime.MinValue, so a MinValue result means the string could not be read as a
                // date.
                if (!DateTime.TryParse(issueDate, out issueDateOfDateTime))
                    issueDateOfDateTime = new DateTime();

                return issueDateOfDateTime;
            }
            set
            {
                issueDateOfDateTime = value;
            }
        }

        /// <summary>
        /// 有效期
        /// </summary>
        string periodValidity;
        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidity
        {
            get { return periodValidity; }
            set { periodValidity = value; }
        }

        DateTime periodValidityOfDateTime;
        [XmlIgnore]
        public DateTime PeriodValidityOfDateTime
        {
            get
            {
                // Applies the same on-demand parse to periodValidity. For example, free text such
                // as "long-term" cannot be parsed and reads as DateTime.MinValue.
                if (!DateTime.TryParse(periodValidity, out periodValidityOfDateTime))
                    periodValidityOfDateTime = new DateTime();

                return periodValidityOfDateTime;
            }
            set
            {
                periodValidityOfDateTime = value;
            }
        }

        /// <summary>
        /// 有效起始时间
        /// </summary>
        string periodStartValidity;
        [JsonProperty("periodStartValidity")]
        [XmlElement("periodStartValidity")]
        public string PeriodStartValidity
        {
            get { return periodStartValidity; }
            set { periodStartValidity = value; }
        }

        DateTime periodStartValidityOfDateTime;
        [XmlIgnore]
        public DateTime PeriodStartValidityOfDateTime
        {
            get
            {
                // Parses periodStartValidity the same way. Each date property falls back to
                // MinValue independently, so one can parse while another cannot.
                if (!DateTime.TryParse(periodStartValidity, out periodStartValidityOfDateTime))
                    periodStartValidityOfDateTime = new DateTime();

                return periodStartValidityOfDateTime;
            }
            set
            {
                periodStartValidityOfDateTime = value;
            }
        }
        /// <summary>
        /// 资质证书附件集合
        /// </summary>
        [JsonProperty("scanCertificateList")]
        [XmlArray("scanCertificate")]
        public List<AttachmentFileWithSign> ScanCertificateList
        {
            // Returns the stored list without copying; it is null until assigned.
            get { return scanCertificateList; }
            set { scanCertificateList = value; }
        }
        /// <summary>
        /// Backing list for ScanCertificateList; its JSON key scanCertificateList differs from the
        /// XML array name scanCertificate.
        /// </summary>
        List<AttachmentFileWithSign> scanCertificateList;

        /// <summary>
        /// 添加扫描件不带电子签名
        /// </summary>
        [JsonProperty("attachmentFileWithSign")]
        [XmlElement("attachmentFileWithSign")]
        public AttachmentFileWithSign AttachmentFileWithSign
        {
            get { return attachmentFileWithSign; }
            set { attachmentFileWithSign = value; }
        }
        /// <summary>
        /// Backing field for a single attachment kept apart from ScanCertificateList; the property
        /// reuses its type's name, which C# permits.
        /// </summary>
        AttachmentFileWithSign attachmentFileWithSign;

        /// <summary>
        /// 审核状态0，未审核；1，已审核
        /// </summary>
        string auditStatus;
        [JsonProperty("auditStatus")]
        [XmlElement("auditStatus")]
        public string AuditStatus
        {
            get { return auditStatus; }
            set { auditStatus = value; }
        }

        /// <summary>
        /// Bool view over the IsPerpetua_S string, excluded from XML, so XML carries only the
        /// string form under isPerpetual.
        /// </summary>
        [XmlIgnore]
        public bool IsPerpetual
        {
            get
            {
                // Null or empty text means false. Otherwise bool.Parse accepts only "True" or
                // "False" (case-insensitive, with surrounding whitespace allowed) and throws
                // FormatException for anything else, such as "1" or "yes".
                if (!string.IsNullOrEmpty(IsPerpetua_S))
                {
                    return bool.Parse(IsPerpetua_S);
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Convert.ToString on a bool yields "True" or "False". Setting IsPerpetual = true
                // stores "True" in IsPerpetua_S, which serializes as isPerpetual and reads back as
                // true.
                IsPerpetua_S = Convert.ToString(value);
            }
        }



        /// <summary>
        /// This field backs IsPerpetua_S, the string form, and not the bool IsPerpetual property
        /// despite the matching name.
        /// </summary>
        string isPerpetual;
        [JsonProperty("isPerpetual")]
        [XmlElement("isPerpetual")]
        public string IsPerpetua_S
        {
            get { return isPerpetual; }
            set { isPerpetual = value; }
        }
    }
}
