/*
 * Defines the deviation-based scoring settings as XML: a deviation range, the score inside it,
 * base score B for the C/B*D rule outside it, and an optional list of deviation scoring items.
 * ClineInsert, Cabsolute and CpriceDeviateA derive from it without adding members, so all three
 * carry exactly the same data and differ only by type.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CbaseScore
    {
        /// <summary>
        /// 偏离范围-最小偏离度
        /// </summary>
        private string _deviateRangeMin = "";
        /// <summary>
        /// 偏离范围-最大偏离度
        /// </summary>
        private string _deviateRangeMax = "";
        /// <summary>
        /// 偏差度在范围内分值
        /// </summary>
        private string _inDeviateRangeScore = "";
        /// <summary>
        /// 超出范围按C/B*D计分-基准分值B
        /// </summary>
        private string _otherDeviateRangeBaseScore = "";
        /// <summary>
        /// 偏差计分条件
        /// </summary>
        private CdeviateItemList _deviateItemList = null;

        /// <summary>
        /// These public fields are serialized too, under their own names such as _minuend, and also
        /// start as "".
        /// </summary>
        public string _minuend = "";
        public string _subtrahend = "";
        public string _divisor = "";
        public string _priceScorePoint = "";

        /// <summary>
        /// 偏离范围-最小偏离度
        /// </summary>
        [XmlElement(ElementName = "deviateRangeMin")]
        public string DeviateRangeMin
        {
            get { return _deviateRangeMin; }
            set { _deviateRangeMin = value; }
        }

        /// <summary>
        /// 偏离范围-最大偏离度
        /// </summary>
        [XmlElement(ElementName = "deviateRangeMax")]
        public string DeviateRangeMax
        {
            get { return _deviateRangeMax; }
            set { _deviateRangeMax = value; }
        }

        /// <summary>
        /// 偏差度在范围内分值
        /// </summary>
        [XmlElement(ElementName = "inDeviateRangeScore")]
        public string InDeviateRangeScore
        {
            get { return _inDeviateRangeScore; }
            set { _inDeviateRangeScore = value; }
        }

        /// <summary>
        /// 超出范围按C/B*D计分-基准分值B
        /// </summary>
        [XmlElement(ElementName = "otherDeviateRangeBaseScore")]
        public string OtherDeviateRangeBaseScore
        {
            get { return _otherDeviateRangeBaseScore; }
            set { _otherDeviateRangeBaseScore = value; }
        }

        /// <summary>
        /// 偏差计分条件
        /// </summary>
        [XmlElement(ElementName = "deviateItemList")]
        public CdeviateItemList CdeviateItemList
        {
            get { return _deviateItemList; }
            set { _deviateItemList = value; }
        }
    }
  public class ClineInsert : CbaseScore
    {        
    }
    public class Cabsolute : CbaseScore
    {
    }
    public class CpriceDeviateA : CbaseScore
    {
    }
}
