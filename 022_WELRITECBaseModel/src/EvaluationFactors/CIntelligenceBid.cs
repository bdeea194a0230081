/*
 * These classes map a bid's basic-information XML element and its nested condition elements onto
 * objects for XmlSerializer, through the XmlType, XmlArray and XmlElement names. The bid side
 * holds a product list, the capital requirement, a financial reporting date range and a list of
 * conditions. Each condition carries rate bounds, bonus criteria, a debt ratio and a score. Scalar
 * values stay as raw strings, so any parsing into numbers or dates must be done by whoever reads
 * these objects. Properties only wrap private fields and check nothing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 投标基本信息
    /// </summary>
    [XmlType("dataParam")]
    public class CIntelligenceBid
    {
         
        /// <summary>
        /// 标的产品信息
        /// </summary>
        [XmlArray("productList")]
        public List<Product> ProductList
        {
            // The list is returned as stored, so callers that add items change this object's own
            // list.
            get { return _productList; }
            set { _productList = value; }
        }
        
        /// <summary>
        /// 基础数量 (the dataParam element's, as 193's DataParam reads it)
        /// </summary>
        [XmlElement("baseCount")]
        public string BaseCount { get; set; }

        /// <summary>
        /// 最低注册资金要求
        /// </summary>
        [XmlElement("requirePaidUpCapital")]
        public string RequirePaidUpCapital
        {
            get { return _requirePaidUpCapital; }
            set { _requirePaidUpCapital = value; }
        }
        
        /// <summary>
        /// 财务报表开始日期
        /// </summary>
        [XmlElement("financialStartDate")]
        public string FinancialStartDate
        {
            get { return _financialStartDate; }
            set { _financialStartDate = value; }
        }
        
        /// <summary>
        /// 财务报表结束日期
        /// </summary>
        [XmlElement("financialEndDate")]
        public string FinancialEndDate
        {
            get { return _financialEndDate; }
            set { _financialEndDate = value; }
        }

        /// <summary>
        /// 中标条件列表
        /// </summary>
        [XmlArray("conditionList")]
        public List<CIntelligenceBidCondition> IntelligenceBidCondition
        {
            // The XML array name is conditionList, while the property is named
            // IntelligenceBidCondition, so existing XML depends on the attribute string and not on
            // the property name.
            get { return _intelligenceBidCondition; }
            set { _intelligenceBidCondition = value; }
        }
        
        /// <summary>
        /// Both lists start as null, so callers must check for null before iterating ProductList or
        /// IntelligenceBidCondition.
        /// </summary>
        private List<Product> _productList = null;
        /// <summary>
        /// The capital and date values stay null until they are set, and their format is never
        /// checked when they are assigned.
        /// </summary>
        private string _requirePaidUpCapital = null;
        private string _financialStartDate = null;
        private string _financialEndDate = null;
        private List<CIntelligenceBidCondition> _intelligenceBidCondition = null;  
    }
    
        /// <summary>
    /// 中标条件
    /// </summary>
    [XmlType("condition")]
    public class CIntelligenceBidCondition
    {
         
        /// <summary>
        /// 等效基数下浮
        /// </summary>
        [XmlElement("minRate")]
        public string MinRate 
        {
            get { return _minRate; }
            set { _minRate = value; }
        }
         
        /// <summary>
        /// 等效基数上浮
        /// </summary>
        [XmlElement("maxEqRate")]
        public string MaxEqRate
        {
            get { return _maxEqRate; }
            set { _maxEqRate = value; }
        }
         
        /// <summary>
        /// 超过实缴资本加分
        /// </summary>
        [XmlElement("beyondPaidUpCapital")]
        public string BeyondPaidUpCapital
        {
            get { return _beyondPaidUpCapital; }
            set { _beyondPaidUpCapital = value; }
        }
         
        /// <summary>
        /// 主营业务比例加分
        /// </summary>
        [XmlElement("highMainBusinessRate")]
        public string HighMainBusinessRate
        {
            get { return _highMainBusinessRate; }
            set { _highMainBusinessRate = value; }
        }
         
        /// <summary>
        /// 资产负债比
        /// </summary>
        [XmlElement("maxDebtEquityRatio")]
        public string MaxDebtEquityRatio
        {
            get { return _maxDebtEquityRatio; }
            set { _maxDebtEquityRatio = value; }
        }
         
        /// <summary>
        /// 基础分值得分
        /// </summary>
        [XmlElement("value")]
        public string ScoreValue
        {
            // This property maps to the XML element named value, so renaming the property keeps
            // serialization working, but changing the attribute string would stop existing XML
            // from being read.
            get { return _scoreValue ; }
            set { _scoreValue = value; }
        }

        
        /// <summary>
        /// These condition fields default to null, so a condition that never receives an element
        /// such as minRate reads back null.
        /// </summary>
        private string _minRate = null;
        private string _maxEqRate = null;
        private string _beyondPaidUpCapital = null;
        private string _highMainBusinessRate = null;
        private string _maxDebtEquityRatio = null;
        /// <summary>
        /// Only this field starts as an empty string, so ScoreValue reads "" rather than null when
        /// no value is set.
        /// </summary>
        private string _scoreValue = "";
    }

}
