/*
 * Deviation-range scoring settings shared by Cabsolute, ClineInsert and CpriceDeviateA, which add
 * nothing of their own. The class holds a min/max deviation range, the scores inside and outside
 * that range, four formula-part fields and an optional list of finer deviation items.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CbaseScore
    {
        private string _deviateRangeMin = "";
        /// <summary>
        /// 偏离范围 最小
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "deviateRangeMin")]
        public string DeviateRangeMin
        {
            get { return _deviateRangeMin; }
            set { _deviateRangeMin = value; }
        }
        private string _deviateRangeMax = "";
        /// <summary>
        /// 偏离范围 最大
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "deviateRangeMax")]
        public string DeviateRangeMax
        {
            get { return _deviateRangeMax; }
            set { _deviateRangeMax = value; }
        }

        private string _inDeviateRangeScore = "";
        /// <summary>
        /// 偏离范围内的分数
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "inDeviateRangeScore")]
        public string InDeviateRangeScore
        {
            get { return _inDeviateRangeScore; }
            set { _inDeviateRangeScore = value; }
        }

        private string _otherDeviateRangeBaseScore = "";
        /// <summary>
        /// 偏离范围外的分数
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "otherDeviateRangeBaseScore")]
        public string OtherDeviateRangeBaseScore
        {
            get { return _otherDeviateRangeBaseScore; }
            set { _otherDeviateRangeBaseScore = value; }
        }

        /// <summary>
        /// These public fields carry no XML attributes. XmlSerializer still reads and writes public
        /// fields, so they appear as elements named _minuend, _subtrahend, _divisor and
        /// _priceScorePoint.
        /// </summary>
        public string _minuend = "";
        public string _subtrahend = "";
        public string _divisor = "";
        public string _priceScorePoint = "";

        /// <summary>
        /// The element name is deviateItemList, while the property has the same name as its type,
        /// CdeviateItemList.
        /// </summary>
        private CdeviateItemList _deviateItemList = null;
        /// <summary>
        /// 评价项集合，当模型没有设定时，该项配置为null
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "deviateItemList")]
        public CdeviateItemList CdeviateItemList
        {
            get { return _deviateItemList; }
            set { _deviateItemList = value; }
        }
    }
}
