/*
 * Other rules for a specimen range: a price ceiling, a code choosing how quotes score against it,
 * an optional ceiling-percentage block and a fallback score. Strings default to "" and the nested
 * block defaults to null, so XmlSerializer omits that block when it is unset.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class Cother
    {
        private string _priceCeiling = "";
        /// <summary>
        /// 价格上限
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceCeiling")]
        public string PriceCeiling
        {
            get { return _priceCeiling; }
            set { _priceCeiling = value; }
        }

        /// <summary>
        /// Only 0 and 1 are documented. The setter stores any text, so other values pass through
        /// unchanged.
        /// </summary>
        private string _priceCeilingType = "";
        /// <summary>
        /// 类型
        /// 0代表距离价格上限最近的报价分值最低
        /// 1代表只要报价比价格上限低，分值就为满分值
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceCeilingType")]
        public string PriceCeilingType
        {
            get { return _priceCeilingType; }
            set { _priceCeilingType = value; }
        }

        private CpriceCeilingPercent _priceCeilingPercent = null;
        /// <summary>
        /// 价格上限幅度
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceCeilingPercent")]
        public CpriceCeilingPercent PriceCeilingPercent
        {
            get { return _priceCeilingPercent; }
            set { _priceCeilingPercent = value; }
        }

        private string _defaultScore = "";
        /// <summary>
        /// 默认值，当不是以上任何条件，或当符合条件的的价格个数为0时的默认分值
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }


    }
}
