using System;
using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 投标人基本情况表
    /// </summary>
    [Serializable]
    public class BidderBasicInfo : BidFileFillBaseInfo
    {
        [XmlIgnore]
        public override string FirstCompareStr
        {
            get { return this.CompanyName; }
        }

        /// <summary>
        /// 投标人名称
        /// </summary>
        [XmlElement("companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 模板分类（人员、机械）
        /// </summary>
        [XmlElement("mtType")]
        public string MtType { get; set; }

        /// <summary>
        /// 成立时间
        /// </summary>
        [XmlElement("setupTime")]
        public string SetupTime { get; set; }

        /// <summary>
        /// 注册资本
        /// </summary>
        [XmlElement("registeredCapital")]
        public string RegisteredCapital { get; set; }

        /// <summary>
        /// 注册地址
        /// </summary>
        [XmlElement("registerLocation")]
        public string RegisterLocation { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [XmlElement("postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [XmlElement("linkMan")]
        public string LinkMan { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        [XmlElement("linkManPhone")]
        public string LinkManPhone { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        [XmlElement("linkManFax")]
        public string LinkManFax { get; set; }

        /// <summary>
        /// 网址
        /// </summary>
        [XmlElement("linkManWebSite")]
        public string LinkManWebSite { get; set; }

        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        [XmlElement("legalRepresentativeName")]
        public string LegalRepresentativeName { get; set; }

        /// <summary>
        /// 法定代表人技术职称
        /// </summary>
        [XmlElement("legalRepresentativeTitle")]
        public string LegalRepresentativeTitle { get; set; }

        /// <summary>
        /// 法定代表人电话
        /// </summary>
        [XmlElement("legalRepresentativePhone")]
        public string LegalRepresentativePhone { get; set; }

        /// <summary>
        /// 技术负责人姓名
        /// </summary>
        [XmlElement("technicalDirectorName")]
        public string TechnicalDirectorName { get; set; }

        /// <summary>
        /// 技术负责人技术职称
        /// </summary>
        [XmlElement("technicalDirectorTitle")]
        public string TechnicalDirectorTitle { get; set; }

        /// <summary>
        /// 技术负责人电话
        /// </summary>
        [XmlElement("technicalDirectorPhone")]
        public string TechnicalDirectorPhone { get; set; }

        /// <summary>
        /// 企业性质
        /// </summary>
        [XmlElement("enterpriseNature")]
        public string EnterpriseNature { get; set; }

        /// <summary>
        /// 营业执照号
        /// </summary>
        [XmlElement("bussinessLicense")]
        public string BussinessLicense { get; set; }

        /// <summary>
        /// 企业资质等级
        /// </summary>
        [XmlElement("companyQualificationLevel")]
        public string CompanyQualificationLevel { get; set; }

        /// <summary>
        /// 经营范围
        /// </summary>
        [XmlElement("businessScope")]
        public string BusinessScope { get; set; }

        /// <summary>
        /// 员工总人数
        /// </summary>
        [XmlElement("employeeNumber")]
        public string EmployeeNumber { get; set; }

        /// <summary>
        /// 一级注册建造师人数
        /// </summary>
        [XmlElement("aConstructionDivision")]
        public string AConstructionDivision { get; set; }

        /// <summary>
        /// 高级职称人数
        /// </summary>
        [XmlElement("seniorProfessionalPostNumber")]
        public string SeniorProfessionalPostNumber { get; set; }

        /// <summary>
        /// 中级职称人数
        /// </summary>
        [XmlElement("mediumProfessionalPostNumber")]
        public string MediumProfessionalPostNumber { get; set; }

        /// <summary>
        /// 初级职称人数
        /// </summary>
        [XmlElement("primaryProfessionalPostNumber")]
        public string PrimaryProfessionalPostNumber { get; set; }

        /// <summary>
        /// 技工人数
        /// </summary>
        [XmlElement("artisanNumber")]
        public string ArtisanNumber { get; set; }

        /// <summary>
        /// 注册人员
        /// </summary>
        [XmlElement("registerPeople")]
        public string RegisterPeople { get; set; }

        /// <summary>
        /// 采购人员人数
        /// </summary>
        [XmlElement("purchaserNumber")]
        public string PurchaserNumber { get; set; }

        /// <summary>
        /// 开户银行
        /// </summary>
        [XmlElement("depositBank")]
        public string DepositBank { get; set; }

        /// <summary>
        /// 账号
        /// </summary>
        [XmlElement("bankAccount")]
        public string BankAccount { get; set; }

        /// <summary>
        /// 近三年营业额
        /// </summary>
        [XmlElement("threeYearTurnover")]
        public string ThreeYearTurnover { get; set; }

        /// <summary>
        /// 组织机构
        /// </summary>
        [XmlElement("orgStructure")]
        public string OrgStructure { get; set; }

        /// <summary>
        /// 股权结构
        /// </summary>
        [XmlElement("equityStructure")]
        public string EquityStructure { get; set; }

        /// <summary>
        /// 控股或管理关系
        /// </summary>
        [XmlElement("holdingOrManageInfo")]
        public string HoldingOrManageInfo { get; set; }

        /// <summary>
        /// 关联企业情况
        /// </summary>
        [XmlElement("relatedCompanyInfo")]
        public string RelatedCompanyInfo { get; set; }

        /// <summary>
        /// 质量管理体系认证
        /// </summary>
        [XmlElement("isoQuaCertificate")]
        public string IsoQuaCertificate { get; set; }

        /// <summary>
        /// 投标人资质证书
        /// </summary>
        [XmlElement("bidderHaveQuaCertificate")]
        public string BidderHaveQuaCertificate { get; set; }

        /// <summary>
        /// 制造商名称
        /// </summary>
        [XmlElement("manufacturerName")]
        public string ManufacturerName { get; set; }

        /// <summary>
        /// 制造商资质证书
        /// </summary>
        [XmlElement("manufacturerHaveQuaCertificate")]
        public string ManufacturerHaveQuaCertificate { get; set; }

        /// <summary>
        /// 监理资质证书
        /// </summary>
        [XmlElement("supervisionQuaCertificate")]
        public string SupervisionQuaCertificate { get; set; }

        /// <summary>
        /// 勘察资质证书
        /// </summary>
        [XmlElement("surveyQuaCertificate")]
        public string SurveyQuaCertificate { get; set; }

        /// <summary>
        /// 设计资质证书
        /// </summary>
        [XmlElement("designQuaCertificate")]
        public string DesignQuaCertificate { get; set; }

        /// <summary>
        /// 服务能力
        /// </summary>
        [XmlElement("serviceAbility")]
        public string ServiceAbility { get; set; }

        /// <summary>
        /// 拟投入设备
        /// </summary>
        [XmlElement("preInputDevice")]
        public string PreInputDevice { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("memo")]
        public string Memo { get; set; }

        /// <summary>
        /// 扫描件列表（库文件、章节文件中的 scanCertificate；基类的 ScanCertificateList 不写入 XML）
        /// </summary>
        [XmlArray("scanCertificate")]
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.List<LinQManage.Models.TEQAttachment> ScanCertificates
        {
            get { return ScanCertificateList; }
            set { ScanCertificateList = value; }
        }

        public override string ChapTerType
        {
            get { return "EQ_BidderBasicInfo"; }
        }
    }
}
