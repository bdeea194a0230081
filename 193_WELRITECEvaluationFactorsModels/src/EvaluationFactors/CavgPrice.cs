/*
 * Average-price settings that XmlSerializer reads and writes as four child elements, each a short
 * code or value stored as a string. Because the class derives from CBasePrice, the inherited
 * public _basePricePoint field is serialized too, under its own field name. Nothing here checks
 * that FloatValue agrees with FloatType.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 均价
    /// </summary>
    public class CavgPrice : CBasePrice
    {
        /// <summary>
        /// Fields start as "" rather than null. An unset value is therefore written as an empty
        /// element instead of being omitted, and the same holds for the three fields below.
        /// </summary>
        private string _floatType = "";
        /// <summary>
        /// 上下浮动类型
        /// 当为"00"时，意味浮动类型为无
        /// 当为"01"时，意味浮动类型为有
        /// 当为"02"时，意味浮动类型为本回标解析工具计算算法
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "floatType")]
        public string FloatType
        {
            get { return _floatType; }
            set { _floatType = value; }
        }

        private string _floatValue = "";
        /// <summary>
        /// 浮动值 例如：2% 
        /// 如果floatType==""时，那么该字段为""
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "floatValue")]
        public string FloatValue
        {
            get { return _floatValue; }
            set { _floatValue = value; }
        }

        private string _useMinPriceCondition = "";
        /// <summary>
        /// 是否采用最低报价条件。当为"00"时，意味着不采用最低报价条件
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "useMinPriceCondition")]
        public string UseMinPriceCondition
        {
            get { return _useMinPriceCondition; }
            set { _useMinPriceCondition = value; }
        }

        private string _supplierNum = "";
        /// <summary>
        /// 投标人数目
        /// 当为"00"意味着内部默认为5家或者由各企业制定
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "supplierNum")]
        public string SupplierNum
        {
            get { return _supplierNum; }
            set { _supplierNum = value; }
        }
    }
}
