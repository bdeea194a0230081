/*
 * Cost-performance scoring settings. Only ScoreBase goes into XML, while the remaining public text
 * fields are held in memory only.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CcostPerformance
    {

        private String _scoreBase = "";
        [XmlElement(ElementName = "scoreBase")]
        public String ScoreBase
        {
            get { return _scoreBase; }
            set { _scoreBase = value; }
        }

        /// <summary>
        /// XmlIgnore keeps these fields out of serialized output and out of deserialization. They
        /// start empty and change only when code assigns them.
        /// </summary>
        [XmlIgnore]
        public String _minuend = "";

        [XmlIgnore]
        public String _subtrahend = "";

        [XmlIgnore]
        public String _divisor = "";

        [XmlIgnore]
        public String _priceScorePoint = "";

        [XmlIgnore]
        public String _deviateRatePoint = "";

    }
}
