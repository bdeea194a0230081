// 描述：与响应项有关的因素Model

namespace WELRITEC.EvaluationFactorsModels
{
    /// <summary>
    /// Response-item record serialized under the type name RespItem. EvalFactorId, FileId, FileName
    /// and OriginalFileId are written as XML attributes, and the rest as child elements. The two
    /// bools serialize as true or false and read as false when absent. IsSelected carries
    /// XmlIgnore, so it exists only in memory. Element names are case-sensitive, and
    /// IsUserBindInFactor keeps its capitalized element name.
    /// </summary>
    [System.Xml.Serialization.XmlType("RespItem")]
    public class RespItemInfo
    {                
        /// <summary>
        /// 响应项Id--时间戳
        /// </summary>
        [System.Xml.Serialization.XmlElement("id")]
        public string Id { get; set; }

        /// <summary>
        /// 与评分因素相关的Id
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("evalFactorId")]
        public string EvalFactorId { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        [System.Xml.Serialization.XmlElement("pageNumber")]
        public string PageNumber { get; set; }

        /// <summary>
        /// 书签
        /// </summary>
        [System.Xml.Serialization.XmlElement("bookmark")]
        public string BookMark { get; set; }

        /// <summary>
        /// 得分条件
        /// </summary>
        [System.Xml.Serialization.XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// Returns Name unchanged, so any change to Name shows here at once. As a get-only property
        /// it is skipped by XmlSerializer and never appears in the XML.
        /// </summary>
        public string NameWithScore
        {
            get{ return Name; }
        }

        /// <summary>
        /// 更新接收的响应项文件的Id
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("fileId")]
        public string FileId { get; set; }

        /// <summary>
        /// 响应文件名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// 是否被选中
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string IsSelected { get; set; }

        /// <summary>
        /// 原始响应文件的ID
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("originalFileId")]
        public string OriginalFileId { get; set; }

        /// <summary>
        /// 用于标识该响应项是否为编辑器分配的响应项
        /// </summary>
        [System.Xml.Serialization.XmlElement("isNewRespItemInEditor")]
        public bool IsNewRespItemInEditor { get; set; }

        /// <summary>
        /// 该响应项是否由用户绑定到评分因素
        /// </summary>
        [System.Xml.Serialization.XmlElement("IsUserBindInFactor")]
        public bool IsUserBindInFactor { get; set; }

        /// <summary>
        /// 对于分段形式的智能表格，该项用于标识该响应项对应的分段
        /// </summary>
        [System.Xml.Serialization.XmlElement("bandChannel")]
        public string BandChannel { get; set; }

        /// <summary>
        /// 原始响应文件的页码
        /// </summary>
        [System.Xml.Serialization.XmlElement("originalPageNum")]
        public string OriginalPageNum { get; set; }

        /// <summary>
        /// 响应项所在xml文件的名称
        /// </summary>
        public const string RespItemXmlFileName="RespItem.xml";

        /// <summary>
        /// 响应项所在xml文件的根元素的名称
        /// </summary>
        public const string RespItemXmlFileRootName = "respItems";
    }
}
