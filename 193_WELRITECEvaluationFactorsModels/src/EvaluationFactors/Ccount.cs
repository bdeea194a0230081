/*
 * Count-based rules: an optional condition list and a fallback score, both stored as given without
 * checks.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 数量
    /// </summary>
    public class Ccount
    {
        /// <summary>
        /// Null until it is assigned or read from XML. While it is null, only DefaultScore carries
        /// a rule.
        /// </summary>
        private CconditionList _conditionList = null;
        /// <summary>
        /// 集合
        /// </summary>        
        [System.Xml.Serialization.XmlElement(ElementName = "conditionList")]
        public CconditionList ConditionList
        {
            get { return _conditionList; }
            set { _conditionList = value; }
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
