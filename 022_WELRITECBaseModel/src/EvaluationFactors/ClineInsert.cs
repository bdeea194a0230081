/*
 * Extends CbaseScore with four XML-mapped text settings. The range type and minimum-score handling
 * are kept alongside the inherited deviation range and scores.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class ClineInsert : CbaseScore
    {
        /// <summary>
        /// Each setting is stored in a public field marked XmlIgnore and exposed through a property
        /// carrying the XmlElement name. XML therefore sees each value only once, through the
        /// property. These fields have no initializer, so they start null and their elements are
        /// omitted from output until assigned.
        /// </summary>
        [XmlIgnore]
        public String _defaultRangeType;

        [XmlElement(ElementName = "defaultRangeType")]
        public string DefaultRangeType
        {
            get { return _defaultRangeType; }
            set { _defaultRangeType = value; }
        }

        [XmlIgnore]
        public String _reduceMinScoreType;

        [XmlElement(ElementName = "reduceMinScoreType")]
        public string ReduceMinScoreType
        {
            get { return _reduceMinScoreType; }
            set { _reduceMinScoreType = value; }
        }

        [XmlIgnore]
        public String _minScore;

        [XmlElement(ElementName = "minScore")]
        public string MinScore
        {
            get { return _minScore; }
            set { _minScore = value; }
        }

        [XmlIgnore]
        public String _maxReduceScore;

        [XmlElement(ElementName = "maxReduceScore")]
        public string MaxReduceScore
        {
            get { return _maxReduceScore; }
            set { _maxReduceScore = value; }
        }
    }
}
