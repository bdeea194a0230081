/*
 * Staged-deviation settings: an absolute-value ordering code, four public formula-part fields that
 * XmlSerializer writes under their field names, and a fallback score.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 分段偏离体系
    /// </summary>
    public class CstageDeviate
    {
        /// <summary>
        /// The codes are single digits 0, 1 and 2, not the two-digit form used elsewhere. The
        /// setter stores any text.
        /// </summary>
        private string _absoluteType = "";
        /// <summary>
        /// 绝对值类型
        /// 当为0时，意味着绝对值不模糊，不需要降序或者升序
        /// 当为1时，意味着绝对值模糊，需要降序
        /// 当为2时，意味着绝对值模糊，需要升序
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "absoluteType")]
        public string AbsoluteType
        {
            get { return _absoluteType; }
            set { _absoluteType = value; }
        }


        public string _minuend = "";
        public string _subtrahend = "";
        public string _divisor = "";
        public string _priceScorePoint = "";

        private string _defaultScore = "";
        /// <summary>
        /// 默认值，当不是以上任何条件，或当符合条件的的价格个数为0时的默认分值
        /// 例如5
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }

    }
}
