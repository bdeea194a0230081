/*
 * One interval row read from a conditionItem element: the lower and upper bounds, a MinInclude and
 * a MaxInclude text beside each bound, and the score for the interval. All five values are strings
 * with no defaults, so missing elements stay null.
 */
namespace WELRITEC.EvaluationFactorsModels
{
    [System.Xml.Serialization.XmlType("conditionItem")]
    public class IntervalCondition
    {
        [System.Xml.Serialization.XmlElement("minRate")]
        public string MinRate
        {
            get;set;
        }

        [System.Xml.Serialization.XmlElement("minInclude")]
        public string MinInclude
        {
            get;set;
        }

        [System.Xml.Serialization.XmlElement("maxRate")]
        public string MaxRate
        {
            get;set;
        }

        [System.Xml.Serialization.XmlElement("maxInclude")]
        public string MaxInclude
        {
            get;set;
        }

        [System.Xml.Serialization.XmlElement("score")]
        public string Score
        {
            get;set;
        }
    }
}
