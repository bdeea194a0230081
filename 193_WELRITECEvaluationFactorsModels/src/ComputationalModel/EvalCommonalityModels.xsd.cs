/*
 * Declares XML-serializable shapes for two scoring models: a section model that carries a unit and
 * its list of interval conditions, and a free-format item with id, score, description and remarks.
 * XmlSerializer fills their string and list properties, and the factor type embeds them under its
 * section and customModelList elements.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using Comm.Library.XML;
using WELRITEC.EvaluationFactorsModels.Common; 

namespace WELRITEC.EvaluationFactorsModels.ComputationalModel
{
    /// <summary>
    /// 区间评分模型指标自定义类
    /// </summary>
    [XmlType("section")]
    public class EvalSection
    {
        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement("unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 区间选值条件集合
        /// </summary>
        [XmlElement("conditionList")]
        public List<IntervalCondition> IntervalConditions { get; set; }

    }

    /// <summary>
    /// One entry of a factor's customModelList. Score is kept as text, so any numeric use must
    /// parse it first.
    /// </summary>
    [XmlType("customModelItem")]
    public class CustomModel
    {
        /// <summary>
        /// 指标Id
        /// </summary>
        [XmlElement("id")]
        public string Id { get; set; }
        /// <summary>
        /// 得分
        /// </summary>
        [XmlElement("score")]
        public string Score { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [XmlElement("description")]
        public string Description { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remarks")]
        public string Remarks { get; set; }
    }
}
