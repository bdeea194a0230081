/*
 * Holds rate and threshold parameters as XML string elements. The C# name
 * UnBalancePriceVetoBidRate maps to the element imbalancePriceVetoBidRate, so code and XML use
 * different spellings for it. All five are auto-properties that start null and are omitted from
 * output until set.
 */
using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    [XmlType("params")]
    public class Params
    {
        /// <summary>
        /// 不足最高家选择“平均价格”方式-按给定的浮动价
        /// </summary>
        [XmlElement("controlLineRate")]
        public string ControlLineRate { get; set; }

        /// <summary>
        /// 价格严重不平衡否决投标-单价
        /// </summary>
        [XmlElement("imbalancePriceVetoBidRate")]
        public string UnBalancePriceVetoBidRate { get; set; }

        /// <summary>
        /// 低于成本否决投标
        /// </summary>
        [XmlElement("belowCostVetoBidRate")]
        public string BelowCostVetoBidRate { get; set; }

        /// <summary>
        /// 高偏离阀值
        /// </summary>
        [XmlElement("highDeviatePercentValue")]
        public string HighDeviatePercentValue { get; set; }

        /// <summary>
        /// 低偏离阀值
        /// </summary>
        [XmlElement("lowDeviatePercentValue")]
        public string LowDeviatePercentValue { get; set; }
    }
}
