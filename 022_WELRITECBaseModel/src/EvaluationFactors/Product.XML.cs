using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// Property names differ from the XML: Name maps to productName, Code to productCode and Unit
    /// to productUnit. Only the element names bind the XML.
    /// </summary>
    [XmlType("product")]
    public class Product
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        [XmlElement("productName")]
        public string Name { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        [XmlElement("productCode")]
        public string Code{ get; set; }

        /// <summary>
        /// 产品数量
        /// </summary>
        [XmlElement("baseCount")]
        public string BaseCount { get; set; }

        /// <summary>
        /// 产品单位
        /// </summary>
        [XmlElement("productUnit")]
        public string Unit { get; set; }
    }
}
