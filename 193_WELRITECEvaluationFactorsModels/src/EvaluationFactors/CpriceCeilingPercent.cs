/*
 * Ceiling-percentage settings used by Cother: two bidder counts and the percentage below the
 * ceiling, all strings defaulting to "" with no conversion here.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 价格上限幅度
    /// </summary>
    public class CpriceCeilingPercent
    {
        private string _priceCeilingSupplierNum = "";
        /// <summary>
        /// 投标人个数
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceCeilingSupplierNum")]
        public string PriceCeilingSupplierNum
        {
            get { return _priceCeilingSupplierNum; }
            set { _priceCeilingSupplierNum = value; }
        }


        /// <summary>
        /// Worked example: with a ceiling of 1,000,000 and 90%, the threshold is 1,000,000 × 90% =
        /// 900,000. A quote of 880,000 meets the condition, and 920,000 does not.
        /// </summary>
        private string _priceCeilingLowPercent = "";
        /// <summary>
        /// 低于价格上限的比例%
        /// 例如：报价＜价格上限*90%  90%就是价格上限幅度
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceCeilingLowPercent")]
        public string PriceCeilingLowPercent
        {
            get { return _priceCeilingLowPercent; }
            set { _priceCeilingLowPercent = value; }
        }

        private string _effectiveSupplierNum = "";
        /// <summary>
        /// 有效投标商家数目
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "effectiveSupplierNum")]
        public string EffectiveSupplierNum
        {
            get { return _effectiveSupplierNum; }
            set { _effectiveSupplierNum = value; }
        }
    }
}
