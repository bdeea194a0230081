/*
 * Dispersion rule for a specimen range. It holds a bidder count and two percentages measured
 * against the second-lowest quote, one for quotes at or above it and one for quotes below it. It
 * also holds a score. All values are strings defaulting to "".
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class Cdispersion
    {
        private string _supplierNum = "";
        /// <summary>
        /// 投标人数量
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "supplierNum")]
        public string SupplierNum
        {
            get { return _supplierNum; }
            set { _supplierNum = value; }
        }

        private string _higherSecondPercent = "";
        /// <summary>
        /// 例如： ≥报价次低价 幅度小于10%
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "higherSecondPercent")]
        public string HigherSecondPercent
        {
            get { return _higherSecondPercent; }
            set { _higherSecondPercent = value; }
        }

        private string _lessThanSecondPercent = "";
        /// <summary>
        /// 例如：＜报价次低价 幅度小于10%
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "lessThanSecondPercent")]
        public string LessThanSecondPercent
        {
            get { return _lessThanSecondPercent; }
            set { _lessThanSecondPercent = value; }
        }

        /// <summary>
        /// The score text may be a number or the full name of a calculation method, so it cannot be
        /// assumed to parse as a number.
        /// </summary>
        private string _score = "";
        /// <summary>
        /// 分数，
        /// 分数值为固定分数或基础分数或计算指定方法的全称
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "score")]
        public string Score
        {
            get { return _score; }
            set { _score = value; }
        }
    }
}
