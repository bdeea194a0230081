/*
 * Root of a price-scoring configuration, read and written as a priceFormula element. It nests
 * three optional parts: the specimen range that picks which quotes count, the base price (typed
 * CbasePrice, not CBasePrice) and the score calculation. Each part starts null and stays null when
 * its element is absent, so each must be checked before use.
 */
using WELRITEC.EvaluationFactorsModels;

// 描述：用来计算评标因素的价格评分值的Model

namespace WELRITEC.BaseModel.EvaluationFactors
{
    [System.Xml.Serialization.XmlType("priceFormula")]
    public class CpriceFormula
    {
        private CspecimenRange _specimenRange = null;
        /// <summary>
        /// 式样范围
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "specimenRange")]
        public CspecimenRange SpecimenRange
        {
            get { return _specimenRange; }
            set { _specimenRange = value; }
        }

        private CbasePrice _basePrice = null;
        /// <summary>
        /// 基准价格
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "basePrice")]
        public CbasePrice BasePrice
        {
            get { return _basePrice; }
            set { _basePrice = value; }
        }

        private CscoreCalculation _scoreCalculation = null;
        /// <summary>
        /// 评分计算
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "scoreCalculation")]
        public CscoreCalculation ScoreCalculation
        {
            get { return _scoreCalculation; }
            set { _scoreCalculation = value; }
        }
    }
}
