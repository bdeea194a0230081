/**
 * 描述：评分类时间信息
 * 
 * 基本格式为：
 * <timeModel>
 *     <baseScore>3</baseScore>
 *     <responseType>00</responseType>
 *     <mode>02</mode>
 *     <deliveryDate>2014-4-11</deliveryDate>
 *     <typeNoteFirst>交货期限</typeNoteFirst>
 *     <dayFirst>31</dayFirst> 
 *     <dealTypeFirst>01</dealTypeFirst>
 *     <dealScoreFirst>3</dealScoreFirst>
 *     <typeNoteSecond>交货期限</typeNoteSecond>
 *     <daySecond ></daySecond>
 *     <dealTypeSecond></dealTypeSecond>
 *     <dealScoreSecond></dealScoreSecond>
 *     <memo>备注。给定情形及对应的分数。</memo>
 * </timeModel>
 *  
 **/

namespace WELRITEC.EvaluationFactorsModels
{
    /// <summary>
    /// Every field is a plain string. Dates such as "2014-4-11" and day counts are never parsed
    /// here, so an empty element reads back as an empty string, not zero.
    /// </summary>
    [System.Xml.Serialization.XmlType("timeModel")]
    public class EvalTimeModel
    {
        /// <summary>
        /// 分数
        /// </summary>
        [System.Xml.Serialization.XmlElement("baseScore")]
        public string BaseScore { get; set; }

        /// <summary>
        /// 响应类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("responseType")]
        public string ResponseType { get; set; }

        /// <summary>
        /// 交货日类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// 交货日类型是否为"02"
        /// </summary>
        public bool IsMode2
        {
            // XmlSerializer skips get-only properties, so IsMode2 is never written to or read from
            // XML. It is always derived from Mode.
            get {

                // The comparison is exact and ordinal. "2", " 02" or a null Mode all give false.
                if(Mode=="02")
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 交货日
        /// </summary>
        [System.Xml.Serialization.XmlElement("deliveryDate")]
        public string DeliveryDate { get; set; }

        /// <summary>
        /// 前面条件项类型注记
        /// </summary>
        [System.Xml.Serialization.XmlElement("typeNoteFirst")]
        public string TypeNoteFirst { get; set; }

        /// <summary>
        /// 前面条件 天数
        /// </summary>
        [System.Xml.Serialization.XmlElement("dayFirst")]
        public string DayFirst { get; set; }

        /// <summary>
        /// 前面条件 类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("dealTypeFirst")]
        public string DealTypeFirst { get; set; }

        /// <summary>
        /// 前面条件 分数
        /// </summary>
        [System.Xml.Serialization.XmlElement("dealScoreFirst")]
        public string DealScoreFirst { get; set; }

        /// <summary>
        /// 后面条件项类型注记
        /// </summary>
        [System.Xml.Serialization.XmlElement("typeNoteSecond")]
        public string TypeNoteSecond { get; set; }

        /// <summary>
        /// 后面条件 天数
        /// </summary>
        [System.Xml.Serialization.XmlElement("daySecond")]
        public string DaySecond { get; set; }

        /// <summary>
        /// 后面条件 类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("dealTypeSecond")]
        public string DealTypeSecond { get; set; }

        /// <summary>
        /// 后面条件 分数
        /// </summary>
        [System.Xml.Serialization.XmlElement("dealScoreSecond")]
        public string DealScoreSecond { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlElement("memo")]
        public string Memo { get; set; }
    }
}
