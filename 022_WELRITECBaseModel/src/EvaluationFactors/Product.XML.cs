using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// The same product record as in AppraisalResults.cs (productName, productUnit, baseCount),
    /// read under the names Name and Unit by the qualification screens; Code maps to productCode.
    /// Name and Unit are the same values as ProductName and ProductUnit, so only those two reach
    /// the XML.
    /// </summary>
    public partial class Product
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        [XmlIgnore]
        public string Name { get { return ProductName; } set { ProductName = value; } }

        /// <summary>
        /// 产品编码
        /// </summary>
        [XmlElement("productCode")]
        public string Code{ get; set; }

        /// <summary>
        /// 产品单位
        /// </summary>
        [XmlIgnore]
        public string Unit { get { return ProductUnit; } set { ProductUnit = value; } }
    }
}
