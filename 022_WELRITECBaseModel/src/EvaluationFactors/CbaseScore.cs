/*
 * Shared base for deviation-based scoring types such as Cabsolute, ClineInsert and CpriceDeviateA.
 * It carries a deviation range, the scores for inside and outside that range, and an optional
 * nested list of deviation items. XML-mapped values live behind properties whose element names are
 * set explicitly. A separate group of public text fields is excluded from XML and exists only in
 * memory on the instance and its subclasses.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CbaseScore
    {
        /// <summary>
        /// These five public fields are marked XmlIgnore, so they never appear in serialized XML
        /// and are never filled when XML is read. Any value they hold must be assigned in code.
        /// </summary>
        [XmlIgnore]
        public String _minuend = "";

        [XmlIgnore]
        public String _subtrahend = "";

        [XmlIgnore]
        public String _divisor = "";

        [XmlIgnore]
        public String _priceScorePoint = "";

        //小数点位数
        [XmlIgnore]
        public String _deviateRatePoint = "";

        /// <summary>
        /// The range bounds are kept as strings. Comparing them to a rate requires parsing first,
        /// and an empty string, the default, does not parse as a number.
        /// </summary>
        private String _deviateRangeMin = "";
        [XmlElement(ElementName = "deviateRangeMin")]
        public String DeviateRangeMin
        {
            get { return _deviateRangeMin; }
            set { _deviateRangeMin = value; }
        }

        private String _deviateRangeMax = "";
        [XmlElement(ElementName = "deviateRangeMax")]
        public String DeviateRangeMax
        {
            get { return _deviateRangeMax; }
            set { _deviateRangeMax = value; }
        }

        private String _inDeviateRangeScore = "";
        [XmlElement(ElementName = "inDeviateRangeScore")]
        public String InDeviateRangeScore
        {
            get { return _inDeviateRangeScore; }
            set { _inDeviateRangeScore = value; }
        }

        private String _otherDeviateRangeBaseScore = "";
        [XmlElement(ElementName = "otherDeviateRangeBaseScore")]
        public String OtherDeviateRangeBaseScore
        {
            get { return _otherDeviateRangeBaseScore; }
            set { _otherDeviateRangeBaseScore = value; }
        }

        /// <summary>
        /// Null by default, so serialization leaves out the deviateItemList element until a list is
        /// assigned. Code reading it after construction must check for null.
        /// </summary>
        private CdeviateItemList _deviateItemList = null;
        [XmlElement(ElementName = "deviateItemList")]
        public CdeviateItemList CdeviateItemList
        {
            get { return _deviateItemList; }
            set { _deviateItemList = value; }
        }
    }
}
