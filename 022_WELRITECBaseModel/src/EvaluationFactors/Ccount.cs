/*
 * Combines a condition list with a default score as XML. The conditionList element nests a
 * CconditionList, which starts null and is omitted until set, while defaultScore starts as "" and
 * is always written.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class Ccount
    {
        /// <summary>
        /// 筛选条件累加条件
        /// </summary>
        private CconditionList _conditionList = null;
        /// <summary>
        /// 缺省分值
        /// </summary>
        private string _defaultScore = "";

        /// <summary>
        /// 筛选条件累加条件
        /// </summary>
        [XmlElement(ElementName = "conditionList")]
        public CconditionList ConditionList
        {
            get { return _conditionList; }
            set { _conditionList = value; }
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
