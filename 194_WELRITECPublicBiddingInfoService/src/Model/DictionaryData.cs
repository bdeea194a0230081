using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 数据字典
    /// </summary>
    [Serializable]
    [XmlType("dictionaryData")]
    public class DictionaryData
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        [XmlElement("code")]
        [JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        [XmlElement("name")]
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// 父级ID
        /// </summary>
        [XmlElement("parentId")]
        [JsonProperty("parentId")]
        public string ParentId { get; set; }
        /// <summary>
        /// 是否叶子节点
        /// </summary>
        [XmlElement("isLeaf")]
        [JsonProperty("isLeaf")]
        public string IsLeaf { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        [XmlElement("sort")]
        [JsonProperty("sort")]
        public string Sort { get; set; }
        /// <summary>
        /// 树结构层次
        /// </summary>
        [XmlElement("level")]
        [JsonProperty("level")]
        public string Level { get; set; }
        /// <summary>
        /// 是否有子节点
        /// </summary>
        [XmlElement("childCount")]
        [JsonProperty("childCount")]
        public string ChildCount { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        [XmlElement("groupTypeName")]
        [JsonProperty("groupTypeName")]
        public string GroupTypeName { get; set; }

    }
}
