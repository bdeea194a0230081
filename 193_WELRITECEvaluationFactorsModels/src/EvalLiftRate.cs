/**
 * 描述：评分类商务价格信息
 * 
 * 基本格式为：
 * <liftRate>
 *     <score>1</score>
 *     <responseType>00</responseType>
 *     <typeNote>测压</typeNote>
 *     <ranking>衬垫</ranking>
 *     <dealType>01</dealType>
 *     <dealScore>5</dealScore>
 *     <memo>备注</memo>
 * </liftRate>
 * 
 **/

namespace WELRITEC.EvaluationFactorsModels
{
    /// <summary>
    /// The XmlType name is what XmlSerializer matches when reading and writing this type. Renaming
    /// it stops existing liftRate XML from round-tripping. All members are strings, so values such
    /// as "00" or "5" are stored exactly as written.
    /// </summary>
    [System.Xml.Serialization.XmlType("liftRate")]
    public class EvalLiftRate
    {

        /// <summary>
        /// 条件类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("score")]
        public string Score { get; set; }

        /// <summary>
        /// 响应类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("responseType")]
        public string ResponseType { get; set; }

        /// <summary>
        /// 条件类型注记
        /// </summary>
        [System.Xml.Serialization.XmlElement("typeNote")]
        public string TypeNote { get; set; }
        /// <summary>
        /// 排名条件
        /// </summary>
        [System.Xml.Serialization.XmlElement("ranking")]
        public string Ranking { get; set; }

        /// <summary>
        /// 成交类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("dealType")]
        public string DealType { get; set; }

        /// <summary>
        /// 成交条件
        /// </summary>
        [System.Xml.Serialization.XmlElement("dealScore")]
        public string DealScore { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlElement("memo")]
        public string Memo { get; set; }

        /// <summary>
        /// 计量单位
        /// </summary>
        [System.Xml.Serialization.XmlElement("unit")]
        public string Unit { get; set; }
    }
}
