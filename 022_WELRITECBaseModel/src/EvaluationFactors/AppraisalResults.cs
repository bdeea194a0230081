/*
 * Defines the XML shape of a product record and of a price-scoring formula, with no calculation
 * logic of its own. CpriceFormula is the root of the formula tree and holds three optional blocks,
 * CspecimenRange, CbasePrice and CscoreCalculation, each of which pairs a type string with further
 * optional sub-blocks. Every property is a plain get/set over a private field, so values are
 * stored and returned unchanged; numbers, percentages and point settings travel as strings and
 * must be parsed by whatever code evaluates them. String fields in the formula classes start as ""
 * and object fields as null, which XmlSerializer writes differently: an empty element versus no
 * element at all.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 产品信息
    /// </summary>
    [XmlType("product")]
    public partial class Product
    {
        /// <summary>
        /// All three fields start as null, unlike the formula classes below that start their
        /// strings at "", so a fresh Product serializes with none of productName, productUnit or
        /// baseCount present, because XmlSerializer skips null members.
        /// </summary>
        private string _productName = null;
        private string _productUnit = null;
        private string _baseCount  = null;

        /// <summary>
        /// 产品名称
        /// </summary>
        [XmlElement("productName")]
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// 计价单位
        /// </summary>
        [XmlElement("productUnit")]
        public string ProductUnit
        {
            get { return _productUnit; }
            set { _productUnit = value; }
        }

        /// <summary>
        /// 基本数量
        /// </summary>
        [XmlElement("baseCount")]
        public string BaseCount
        {
            // BaseCount is a string, so a value such as "12.5" or "abc" is accepted as it is;
            // nothing here checks that it is numeric.
            get { return _baseCount; }
            set { _baseCount = value; }
        }

    }

    /// <summary>
    /// 价格换算公式
    /// </summary>
    [XmlType("priceFormula")]
    public class CpriceFormula
    {
        /// <summary>
        /// Each of the three blocks is null until assigned; a formula read from XML that lacks, for
        /// example, a scoreCalculation element keeps ScoreCalculation null, so readers must
        /// null-check each block before going deeper.
        /// </summary>
        CspecimenRange _specimenRange = null;
        CbasePrice _basePrice = null;
        CscoreCalculation _scoreCalculation = null;


        /// <summary>
        /// 样本范围
        /// </summary>
        [XmlElement(ElementName = "specimenRange")]
        public CspecimenRange SpecimenRange
        {
            get { return _specimenRange; }
            set { _specimenRange = value; }
        }

        /// <summary>
        /// 基准价
        /// </summary>
        [XmlElement(ElementName = "basePrice")]
        public CbasePrice BasePrice
        {
            get { return _basePrice; }
            set { _basePrice = value; }
        }

        /// <summary>
        /// 评分计算
        /// </summary>
        [XmlElement(ElementName = "scoreCalculation")]
        public CscoreCalculation ScoreCalculation
        {
            get { return _scoreCalculation; }
            set { _scoreCalculation = value; }
        }
    }

    /// <summary>
    /// 样本范围
    /// </summary>
    public class CspecimenRange
    {
        /// <summary>
        /// _specimenType starts as "" while every nested block starts null, so a new instance
        /// serializes to an empty specimenType element and no other child elements.
        /// </summary>
        string _specimenType = "";
        /// <summary>
        /// The five sub-blocks are independent fields; nothing in this class limits them to the one
        /// that matches SpecimenType, so several may be present at once after deserialization.
        /// </summary>
        Ccount _count = null;
        Cdispersion _dispersion = null;
        CdispersionRange _dispersionRange = null;
        CgoodsDispersionRange _goodsDispersionRange = null;
        Cother _other = null;

        /// <summary>
        /// 样本类型
        /// </summary>
        [XmlElement(ElementName = "specimenType")]
        public string SpecimenType
        {
            get { return _specimenType; }
            set { _specimenType = value; }
        }

        /// <summary>
        /// 统一按N家供应商计算基准价 （统一按个数计算基准价）
        /// </summary>
        [XmlElement(ElementName = "count")]
        public Ccount Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// 最高（低）分散度比率上限 (按最高最低分散度比率 计算期望值)
        /// </summary>
        [XmlElement(ElementName = "dispersion")]
        public Cdispersion Dispersion
        {
            get { return _dispersion; }
            set { _dispersion = value; }
        }

        /// <summary>
        /// 分散度范围（按最高最低分散度范围 计算期望值）
        /// </summary>
        [XmlElement(ElementName = "dispersionRange")]
        public CdispersionRange DispersionRange
        {
            get { return _dispersionRange; }
            set { _dispersionRange = value; }
        }

        /// <summary>
        /// 商品分散度范围 （按商品分散度范围计算 基准价）
        /// </summary>
        [XmlElement(ElementName = "goodsDispersionRange")]
        public CgoodsDispersionRange GoodsDispersionRange
        {
            get { return _goodsDispersionRange; }
            set { _goodsDispersionRange = value; }
        }

        /// <summary>
        /// 其他
        /// </summary>
        [XmlElement(ElementName = "other")]
        public Cother Other
        {
            get { return _other; }
            set { _other = value; }
        }
    }

    /// <summary>
    /// 基准价
    /// </summary>
    public class CbasePrice
    {
        /// <summary>
        /// As with CspecimenRange, the two strings start empty and the four sub-blocks null, and
        /// the class does not tie any sub-block to the value of BasePriceType.
        /// </summary>
        string _basePriceType = "";
        string _basePricePoint = "";
        CevaluationPrice _evaluationPrice = null;
        CavgPrice _avgPrice = null;
        CavgFloatRange _avgFloatRange = null;
        CavgPriceByWeight _avgPriceByWeight = null;

        /// <summary>
        /// 基准价类型
        /// </summary>
        [XmlElement(ElementName = "basePriceType")]
        public string BasePriceType
        {
            get { return _basePriceType; }
            set { _basePriceType = value; }
        }

        /// <summary>
        /// 基准价计算点（保留小数点位）
        /// </summary>
        [XmlElement(ElementName = "basePricePoint")]
        public string BasePricePoint
        {
            // Kept as text, so the caller must parse it; an empty string here is the unset state,
            // not zero.
            get { return _basePricePoint; }
            set { _basePricePoint = value; }
        }


        /// <summary>
        /// 评标价
        /// </summary>
        [XmlElement(ElementName = "evaluationPrice")]
        public CevaluationPrice EvaluationPrice
        {
            get { return _evaluationPrice; }
            set { _evaluationPrice = value; }
        }


        /// <summary>
        /// 平均价
        /// </summary>
        [XmlElement(ElementName = "avgPrice")]
        public CavgPrice AvgPrice
        {
            get { return _avgPrice; }
            set { _avgPrice = value; }
        }


        /// <summary>
        /// 浮动范围的平均值
        /// </summary>
        [XmlElement(ElementName = "avgFloatRange")]
        public CavgFloatRange AvgFloatRange
        {
            get { return _avgFloatRange; }
            set { _avgFloatRange = value; }
        }


        /// <summary>
        /// 按权重计算的平均值
        /// </summary>
        [XmlElement(ElementName = "avgPriceByWeight")]
        public CavgPriceByWeight AvgPriceByWeight
        {
            get { return _avgPriceByWeight; }
            set { _avgPriceByWeight = value; }
        }
    }

    /// <summary>
    /// 评分计算
    /// </summary>
    public class CscoreCalculation
    {

        /// <summary>
        /// The three operands and two point settings are strings defaulting to "", so an empty
        /// Divisor means unset; parsing "" as a number fails rather than yielding zero, which any
        /// code that evaluates these values has to allow for.
        /// </summary>
        string _calculateType = "";
        string _minuend = "";
        string _subtrahend = "";
        string _divisor = "";
        string _priceScorePoint = "";
        string _deviateRatePoint = "";

        /// <summary>
        /// The five method blocks are separate nullable fields; CalculateType is a free string and
        /// nothing here links its value to which block is filled in.
        /// </summary>
        CcostPerformance _costPerformance = null;
        ClineInsert _linearDeviate = null;
        Cabsolute _absolute = null;
        CpriceDeviateA _priceDeviateA = null;
        CstageDeviate _stageDeviate = null;


        /// <summary>
        /// 计算类型
        /// </summary>
        [XmlElement(ElementName = "calculateType")]
        public string CalculateType
        {
            get { return _calculateType; }
            set { _calculateType = value; }
        }

        /// <summary>
        /// 被减数
        /// </summary>
        [XmlElement(ElementName = "minuend")]
        public string Minuend
        {
            // This class performs no arithmetic with Minuend, Subtrahend and Divisor; it only
            // carries their text between XML and memory.
            get { return _minuend; }
            set { _minuend = value; }
        }

        /// <summary>
        /// 减数
        /// </summary>
        [XmlElement(ElementName = "subtrahend")]
        public string Subtrahend
        {
            get { return _subtrahend; }
            set { _subtrahend = value; }
        }

        /// <summary>
        /// 除数
        /// </summary>
        [XmlElement(ElementName = "divisor")]
        public string Divisor
        {
            get { return _divisor; }
            set { _divisor = value; }
        }

        /// <summary>
        /// 价格分计算点
        /// </summary>
        [XmlElement(ElementName = "priceScorePoint")]
        public string PriceScorePoint
        {
            get { return _priceScorePoint; }
            set { _priceScorePoint = value; }
        }

        /// <summary>
        /// 偏差率计算点
        /// </summary>
        [XmlElement(ElementName = "deviateRatePoint")]
        public string DeviateRatePoint
        {
            get { return _deviateRatePoint; }
            set { _deviateRatePoint = value; }
        }
       

        /// <summary>
        /// 折扣率
        /// </summary>
        [XmlElement(ElementName = "costPerformance")]
        public CcostPerformance CostPerformance
        {
            get { return _costPerformance; }
            set { _costPerformance = value; }
        }

        /// <summary>
        /// 线性插入
        /// </summary>
        [XmlElement(ElementName = "linearDeviate")]
        public ClineInsert LinearDeviate
        {
            // The property and element are named linearDeviate while the type is ClineInsert;
            // renaming the ElementName changes the XML contract, since XmlSerializer matches
            // elements by that name.
            get { return _linearDeviate; }
            set { _linearDeviate = value; }
        }

        /// <summary>
        /// 绝对值
        /// </summary>
        [XmlElement(ElementName = "absolute")]
        public Cabsolute Absolute
        {
            get { return _absolute; }
            set { _absolute = value; }
        }

        /// <summary>
        /// 价格偏差A
        /// </summary>
        [XmlElement(ElementName = "priceDeviateA")]
        public CpriceDeviateA PriceDeviateA
        {
            get { return _priceDeviateA; }
            set { _priceDeviateA = value; }
        }

        /// <summary>
        /// 区间插值
        /// </summary>
        [XmlElement(ElementName = "stageDeviate")]
        public CstageDeviate StageDeviate
        {
            // XmlSerializer matches the element name stageDeviate on read; a document using any
            // other spelling leaves this property null without raising an error, because unknown
            // elements are ignored by default.
            get { return _stageDeviate; }
            set { _stageDeviate = value; }
        }
    }


    /// <summary>
    /// 样本范围-统一按N家供应商计算基准价
    /// </summary>
    public class Ccount
    {
        /// <summary>
        /// _conditionList starts null and _defaultScore "", so an empty Ccount serializes as just
        /// an empty defaultScore element.
        /// </summary>
        CconditionList _conditionList = null;
        string _defaultScore = "";

        /// <summary>
        /// 条件列表
        /// </summary>
        [XmlElement(ElementName = "conditionList")]
        public CconditionList ConditionList
        {
            get { return _conditionList; }
            set { _conditionList = value; }
        }

        /// <summary>
        /// 默认计价
        /// </summary>
        [XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }
    }

    /// <summary>
    /// 样本范围-最高（低）分散度比率上限
    /// </summary>
    public class Cdispersion
    {
        /// <summary>
        /// All four values are strings defaulting to ""; nothing here checks that SupplierNum is a
        /// whole number or that the two percentages lie in any range.
        /// </summary>
        string _supplierNum = "";
        string _higherSecondPercent = "";
        string _lessThanSecondPercent = "";
        string _score = "";

        /// <summary>
        /// 供应商数量
        /// </summary>
        [XmlElement(ElementName = "supplierNum")]
        public string SupplierNum
        {
            get { return _supplierNum; }
            set { _supplierNum = value; }
        }

        /// <summary>
        /// 最高次数的差异
        /// </summary>
        [XmlElement(ElementName = "higherSecondPercent")]
        public string HigherSecondPercent
        {
            get { return _higherSecondPercent; }
            set { _higherSecondPercent = value; }
        }

        /// <summary>
        /// 除去最高最低次数的差异
        /// </summary>
        [XmlElement(ElementName = "lessThanSecondPercent")]
        public string LessThanSecondPercent
        {
            get { return _lessThanSecondPercent; }
            set { _lessThanSecondPercent = value; }
        }


        /// <summary>
        /// 默认分值
        /// </summary>
        [XmlElement(ElementName = "score")]
        public string Score
        {
            // Stored under the element name score, whereas Ccount and Cother use defaultScore for
            // their default value, so the two element names are not interchangeable in the XML.
            get { return _score; }
            set { _score = value; }
        }
    }

    /// <summary>
    /// 样本范围-其他
    /// </summary>
    public class Cother
    {
        /// <summary>
        /// The three strings start "" and PriceCeilingPercent null, so serialization writes empty
        /// priceCeiling, priceCeilingType and defaultScore elements but no priceCeilingPercent
        /// element until one is assigned.
        /// </summary>
        string _priceCeiling = "";
        string _priceCeilingType = "";
        CpriceCeilingPercent _priceCeilingPercent = null;
        string _defaultScore = "";

        /// <summary>
        /// 价格基数
        /// </summary>
        [XmlElement(ElementName = "priceCeiling")]
        public string PriceCeiling
        {
            get { return _priceCeiling; }
            set { _priceCeiling = value; }
        }
        /// <summary>
        /// 价格基数类型
        /// </summary>
        [XmlElement(ElementName = "priceCeilingType")]
        public string PriceCeilingType
        {
            get { return _priceCeilingType; }
            set { _priceCeilingType = value; }
        }


        /// <summary>
        /// 价格基数百分比
        /// </summary>
        [XmlElement(ElementName = "priceCeilingPercent")]
        public CpriceCeilingPercent PriceCeilingPercent
        {
            // PriceCeilingPercent is a nested object rather than a string like PriceCeiling, so it
            // needs its own null check before its members are read.
            get { return _priceCeilingPercent; }
            set { _priceCeilingPercent = value; }
        }


        /// <summary>
        /// 退出条件后的默认分值
        /// </summary>
        [XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            // The element name defaultScore is also used by Ccount; each class maps it to its own
            // field, so the two never share a value.
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }
    }
}
