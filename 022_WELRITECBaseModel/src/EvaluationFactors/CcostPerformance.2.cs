/*
 * Holds the base score for cost-performance scoring, plus four public string fields that
 * XmlSerializer writes under their own underscore names.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CcostPerformance
    {
        private string _scoreBase = "";

        /// <summary>
        /// 基准分值
        /// </summary>
        [XmlElement(ElementName = "scoreBase")]
        public string ScoreBase
        {
            get { return _scoreBase; }
            set { _scoreBase = value; }
        }
       public string _minuend = "";
       public string _subtrahend = "";
       public string _divisor = "";
       public string _priceScorePoint = "";
    }
}
