using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LinQManage.Models;
using Newtonsoft.Json;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 资质证书（资质库中一条证书记录及其扫描件）
    /// </summary>
    [Serializable]
    [XmlType("qualification")]
    public class Qualification : IStructModel, IBase
    {
        /// <summary>
        /// 重复比对：证书编号
        /// </summary>
        public string FirstCompareStr { get { return CertificateNumber; } }

        public string SecCompareStr { get { return CertificateName; } }

        public string XmlListName { get { return "Qualifications"; } }

        public string TitleName { get { return CertificateName; } }

        public string ChapTerType { get { return ChapterType; } }

        [XmlElement("chapterType")]
        [JsonProperty("chapterType")]
        public string ChapterType { get; set; }

        /// <summary>
        /// 证书名称和编号都相同为同一证书
        /// </summary>
        public bool CompareIsExists(IStructModel t1, IStructModel t2)
        {
            return t1.FirstCompareStr == t2.FirstCompareStr && t1.SecCompareStr == t2.SecCompareStr;
        }

        public int CompareSortResult(IStructModel t1, IStructModel t2)
        {
            int result = String.Compare(t1.FirstCompareStr, t2.FirstCompareStr, StringComparison.Ordinal);
            return result == 0 ? String.Compare(t1.SecCompareStr, t2.SecCompareStr, StringComparison.Ordinal) : result;
        }

        public string GetRefrenceText(IStructModel tModel)
        {
            var q = (Qualification)tModel;
            return string.Format("{0}（{1}）    \n", q.CertificateName, q.CertificateNumber);
        }

        public string GetDownloadRefrenceText(IStructModel tModel)
        {
            return GetRefrenceText(tModel) + " 服务端附件可能丢失，请您核对后再试";
        }

        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        [XmlIgnore]
        public int SortNo { get; set; }

        [XmlIgnore]
        public bool IsSelect { get; set; }

        [XmlElement("dataVersion")]
        [JsonProperty("dataVersion")]
        public string DataVersion { get; set; }

        [XmlElement("updateTime")]
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        /// <summary>
        /// 证书名称
        /// </summary>
        [XmlElement("certificateName")]
        [JsonProperty("certificateName")]
        public string CertificateName { get; set; }

        /// <summary>
        /// 证书编号
        /// </summary>
        [XmlElement("certificateNumber")]
        [JsonProperty("certificateNumber")]
        public string CertificateNumber { get; set; }

        /// <summary>
        /// 发证机关
        /// </summary>
        [XmlElement("issueAuthority")]
        [JsonProperty("issueAuthority")]
        public string IssueAuthority { get; set; }

        /// <summary>
        /// 发证日期
        /// </summary>
        [XmlElement("issueDate")]
        [JsonProperty("issueDate")]
        public string IssueDate { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        [XmlElement("periodValidity")]
        [JsonProperty("periodValidity")]
        public string PeriodValidity { get; set; }

        /// <summary>
        /// 发证日期、有效期 as dates (the older editors show them so); text that is no date gives DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public DateTime IssueDateOfDateTime
        {
            get { DateTime date; return DateTime.TryParse(IssueDate, out date) ? date : default(DateTime); }
        }

        [XmlIgnore]
        [JsonIgnore]
        public DateTime PeriodValidityOfDateTime
        {
            get { DateTime date; return DateTime.TryParse(PeriodValidity, out date) ? date : default(DateTime); }
        }

        /// <summary>
        /// 是否长期有效
        /// </summary>
        [XmlElement("isPerpetual")]
        [JsonProperty("isPerpetual")]
        public bool IsPerpetual { get; set; }

        /// <summary>
        /// 是否长期有效（文字："True"/"False"）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string IsPerpetua_S
        {
            get { return Convert.ToString(IsPerpetual); }
            set { IsPerpetual = !string.IsNullOrEmpty(value) && bool.Parse(value); }
        }

        /// <summary>
        /// 企业文件类型
        /// </summary>
        [XmlElement("quaType")]
        [JsonProperty("quaType")]
        public string QuaType { get; set; }

        /// <summary>
        /// 文件类型对应的章节类型（quaType 不在 ChapterTypeConsts.quaTypeDic 中时为空）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string QuaTypeToChapterType
        {
            get
            {
                string qt = string.Empty;
                if (QuaType != null && WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeDic.ContainsKey(QuaType))
                    qt = WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeDic[QuaType];
                return qt;
            }
        }

        /// <summary>
        /// 获奖等级
        /// </summary>
        [XmlElement("awardLevel")]
        [JsonProperty("awardLevel")]
        public string AwardLevel { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        [XmlElement("companyName")]
        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 获奖项目名称
        /// </summary>
        [XmlElement("awardProjectName")]
        [JsonProperty("awardProjectName")]
        public string AwardProjectName { get; set; }

        [XmlElement("projectName")]
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// 审核状态：00 未审核
        /// </summary>
        [XmlElement("auditStatus")]
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 扫描件
        /// </summary>
        [XmlArray("scanCertificate")]
        [JsonProperty("scanCertificate")]
        public List<TEQAttachment> ScanCertificateList { get; set; }

        [XmlIgnore]
        public List<TEqProjectLeaderList> ProjectLeaderList { get; set; }
    }
}
