using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 招标项目（项目列表中的一项；TenderProjectPacks 在此基础上加分标与时间安排）
    /// </summary>
    [XmlType("tenderProject")]
    public class TenderProject
    {
        /// <summary>
        /// 是（分标、已投标等状态码 01）
        /// </summary>
        public const string HASPACK = "01";

        /// <summary>
        /// 否（分标、未投标等状态码 00）
        /// </summary>
        public const string HASNOPACK = "00";

        public TenderProject()
        {
        }

        /// <summary>
        /// 取项目（或项目包组）的项目信息，各项照抄
        /// </summary>
        public TenderProject(TenderProject source)
        {
            foreach (System.Reflection.PropertyInfo property in typeof(TenderProject).GetProperties())
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(source, null), null);
        }

        /// <summary>
        /// 招标项目ID
        /// </summary>
        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 招标项目编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 招标项目编码尾数
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("projectName")]
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 招标方式（首页显示用）
        /// </summary>
        [XmlElement("tenderMethodHD")]
        [JsonProperty("tenderMethodHD")]
        public string TenderMethodHD { get; set; }

        /// <summary>
        /// 招标类型
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// 采购品目
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames { get; set; }

        /// <summary>
        /// 行业
        /// </summary>
        [XmlElement("industryName")]
        [JsonProperty("industryName")]
        public string IndustryName { get; set; }

        /// <summary>
        /// 项目所在地区
        /// </summary>
        [XmlElement("projectAreaName")]
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { get; set; }

        /// <summary>
        /// 招标人ID
        /// </summary>
        [XmlElement("buyersId")]
        [JsonProperty("buyersId")]
        public string Buyersid { get; set; }

        /// <summary>
        /// 招标人
        /// </summary>
        [XmlElement("buyersName")]
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }

        /// <summary>
        /// 代理机构ID
        /// </summary>
        [XmlElement("agenciesId")]
        [JsonProperty("agenciesId")]
        public string AgenciesId { get; set; }

        /// <summary>
        /// 代理机构
        /// </summary>
        [XmlElement("agenciesName")]
        [JsonProperty("agenciesName")]
        public string AgenciesName { get; set; }

        /// <summary>
        /// 代理机构（文书中的名称）
        /// </summary>
        [XmlElement("agentName")]
        [JsonProperty("agentName")]
        public string AgentName { get; set; }

        /// <summary>
        /// 是否分标 00：不分标 01：分标
        /// </summary>
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }

        /// <summary>
        /// 资格审查方式（阶段类型）
        /// </summary>
        [XmlElement("qualificationMethod")]
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 创建方式 02：导入
        /// </summary>
        [XmlElement("createMethod")]
        [JsonProperty("createMethod")]
        public string CreateMethod { get; set; }

        /// <summary>
        /// 最近打开时间
        /// </summary>
        [XmlElement("lastTime")]
        [JsonProperty("lastTime")]
        public string LastTime { get; set; }

        /// <summary>
        /// 阶段ID
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 预登记阶段ID
        /// </summary>
        [XmlElement("preStageId")]
        [JsonProperty("preStageId")]
        public string PreStageId { get; set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }

        /// <summary>
        /// 平台编码
        /// </summary>
        [XmlElement("platCode")]
        [JsonProperty("platCode")]
        public string PlatCode { get; set; }

        /// <summary>
        /// 当前进度
        /// </summary>
        [XmlElement("currentProcess")]
        [JsonProperty("currentProcess")]
        public string CurrentProcess { get; set; }

        /// <summary>
        /// 是否包含不公开投标
        /// </summary>
        [XmlElement("isIncludeNotPublicBid")]
        [JsonProperty("isIncludeNotPublicBid")]
        public string IsIncludeNotPublicBid { get; set; }

        /// <summary>
        /// 是否放弃投标
        /// </summary>
        [XmlElement("isGiveUpBid")]
        [JsonProperty("isGiveUpBid")]
        public string IsGiveUpBid { get; set; }

        /// <summary>
        /// 二阶段是否已开始 01：是
        /// </summary>
        [XmlElement("isStartTwoStage")]
        [JsonProperty("isStartTwoStage")]
        public string IsStartTwoStage { get; set; }

        /// <summary>
        /// 是否无CA投标
        /// </summary>
        [XmlElement("iSNoCaTender")]
        [JsonProperty("iSNoCaTender")]
        public string ISNoCaTender { get; set; }

        /// <summary>
        /// 招标文件变更时间
        /// </summary>
        [XmlElement("biddingFileChangedTime")]
        [JsonProperty("biddingFileChangedTime")]
        public string BiddingFileChangedTime { get; set; }

        /// <summary>
        /// 预登记文件变更时间
        /// </summary>
        [XmlElement("preBiddingFileChangedTime")]
        [JsonProperty("preBiddingFileChangedTime")]
        public string PreBiddingFileChangedTime { get; set; }

        /// <summary>
        /// 是否分标
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool HasPack { get { return IsPack == HASPACK; } }

        /// <summary>
        /// 是否有项目ID（导入的项目没有）
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool HasTenderId { get { return !string.IsNullOrEmpty(TenderId); } }

        /// <summary>
        /// 是否有项目编码尾数
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool HasTenderNoNumber { get { return !string.IsNullOrEmpty(TenderNoNumber); } }

        /// <summary>
        /// 项目ID，没有时（导入的项目）为项目编码尾数（导入时建的目录名），再没有时为项目编号：本地项目目录名
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string TenderIdOrNo { get { return HasTenderId ? TenderId : HasTenderNoNumber ? TenderNoNumber : TenderNo; } }

        /// <summary>
        /// 是否为导入创建的项目
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsImportCreate { get { return CreateMethod == "02"; } }

        /// <summary>
        /// [项目编号]项目名称
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string TenderNameAndNoStr
        {
            get { return string.IsNullOrEmpty(TenderNo) ? TenderName : string.Format("[{0}]{1}", TenderNo, TenderName); }
        }

        /// <summary>
        /// 招标方式名称
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string TenderMethodStr { get { return WELRITEC.BaseLibrary.Controller.TenderMethodInfoController.Instance.GetTenderMethodStr(TenderMethod); } }
    }
}
