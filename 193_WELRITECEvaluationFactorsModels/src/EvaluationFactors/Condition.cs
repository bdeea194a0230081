// 描述：用来计算评标因素的价格评分值的Model

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// One scoring band read from a condition element. The XML element value maps to
    /// ConditionValue. Because that text may hold a floating form instead of a plain number,
    /// readers must check its form before converting it; the rate bounds are also plain text.
    /// </summary>
    [System.Xml.Serialization.XmlType("condition")]
    public class Condition
    {
        /// <summary>
        /// 条件最小值，比如条件2：40%＜X≤52%
        /// 这里的40%就是MinRate
        /// </summary>
        [System.Xml.Serialization.XmlElement("minRate")]
        public string MinRate { get; set; }

        /// <summary>
        /// 条件最大值，比如条件2：40%＜X≤52%
        /// 这里的52%就是MaxEqRate
        /// </summary>
        [System.Xml.Serialization.XmlElement("maxEqRate")]
        public string MaxEqRate { get; set; }

        /// <summary>
        /// 条件分值
        /// 它的值可以是2种意义，一种是固定分值如100，一种是动态的分值，这种分值一般格式为 “上浮: 40”
        /// </summary>
        [System.Xml.Serialization.XmlElement("value")]
        public string ConditionValue { get; set; }
    }
}
