/*
 * Holds the standard-index price ceiling settings as XML. PriceCeiling and PriceCeilingType are
 * strings, and DefaultScore carries the fallback score. The percentage variant nests a
 * CpriceCeilingPercent element, which starts null and is left out of the XML until set.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class Cother
    {
        /// <summary>
        /// 标准指数-不低于过去几个月价格
        /// </summary>
        private string _priceCeiling = "";
        /// <summary>
        /// 标准指数-不低于过去几个月价格-两种类型
        /// </summary>
        private string _priceCeilingType = "";
        /// <summary>
        /// 标准指数-百分比类型
        /// </summary>
        private CpriceCeilingPercent _priceCeilingPercent = null;
        /// <summary>
        /// 缺省分值
        /// </summary>
        private string _defaultScore = "";

        /// <summary>
        /// 标准指数-不低于过去几个月价格
        /// </summary>
        [XmlElement(ElementName = "priceCeiling")]
        public string PriceCeiling
        {
            get { return _priceCeiling; }
            set { _priceCeiling = value; }
        }

        /// <summary>
        /// 标准指数-不低于过去几个月价格-两种类型
        /// </summary>
        [XmlElement(ElementName = "priceCeilingType")]
        public string PriceCeilingType
        {
            get { return _priceCeilingType; }
            set { _priceCeilingType = value; }
        }

        /// <summary>
        /// 标准指数-百分比类型
        /// </summary>
        [XmlElement(ElementName = "priceCeilingPercent")]
        public CpriceCeilingPercent PriceCeilingPercent
        {
            get { return _priceCeilingPercent; }
            set { _priceCeilingPercent = value; }
        }

        /// <summary>
        /// 缺省分值
        /// </summary>
        [XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }
    }
}
