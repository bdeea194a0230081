using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LinQManage.Models;
using Newtonsoft.Json;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 营业执照：标书模块的企业信息（Business）作为资质库记录
    /// </summary>
    [Serializable]
    [XmlType("businessLicense")]
    public class BusinessLicense : Business, IStructModel, IBase
    {
        public string FirstCompareStr { get { return CertificateNumber; } }

        public string SecCompareStr { get { return AuthorityName; } }

        public string XmlListName { get { return "BusinessLicenses"; } }

        public string TitleName { get { return AuthorityName; } }

        public string ChapTerType { get { return "EQ_BusinessLicense"; } }

        /// <summary>
        /// 统一社会信用代码相同为同一营业执照
        /// </summary>
        public bool CompareIsExists(IStructModel t1, IStructModel t2)
        {
            return t1.FirstCompareStr == t2.FirstCompareStr;
        }

        public int CompareSortResult(IStructModel t1, IStructModel t2)
        {
            return String.Compare(t1.FirstCompareStr, t2.FirstCompareStr, StringComparison.Ordinal);
        }

        public string GetRefrenceText(IStructModel tModel)
        {
            return string.Format("{0}的营业执照    \n", tModel.TitleName);
        }

        public string GetDownloadRefrenceText(IStructModel tModel)
        {
            return GetRefrenceText(tModel) + " 服务端附件可能丢失，请您核对后再试";
        }

        [XmlElement("dataVersion")]
        [JsonProperty("dataVersion")]
        public string DataVersion { get; set; }

        [XmlElement("updateTime")]
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        /// <summary>
        /// 单位名称（050引用时与投标单位比对）
        /// </summary>
        [XmlElement("companyName")]
        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 是否长期有效
        /// </summary>
        [XmlElement("isPerpetual")]
        [JsonProperty("isPerpetual")]
        public bool IsPerpetual { get; set; }

        [XmlIgnore]
        public List<TEqProjectLeaderList> ProjectLeaderList { get; set; }

        // The licence's own fields the 营业执照 document prints (209's BusinessFrm). The credit code, the registering
        // office and the term are the certificate's number, issuer and validity under the licence's names.

        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [XmlIgnore]
        public string RegisterNumber { get { return CertificateNumber; } set { CertificateNumber = value; } }

        /// <summary>
        /// 登记机关
        /// </summary>
        [XmlIgnore]
        public string RegisterInstitution { get { return IssueAuthority; } set { IssueAuthority = value; } }

        /// <summary>
        /// 营业期限（长期有效时为“长期”）
        /// </summary>
        [XmlIgnore]
        public string BusnissTermDate { get { return IsPerpetual ? CommonHelper.LONG_DATE : PeriodValidity; } set { PeriodValidity = value; } }

        /// <summary>
        /// 营业期限（起）
        /// </summary>
        [XmlElement("busnissTermStartDate")]
        [JsonProperty("busnissTermStartDate")]
        public string BusnissTermStartDate { get; set; }

        /// <summary>
        /// 营业期限（至）
        /// </summary>
        [XmlIgnore]
        public string BusnissTermEndtDate { get { return PeriodValidity; } set { PeriodValidity = value; } }

        /// <summary>
        /// 类型
        /// </summary>
        [XmlElement("companyType")]
        [JsonProperty("companyType")]
        public string CompanyType { get; set; }

        /// <summary>
        /// 住所
        /// </summary>
        [XmlElement("companyAddress")]
        [JsonProperty("companyAddress")]
        public string CompanyAddress { get; set; }

        /// <summary>
        /// 法定代表人
        /// </summary>
        [XmlElement("legalRepresentative")]
        [JsonProperty("legalRepresentative")]
        public string LegalRepresentative { get; set; }

        /// <summary>
        /// 注册资本
        /// </summary>
        [XmlElement("registerCapital")]
        [JsonProperty("registerCapital")]
        public string RegisterCapital { get; set; }

        /// <summary>
        /// 经营范围
        /// </summary>
        [XmlElement("businessScope")]
        [JsonProperty("businessScope")]
        public string BusinessScope { get; set; }

        /// <summary>
        /// 成立日期
        /// </summary>
        [XmlElement("establishDate")]
        [JsonProperty("establishDate")]
        public string EstablishDate { get; set; }

        /// <summary>
        /// 是否为区内企业 (the library's isInAreaEnterprises; the 营业执照 chapter prints it where the region setting asks)
        /// </summary>
        [XmlElement("isInAreaEnterprises")]
        [JsonProperty("isInAreaEnterprises")]
        public bool L_IsInAreaEnterprises { get; set; }

        /// <summary>
        /// 成立日期 (DateTime.MinValue when empty or unreadable, as IssueDateOfDateTime)
        /// </summary>
        [XmlIgnore]
        public DateTime EstablishDateOfDateTime
        {
            get
            {
                DateTime date;
                return DateTime.TryParse(EstablishDate, out date) ? date : default(DateTime);
            }
        }
    }
}
