using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 基准价
    /// </summary>
    public class CBasicPrice 
    {
        /// <summary>
        /// 基准价来源
        /// </summary>
        [XmlIgnore]
        public string _basePricePoint = "";
    }
}
