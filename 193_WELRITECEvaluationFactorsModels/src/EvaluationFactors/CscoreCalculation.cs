/*
 * Score-calculation settings. CalculateType chooses between the supplied formula parts (minuend,
 * subtrahend, divisor and price score point) and recomputing through one of five optional
 * algorithm objects. All strings default to "" and every algorithm object defaults to null.
 * Nothing here enforces that only one algorithm is set.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 评分计算
    /// </summary>
    public class CscoreCalculation
    {
        /// <summary>
        /// The two documented codes, 00 and 01, decide which members below are meaningful. The
        /// setter accepts any string.
        /// </summary>
        private string _calculateType = "";
        /// <summary>
        /// 计算类型
        /// 当为00时，意味着计算工具采用外面的计算方法即直接参考客户方传来的计算公式类的信息，包括被除数、基准值等
        /// 当为01时，计算工具采用下列任意的计算方法即即finalPrice 被除数 基准值  独立计算，一般都是重新调用价格计算方法如costPerformances等类的priceScore
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "calculateType")]
        public string CalculateType
        {
            get { return _calculateType; }
            set { _calculateType = value; }
        }


        /// <summary>
        /// Under code 01 these formula parts are expected to be empty. The class keeps whatever is
        /// assigned, so a caller that sets 01 must clear them itself.
        /// </summary>
        private string _minuend = "";
        /// <summary>
        /// 被减数，一般是指最终报价Y或者某一初始报价。注：当calculateType选择为01时，该字段为""
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "minuend")]
        public string Minuend
        {
            get { return _minuend; }
            set { _minuend = value; }
        }

        private string _subtrahend = "";
        /// <summary>
        /// 减数。注：当calculateType选择为01时，该字段为""
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "subtrahend")]
        public string Subtrahend
        {
            get { return _subtrahend; }
            set { _subtrahend = value; }
        }

        private string _divisor = "";
        /// <summary>
        /// 除数，一般指均价A或者基准价。注：当calculateType选择为01时，该字段为""
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "divisor")]
        public string Divisor
        {
            get { return _divisor; }
            set { _divisor = value; }
        }


        private string _priceScorePoint = "";
        /// <summary>
        /// 价格得分点
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceScorePoint")]
        public string PriceScorePoint
        {
            get { return _priceScorePoint; }
            set { _priceScorePoint = value; }
        }

        /// <summary>
        /// ClineInsert, Cabsolute and CpriceDeviateA derive from CbaseScore and share its range
        /// fields. CcostPerformance and CstageDeviate stand alone, but they declare their own
        /// public _minuend, _subtrahend, _divisor and _priceScorePoint fields. Those fields are
        /// separate from the properties here.
        /// </summary>
        private CcostPerformance _costPerformance = null;
        /// <summary>
        ///性价比算法
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "costPerformance")]
        public CcostPerformance CostPerformance
        {
            get { return _costPerformance; }
            set { _costPerformance = value; }
        }

        private ClineInsert _linearDeviate = null;
        /// <summary>
        /// 线性插入偏离类法、 相对值
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "linearDeviate")]
        public ClineInsert LinearDeviate
        {
            get { return _linearDeviate; }
            set { _linearDeviate = value; }
        }

        private Cabsolute _absolute = null;
        /// <summary>
        /// 绝对值算法
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "absolute")]
        public Cabsolute Absolute
        {
            get { return _absolute; }
            set { _absolute = value; }
        }

        private CpriceDeviateA _priceDeviateA = null;
        /// <summary>
        /// 价格偏离体系A
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "priceDeviateA")]
        public CpriceDeviateA PriceDeviateA
        {
            get { return _priceDeviateA; }
            set { _priceDeviateA = value; }
        }


        private CstageDeviate _stageDeviate = null;
        /// <summary>
        /// 分段偏离体系
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "stageDeviate")]
        public CstageDeviate StageDeviate
        {
            get { return _stageDeviate; }
            set { _stageDeviate = value; }
        }
    }
}
