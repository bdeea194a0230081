/*
 * Cost-performance settings: one ScoreBase property plus four public formula-part fields, which
 * XmlSerializer also writes as elements named after the fields.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    ///性价比算法
    /// </summary>
    public class CcostPerformance
    {
        private string _scoreBase = "";
        /// <summary>
        /// 分值基数
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "scoreBase")]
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
