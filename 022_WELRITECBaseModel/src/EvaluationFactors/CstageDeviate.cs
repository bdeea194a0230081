/*
 * Stage-deviation settings with two XML-mapped values, absoluteType and defaultScore, plus public
 * text fields that hold extra values in memory.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CstageDeviate
    {
        private String _absoluteType = "";
        [XmlElement(ElementName = "absoluteType")]
        public String AbsoluteType
        {
            get { return _absoluteType; }
            set { _absoluteType = value; }
        }

        private String _defaultScore = "";
        [XmlElement(ElementName = "defaultScore")]
        public String DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }

        /// <summary>
        /// The first four fields are marked XmlIgnore, so they are neither written to XML nor
        /// filled when XML is read. They keep their empty default until code assigns them.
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
        public String _deviateRatePoint = "";
    }
}
