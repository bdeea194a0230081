/*
 * Base-price choice for a price formula. BasePriceType picks where the base price comes from,
 * BasePricePoint picks what it is computed from, and three optional nested objects carry the
 * evaluation price, the average price and the weighted average price. This type does not inherit
 * from CBasePrice and declares its own BasePricePoint property.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CbasePrice
    {

        /// <summary>
        /// The documented codes skip 02. The setter does no checking, so any other text is stored
        /// as given.
        /// </summary>
        private string _basePriceType = "";
        /// <summary>
        /// 价格类型
        /// 当为00时，意味着计算工具就是采用其他框架页面的值
        /// 当为01时，意味着需要采用本计算工具计算的均价，一般需要自动调用其他计算方法
        /// 当为03时，意味着均价不受影响，这时需要自动调用本类下的其他计算方法
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "basePriceType")]
        public string BasePriceType
        {
            get { return _basePriceType; }
            set { _basePriceType = value; }
        }


        private string _basePricePoint = "";
        /// <summary>
        /// 价格点，当为"00"时，以第一、二基准价作为其计算基准
        /// 当为"01"时，以来自第二调价幅度以内均值作为其计算基准
        /// 当为02时，以全部有效投标人的初始报价作为其计算基准
        /// 当为03时，以符合条件的投标人的初始报价作为其计算基准
        /// 当为""时，意味着计算工具仅仅提供参考算法
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "basePricePoint")]
        public string BasePricePoint
        {
            get { return _basePricePoint; }
            set { _basePricePoint = value; }
        }

        /// <summary>
        /// The three nested objects start null and stay null when their elements are absent, so
        /// each must be tested before use.
        /// </summary>
        private CevaluationPrice _evaluationPrice = null;
        /// <summary>
        /// 基准价格，非均价
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "evaluationPrice")]
        public CevaluationPrice EvaluationPrice
        {
            get { return _evaluationPrice; }
            set { _evaluationPrice = value; }
        }

        private CavgPrice _avgPrice = null;
        /// <summary>
        /// 均价
        /// </summary>
        [System.Xml.Serialization.XmlElement(Namespace = "avgPrice")]
        public CavgPrice AvgPrice
        {
            get { return _avgPrice; }
            set { _avgPrice = value; }
        }

        private CavgPriceByWeight _avgPriceByWeight = null;
        /// <summary>
        /// 按权重计算的均价
        /// </summary>
        [System.Xml.Serialization.XmlElement( Namespace = "avgPriceByWeight")]
        public CavgPriceByWeight AvgPriceByWeight
        {
            get { return _avgPriceByWeight; }
            set { _avgPriceByWeight = value; }
        }
    }
}
