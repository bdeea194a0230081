/*
 * Defines the Newtonsoft.Json shapes for tender projects, the materials in a tender, the
 * departments behind it, claimable projects, stage time rules and the dictionaries of type codes.
 * Each JsonProperty attribute ties a property to a JSON key. Some numeric values arrive as text:
 * they sit in private properties bound to the JSON key, and public typed properties parse them on
 * read and store text again on set. Status and category values stay as two-character code strings,
 * and the read-only Desc properties turn them into Chinese display labels on every read, with no
 * cached state. Types gathers one code dictionary per field, and each dictionary is a TypeGroup
 * header plus its list of TypeItem entries.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// One material line of a tender. Quantity and the two budgets keep the JSON text as it
    /// arrived, and the public properties parse that text on each read.
    /// </summary>
    public class TenderMaterielInfo
    {
        /// <summary>
        /// Backing field for IsSelected. No JsonProperty is attached to it, so it starts false
        /// after deserialization until code sets it.
        /// </summary>
        private bool isSelected;
        /// <summary>
        /// Has no explicit JSON name, unlike the members below it.
        /// </summary>
        public int Order{get;set;}
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("isBelong")]
        public string IsBelong { get; set; }
        [JsonProperty("planDetailId")]
        public string PlanDetailId { get; set; }
        [JsonProperty("planMainId")]
        public string PlanMainId { get; set; }
        [JsonProperty("priceUnit")]
        public string PriceUnit { get; set; }
        [JsonProperty("productModel")]
        public string ProductModel { get; set; }
        [JsonProperty("productName")]
        public string ProductName { get; set; }
        [JsonProperty("productNo")]
        public string ProductNo { get; set; }
        /// <summary>
        /// Holds the raw JSON "quantity" value as text. JsonProperty lets Newtonsoft fill this
        /// private property, so the JSON can send the number either quoted or bare.
        /// </summary>
        [JsonProperty("quantity")]
        private string quantity { get; set; }
        /// <summary>
        /// Typed view of the private quantity text. Each read parses the text again, and each write
        /// replaces it.
        /// </summary>
        public int Quantity
        {
            get
            {
                // Null and "" both give 0. Any other text goes to Convert.ToInt32, so "12" gives
                // 12, while " ", "abc" or "3.5" throw FormatException and "3000000000" throws
                // OverflowException, all of them on read rather than during deserialization.
                if (string.IsNullOrEmpty(quantity))
                    return 0;
                else
                    return Convert.ToInt32(quantity);
            }
            set
            {
                // Stores the int as text, so the next read parses it back: setting 7 stores "7",
                // and reading gives 7.
                quantity = value.ToString();
            }
        }
        [JsonProperty("sortNo")]
        public int SortNo { get; set; }
        [JsonProperty("split")]
        public string Split { get; set; }
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("totalBudget")]
        private string totalBudget { get; set; }
        /// <summary>
        /// Parsed on every read. Null or "" gives 0.00, and other text is parsed with the current
        /// culture's number format.
        /// </summary>
        public double TotalBudget
        {
            get
            {
                // Under a culture whose decimal separator is a period, "1500.50" reads as 1500.5.
                // Under a comma-decimal culture the same text parses differently, and non-numeric
                // text throws FormatException.
                if (string.IsNullOrEmpty(totalBudget))
                    return 0.00;
                else
                    return Convert.ToDouble(totalBudget);
            }
            set
            {
                // Formats the double with the current culture, so the next read must parse it back
                // under that same culture.
                totalBudget = value.ToString();
            }
        }
        [JsonProperty("unit")]
        public string Unit { get; set; }
        [JsonProperty("unitBudget")]
        private string unitBudget { get; set; }
        public double UnitBudget
        {
            get
            {
                if (string.IsNullOrEmpty(unitBudget))
                    return 0.00;
                else
                    return Convert.ToDouble(unitBudget);
            }
            set
            {
                unitBudget = value.ToString();
            }
        }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// Plain wrapper over isSelected with no extra logic.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
            }
        }
    }

    /// <summary>
    /// Agent and buyer contact details plus the monitoring department for one tender, all carried
    /// as strings exactly as they appear in the JSON.
    /// </summary>
    public class TenderProjectDepartInfo
    {
        [JsonProperty("agentId")]
        public string AgentId { get; set; }
        [JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress { get; set; }
        [JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get; set; }
        [JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get; set; }
        [JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get; set; }
        [JsonProperty("agentName")]
        public string AgentName { get; set; }
        [JsonProperty("buyersId")]
        public string BuyersId { get; set; }
        [JsonProperty("buyersLinkerAddress")]
        public string BuyersLinkerAddress { get; set; }
        [JsonProperty("buyersLinkerEmail")]
        public string BuyersLinkerEmail { get; set; }
        [JsonProperty("buyersLinkerName")]
        public string BuyersLinkerName { get; set; }
        [JsonProperty("buyersLinkerTel")]
        public string BuyersLinkerTel { get; set; }
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("tenderMonitorDepCode")]
        public string TenderMonitorDepCode { get; set; }
        [JsonProperty("tenderMonitorDepName")]
        public string TenderMonitorDepName { get; set; }
    }

    /// <summary>
    /// One tender project or package row. It adds JSON-bound fields to BaseTenderProjectInfo, and
    /// its Desc and Is properties derive display text and flags from the code strings on every
    /// read.
    /// </summary>
    public class TenderProjectInfo:BaseTenderProjectInfo
    {
        /// <summary>
        /// A public field rather than a property, with no JsonProperty name attached.
        /// </summary>
        public string StageType;
        public int Order{get;set;}
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// Maps the five tender-method codes "00" to "04" to labels. Null or any other value falls
        /// to the default label.
        /// </summary>
        public string TenderMethodDesc
        {
            get
            {
                switch (TenderMethod)
                {
                    case "00":
                        return "公开招标";
                    case "01":
                        return "邀请招标";
                    case "02":
                        return "竞争性谈判";
                    case "03":
                        return "询价";
                    case "04":
                        return "单一来源";
                    default:
                        // Null, empty and unlisted codes all end up here, so this label is
                        // returned for every unexpected value.
                        return "未知";
                }
            }
        }

        [JsonProperty("managerName")]
        public string ManagerName { get; set; }
        [JsonProperty("budgetTotalMoney")]
        public string BudgetTotalMoney { get; set; }
        [JsonProperty("packId")]
        public string PackId { get; set; }
        [JsonProperty("packNo")]
        public string PackNo { get; set; }
        [JsonProperty("packName")]
        public string PackName { get; set; }
        [JsonProperty("taskName")]
        public string TaskName { get; set; }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }
        /// <summary>
        /// Maps "00", "01" and "02" to review states. Every other value, null included, returns the
        /// fourth label instead of an empty string, so an absent status still shows text.
        /// </summary>
        public string AuditStatusDesc
        { 
            get 
            {
                switch (AuditStatus)
                {
                    case "00":
                        return "待审核";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                    default:
                        // Null, empty and unknown audit codes all take this branch.
                        return "正在立项中";
                }
            }
        }
        [JsonProperty("constructionProjectCode")]
        public string ConstructionProjectCode { get; set; }
        [JsonProperty("constructionProjectId")]
        public string ConstructionProjectId { get; set; }
        [JsonProperty("constructionProjectName")]
        public string ConstructionProjectName { get; set; }
        [JsonProperty("contractCode")]
        public string ContractCode { get; set; }
        [JsonProperty("contractId")]
        public string ContractId { get; set; }
        [JsonProperty("contractName")]
        public string ContractName { get; set; }
        [JsonProperty("currencies")]
        public string Currencies { get; set; }
        [JsonProperty("industryName")]
        public string IndustryName { get; set; }
        [JsonProperty("isProcurementPlan")]
        public string IsProcurementPlan { get; set; }
        [JsonProperty("palceAddress")]
        public string PalceAddress { get; set; }
        [JsonProperty("projectAreaCode")]
        public string ProjectAreaCode { get; set; }
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { get; set; }
        [JsonProperty("projectIndustry")]
        public string ProjectIndustry { get; set; }
        [JsonProperty("projectIndustryCode")]
        public string ProjectIndustryCode { get; set; }
        [JsonProperty("projectIndustryName")]
        public string ProjectIndustryName { get; set; }
        [JsonProperty("projectNature")]
        public string ProjectNature { get; set; }
        [JsonProperty("purchaseClassification")]
        public string PurchaseClassification { get; set; }
        /// <summary>
        /// 采购内容大类
        /// </summary>
        public string  PurchaseClassificationDesc
        {
            // Only "00" and "01" are recognised. Anything else, null included, gives "".
            get 
            {
                switch (this.PurchaseClassification)
                {
                    case "00":
                        return "物资类";
                    case "01":
                        return "非物资类";
                    default:
                        return "";
                }
            }
        }
        [JsonProperty("purchaseContentClassification")]
        public string PurchaseContentClassification { get; set; }
        [JsonProperty("purchaseLevel")]
        public string PurchaseLevel { get; set; }
        [JsonProperty("purchaseType")]
        public string PurchaseType { get; set; }
        /// <summary>
        /// 采购类型
        /// </summary>
        public string PurchaseTypeDesc
        { 
            get
            {
                // Only "00" and "01" have labels. Other values and null give "".
                switch (this.PurchaseType)
                {
                    case "00":
                        return "基建类";
                    case "01":
                        return "生产类";
                    default:
                        return "";
                }
            }
        }
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        /// <summary>
        /// 资审方式
        /// </summary>
        public string QualificationMethodDesc
        {
            get 
            {
                // Shares its codes with IsQualification below, so changing one code mapping means
                // changing both properties.
                switch (QualificationMethod)
                {
                    case "00":
                        return "资格预审";
                    case "01":
                        return "资格后审";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// True only when QualificationMethod is exactly "00". "01", null and every other value
        /// give false, so an unknown code is treated the same as "01".
        /// </summary>
        public bool IsQualification
        {
            get
            {
                switch (QualificationMethod)
                {
                    case "00":
                        return true;
                    case "01":
                        return false;
                    default:
                        return false;
                }
            }
        }
        
        [JsonProperty("systemSource")]
        public string SystemSource { get; set; }
        /// <summary>
        /// 系统内标识
        /// </summary>
        public string SystemSourceDesc
        {
            get 
            {
                // Recognises only "00" and "01", and returns "" for all other values.
                switch (this.SystemSource)
                {
                    case "00":
                        return "集团内";
                    case "01":
                        return "集团外";
                    default:
                        return "";
                }
            }
        }
        [JsonProperty("tenderOrgMethod")]
        public string TenderOrgMethod { get; set; }
        /// <summary>
        /// 采购形式
        /// </summary>
        public string TenderOrgMethodDesc
        {
            get 
            {
                // Recognises only "00" and "01", and returns "" for all other values.
                switch (TenderOrgMethod)
                {
                    case "00":
                        return "自主招标";
                    case "01":
                        return "委托招标";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Kept as a raw code with no Desc mapping in this class.
        /// </summary>
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }
        [JsonProperty("tenderingArea")]
        public string TenderingArea { get; set; }

        /// <summary>
        /// Kept as raw JSON text, with no label mapping or validation.
        /// </summary>
        [JsonProperty("packStatus")]
        public string PackStatus { get; set; }
    }

    /// <summary>
    /// One row of a claimable project list. Codes stay as strings, and the Desc properties label
    /// them on each read.
    /// </summary>
    public class ClaimProjectInfo
    {
        public int Order { get; set; }
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        [JsonProperty("budgetTotalMoney")]
        public string BudgetTotalMoney { get; set; }
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        [JsonProperty("claimType")]
        public string ClaimType { get; set; }
        /// <summary>
        /// "00" and "01" give the two claim states, and any other value, null included, gives
        /// string.Empty.
        /// </summary>
        public string ClaimTypeDesc
        {
            get
            {
                switch (ClaimType)
                {
                    case "00":
                        return "未认领";
                    case "01":
                        return "已认领";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The time stays as text and is not parsed into a DateTime.
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        [JsonProperty("projectPackageNum")]
        public string ProjectPackageNum { get; set; }
        [JsonProperty("projectType")]
        public string ProjectType { get; set; }
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        /// <summary>
        /// Uses the same two codes as TenderProjectInfo.QualificationMethodDesc, with string.Empty
        /// as the fallback.
        /// </summary>
        public string QualificationMethodDesc
        {
            get
            {
                switch (QualificationMethod)
                {
                    case "00":
                        return "资格预审";
                    case "01":
                        return "资格后审";
                    default:
                        return string.Empty;
                }
            }
        }
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// Uses the same five codes and the same fallback label as
        /// TenderProjectInfo.TenderMethodDesc, so a code added to one mapping is missing from the
        /// other until it is added there too.
        /// </summary>
        public string TenderMethodDesc
        {
            get 
            {
                switch (TenderMethod)
                {
                    case "00":
                        return "公开招标";
                    case "01":
                        return "邀请招标";
                    case "02":
                        return "竞争性谈判";
                    case "03":
                        return "询价";
                    case "04":
                        return "单一来源";
                    default:
                        return "未知";
                }
            }
        }
    }

    /// <summary>
    /// The time rules for one stage. Every value, times included, stays as the JSON string, and no
    /// parsing or ordering checks happen here.
    /// </summary>
    public class SelectStageTimeRuleInfoByStageIdVo
    {
        [JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get; set; }
        [JsonProperty("economicOpenBidStartTime")]
        public string EconomicOpenBidStartTime { get; set; }
        /// <summary>
        /// Kept as the raw code string. The class does not derive a bool from it.
        /// </summary>
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }
        [JsonProperty("technicalOpenBidStartTime")]
        public string TechnicalOpenBidStartTime { get; set; }
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }
        [JsonProperty("twoBidOpeningMethod")]
        public string TwoBidOpeningMethod { get; set; }
    }

    /// <summary>
    /// Bundle of code dictionaries, one per field. Each member holds a TypeGroup header and the
    /// TypeItem entries for that field.
    /// </summary>
    public class Types
    {
        [JsonProperty("projectIndustry")]
        public ProjectIndustry ProjectIndustry { get; set; }
        /// <summary>
        /// The property name starts with a lowercase letter, so code reads it as purchaseLevel even
        /// though its JSON key matches the other members' pattern.
        /// </summary>
        [JsonProperty("purchaseLevel")]
        public PurchaseLevel purchaseLevel { get; set; }
        [JsonProperty("phaseType")]
        public PhaseType PhaseType { get; set; }
        [JsonProperty("bidType")]
        public BidType BidType { get; set; }
        [JsonProperty("projectNature")]
        public ProjectNature ProjectNature { get; set; }
        [JsonProperty("purchaseType")]
        public PurchaseType PurchaseType { get; set; }
        [JsonProperty("purchaseClassification")]
        public PurchaseClassification PurchaseClassification { get; set; }
        [JsonProperty("projectClassification")]
        public ProjectClassification ProjectClassification { get; set; }
        /// <summary>
        /// 系统资源
        /// </summary>
        [JsonProperty("systemSource")]
        public SystemSource SystemSource { get; set; }
        /// <summary>
        /// 采购计划
        /// </summary>
        [JsonProperty("isProcurementPlan")]
        public string IsProcurementPlan { get; set; }
        /// <summary>
        /// 采购形式
        /// </summary>
        [JsonProperty("orgMethod")]
        public OrgMethod OrgMethod { get; set; }
        /// <summary>
        /// 采购内容大类
        /// </summary>
        [JsonProperty("purchaseContentClass")]
        public PurchaseContentClass PurchaseContentClass { get; set; }
        /// <summary>
        /// 最高限价币种
        /// </summary>
        [JsonProperty("currencies")]
        public Currencies Currencies { get; set; }
        /// <summary>
        /// Raw JSON "isConstructionProject" code, bound to this private property through
        /// JsonProperty and exposed only through the bool below.
        /// </summary>
        [JsonProperty("isConstructionProject")]
        private string IsConstructionProject { get; set; }
        /// <summary>
        /// True only when the code is exactly "01". Null, "00" or any other text give false.
        /// </summary>
        public bool IsExistConstructionProject
        {
            get { return IsConstructionProject == "01"; }
        }

        /// <summary>
        /// Raw JSON "isContract" code, kept private behind IsExistContract.
        /// </summary>
        [JsonProperty("isContract")]
        private string IsContract { get; set; }
        /// <summary>
        /// True only for an exact "01", so a missing or unknown code reads as false.
        /// </summary>
        public bool IsExistContract
        {
            get { return IsContract == "01"; }
        }
    }

    /// <summary>
    /// Dictionary for the projectIndustry field: a TypeGroup header and its TypeItem list. The
    /// dictionary classes below all share this same two-member shape.
    /// </summary>
    public class ProjectIndustry
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same header-plus-list shape, bound to the purchaseLevel key in Types.
    /// </summary>
    public class PurchaseLevel
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same header-plus-list shape, bound to the phaseType key in Types.
    /// </summary>
    public class PhaseType
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the bidType key in Types.
    /// </summary>
    public class BidType
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the projectNature key in Types.
    /// </summary>
    public class ProjectNature
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the purchaseType key in Types.
    /// </summary>
    public class PurchaseType
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the purchaseClassification key in Types.
    /// </summary>
    public class PurchaseClassification
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the systemSource key in Types.
    /// </summary>
    public class SystemSource
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the orgMethod key in Types.
    /// </summary>
    public class OrgMethod
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the purchaseContentClass key in Types.
    /// </summary>
    public class PurchaseContentClass
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same shape, bound to the currencies key in Types.
    /// </summary>
    public class Currencies
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Dictionary with the shared header-plus-list shape, holding the codes for TwoBidOpeningMethod
    /// in SelectStageTimeRuleInfoByStageIdVo.
    /// </summary>
    public class TwoBidOpeningMethod
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same header-plus-list shape as the other dictionaries.
    /// </summary>
    public class IsSubmitBidPrice
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same header-plus-list shape as the other dictionaries.
    /// </summary>
    public class OpeningMethod
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same header-plus-list shape as the other dictionaries.
    /// </summary>
    public class DecryptionMethod
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Same header-plus-list shape as the other dictionaries.
    /// </summary>
    public class ReceiveMethod
    {
        [JsonProperty("typeGroup")]
        public TypeGroup TypeGroup { get; set; }
        [JsonProperty("typeList")]
        public List<TypeItem> TypeList { get; set; }
    }

    /// <summary>
    /// Header of one code dictionary: its id, code and name as JSON strings.
    /// </summary>
    public class TypeGroup
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("typegroupcode")]
        public string Typegroupcode { get; set; }
        [JsonProperty("typegroupname")]
        public string Typegroupname { get; set; }
    }

    /// <summary>
    /// One entry of a code dictionary. Typecode is the value stored in the code fields above, and
    /// Typename is its text.
    /// </summary>
    public class TypeItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("typecode")]
        public string Typecode { get; set; }
        [JsonProperty("typename")]
        public string Typename { get; set; }
        /// <summary>
        /// Kept as text like the other identifiers.
        /// </summary>
        [JsonProperty("typepid")]
        public string Typepid { get; set; }
        [JsonProperty("typegroupid")]
        public string Typegroupid { get; set; }
        /// <summary>
        /// Kept as text, so any sort on it compares strings and places "10" before "9".
        /// </summary>
        [JsonProperty("typesort")]
        public string Typesort { get; set; }
        /// <summary>
        /// Nested entries under this item. Newtonsoft leaves this list null when the JSON has no
        /// "child" key.
        /// </summary>
        [JsonProperty("child")]
        public List<ProjectClassificationSub> Child { get; set; }
    }
}
