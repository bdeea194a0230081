/*
 * Describes one sub-project with the same names in XML and JSON, and keeps its budget, category
 * IDs and category names as unparsed strings. Order and IsSelect carry no mapping attributes, so
 * both serializers use their property names, and they start at 0 and false.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 子项目信息
    /// </summary>
    public class TenderPack
    {
        /// <summary>
        /// 子项目id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 父级ID，ID
        /// </summary>
        [XmlElement("parentId")]
        [JsonProperty("parentId")]
        public string ParentId { get; set; }
        /// <summary>
        /// 包编号
        /// </summary>
        [XmlElement("packCode")]
        [JsonProperty("packCode")]
        public string PackCode { get; set; }
        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 项目流程环节开发类型
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }
        /// <summary>
        /// 环节id
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 采购类目ID
        /// </summary>
        [XmlElement("purcategoryIds")]
        [JsonProperty("purcategoryIds")]
        public string PurcategoryIds { get; set; }
        /// <summary>
        /// 采购类目名称
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames { get; set; }
        /// <summary>
        /// 预算资金
        /// </summary>
        [XmlElement("budgetMoney")]
        [JsonProperty("budgetMoney")]
        public string BudgetMoney { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>序号</summary>
        public int  Order{get;set;}

        /// <summary>
        /// Backing field for IsSelect. Being private, it is never serialized on its own, and it
        /// starts as false.
        /// </summary>
        bool isSelect;
        /// <summary>
        /// Plain get and set over isSelect with no checks, so any caller can change it. Because it
        /// is public, it appears as IsSelect in both XML and JSON output.
        /// </summary>
        public bool IsSelect { get { return isSelect; } set { isSelect = value; } }
    }
}
