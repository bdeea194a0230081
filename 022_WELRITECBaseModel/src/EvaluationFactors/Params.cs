/*
 * Holds five rate values read from and written to XML as plain strings. They are auto-properties
 * with no initializer, so each starts null and is left out of serialized output until set.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// XmlType gives this class the XML type name params.
    /// </summary>
    [XmlType("params")]
    public class Params
    {
        /// <summary>
        /// 偏离项管控线
        /// </summary>
        [XmlElement("controlLineRate")]
        public String ControlLineRate { get; set; }

        /// <summary>
        /// 价格不平衡否决投标的比率
        /// </summary>
        [XmlElement("imbalancePriceVetoBidRate")]
        public String UnBalancePriceVetoBidRate { get; set; }

        /// <summary>
        /// 低于成本价否决投标的比率
        /// </summary>
        [XmlElement("belowCostVetoBidRate")]
        public String BelowCostVetoBidRate { get; set; }

        /// <summary>
        /// 重大偏离浮动比率
        /// </summary>
        [XmlElement("highDeviatePercentValue")]
        public String HighDeviatePercentValue { get; set; }

        /// <summary>
        /// 一般偏离浮动比率
        /// </summary>
        [XmlElement("lowDeviatePercentValue")]
        public String LowDeviatePercentValue { get; set; }
    }
}
