using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 供应商自评分选项
    /// </summary>
    [XmlType("SelfEvaluateItem")]
    public class SelfEvaluateItem
    {
        /// <summary>
        /// 评分规则ID
        /// </summary>
        [XmlElement("evalFactorId")]
        public string EvalFactorId { get; set; }

        /// <summary>
        /// 供应商自评分Value
        /// </summary>
        [XmlElement("Value")]
        public CData SelfEvaluateValue { get; set; }
    }
}
