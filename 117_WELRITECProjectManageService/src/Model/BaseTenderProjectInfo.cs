using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 基本项目对象
    /// </summary>
    public class BaseTenderProjectInfo
    {
        /// <summary>
        /// 行业名称
        /// </summary>
        [JsonProperty("industryName")]
        public string IndustryName { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        [JsonProperty("currencies")]
        public string Currencies { get; set; }

        /// <summary>
        /// 招标总金额
        /// </summary>
        [JsonProperty("budgetTotalMoney")]
        public double BudgetTotalMoney { get; set; }
 
        /// <summary>
        /// 年度协议合同编码
        /// </summary>
        [JsonProperty("contractCode")]
        public string ContractCode { get; set; }

        /// <summary>
        /// 年度协议合同ID
        /// </summary>
        [JsonProperty("contractId")]
        public string ContractId { get; set; }

        /// <summary>
        /// 年度协议合同名称
        /// </summary>
        [JsonProperty("contractName")]
        public string ContractName { get; set; }

        /// <summary>
        /// 主键ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 是否走采购计划 1-有，0-没有
        /// </summary>
        [JsonProperty("isProcurementPlan")]
        public string IsProcurementPlan { get; set; }

        /// <summary>
        /// 开标地点
        /// </summary>
        [JsonProperty("palceAddress")]
        public string PalceAddress { get; set; }

        /// <summary>
        /// 项目地区编码
        /// </summary>
        [JsonProperty("projectAreaCode")]
        public string ProjectAreaCode { get; set; }

        /// <summary>
        /// 项目地区名
        /// </summary>
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { get; set; }

        /// <summary>
        /// 资格类型
        /// </summary>
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 招标项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 招标组织形式
        /// </summary>
        [JsonProperty("tenderOrgMethod")]
        public string TenderOrgMethod { get; set; }

        /// <summary>
        /// 工程项目ID
        /// </summary>
        [JsonProperty("constructionProjectId")]
        public string ConstructionProjectId { get; set; }

        /// <summary>
        /// 工程项目名称
        /// </summary>
        [JsonProperty("constructionProjectName")]
        public string ConstructionProjectName { get; set; }

        /// <summary>
        /// 工程项目编码
        /// </summary>
        [JsonProperty("constructionProjectCode")]
        public string ConstructionProjectCode { get; set; }

        /// <summary>
        /// 系统来源-01采购系统采购，02项目系统采购，03销售系统销售
        /// </summary>
        [JsonProperty("systemSource")]
        public string SystemSource { get; set; }

        /// <summary>
        /// 采购类型-0物资类采购、1服务类采购、2工程类采购、3谈判类采购、4产权类交易、5综合采购、6综合类项目、7销售类
        /// </summary>
        [JsonProperty("purchaseType")]
        public string PurchaseType { get; set; }

        /// <summary>
        /// 采购种类-1内部计划性采购、2经营性项目采购、3工程项目采购、4重点项目采购
        /// </summary>
        [JsonProperty("purchaseClassification")]
        public string PurchaseClassification { get; set; }

        /// <summary>
        /// 采购内容分类-物资类：0生产性物资，1电建设物资，2器材类物资，3光纤光缆、4通信设备物资
        /// 5非物资类：1施工类采购，2改造（不含施工及以上项）类采购，3维护类采购，4劳务类采购
        /// 6勘测类采购，7设计类采购，8代建类采购，9监理类采购，10工程总承包类采购，11大中微网络投入工作量，12备品备件
        /// 13技术服务综合计划，14信息化类采购，15内外部咨询类采购，16综合保障类采购，17法律服务，18其他（服务类）
        /// </summary>
        [JsonProperty("purchaseContentClassification")]
        public string PurchaseContentClassification { get; set; }

        /// <summary>
        /// 采购层级-00班组级，01基建部直管，02省安全文明生产费管控，03网省公司本级，04三杆费、项目前期费等框架协议类费用，05其他费用，07基建部级，08省域，09省级，10地市级，11总招标
        /// </summary>
        [JsonProperty("purchaseLevel")]
        public string PurchaseLevel { get; set; }

        /// <summary>
        /// 采购行业-D电力、热力生产和供应业，E建筑业，F批发和零售业，I信息传输、软件和信息技术服务业，J金融业，L租赁和商务服务业，QZZ其他行业
        /// </summary>
        [JsonProperty("projectIndustry")]
        public string ProjectIndustry { get; set; }


        /// <summary>
        /// 招标地区 （自定义属性）
        /// </summary>
        [JsonProperty("tenderingArea")]
        public string TenderingArea { get; set; }

        /// <summary>
        /// 采购行业编码 (自定义属性)
        /// </summary>
        [JsonProperty("projectIndustryCode")]
        public string ProjectIndustryCode { get; set; }

        /// <summary>
        /// 采购行业名称 (自定义属性)
        /// </summary>
        [JsonProperty("projectIndustryName")]
        public string ProjectIndustryName { get; set; }

        /// <summary>
        /// 项目性质0中央项目、1地方项目
        /// </summary>
        [JsonProperty("projectNature")]
        public string ProjectNature { get; set; }

        /// <summary>
        /// 是否有年度协议合同
        /// </summary>
        [JsonProperty("isAnnualAgreement")]
        public string IsAnnualAgreement { get; set; }

        /// <summary>
        /// 招标是否合法 （Y - 合法）
        /// </summary>
        [JsonProperty("isLegalTender")]
        public string IsLegalTender { get; set; }

        /// <summary>
        /// 非法原因
        /// </summary>
        [JsonProperty("beyondLegalLimit")]
        public string BeyondLegalLimit { get; set; }
    }
}
