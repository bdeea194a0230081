/*
 * Holds the average-price settings of a price factor as XML elements, each value a string backed
 * by a private field that starts as "". An element missing from the XML leaves its property at ""
 * rather than null.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  /// <summary>
  /// Inherits the public field _basePricePoint, which XmlSerializer also writes as an element named
  /// _basePricePoint alongside the four below.
  /// </summary>
  public class CavgPrice : CBasePrice
    {       
        /// <summary>
        /// 不足最高家选择“平均价格”方式:
        /// 1：按给定的价格
        /// 2：按最低价
        /// </summary>
        private string _floatType = "";
        /// <summary>
        /// 不足最高家选择“平均价格”方式:
        /// 1：按给定的价格-浮动价数值
        /// </summary>
        private string _floatValue = "";
        /// <summary>
        /// 不采用最低价-复选框
        /// </summary>
        private string _useMinPriceCondition = "";
        /// <summary>
        /// 产生最高/最低供应商数量
        /// </summary>
        private string _supplierNum = "";
        /// <summary>
        /// 不足最高家选择“平均价格”方式:
        /// 1：按给定的价格
        /// 2：按最低价
        /// </summary>
        [XmlElement(ElementName = "floatType")]
        public string FloatType
        {
            get { return _floatType; }
            set { _floatType = value; }
        }

        /// <summary>
        /// 不足最高家选择“平均价格”方式:
        /// 1：按给定的价格-浮动价数值
        /// </summary>
        [XmlElement(ElementName = "floatValue")]
        public string FloatValue
        {
            get { return _floatValue; }
            set { _floatValue = value; }
        }

        /// <summary>
        /// 不采用最低价-复选框
        /// </summary>
        [XmlElement(ElementName = "useMinPriceCondition")]
        public string UseMinPriceCondition
        {
            get { return _useMinPriceCondition; }
            set { _useMinPriceCondition = value; }
        }

        /// <summary>
        /// 产生最高/最低供应商数量
        /// </summary>
        [XmlElement(ElementName = "supplierNum")]
        public string SupplierNum
        {
            // No parsing or range check happens here, so a non-numeric value is stored as given.
            get { return _supplierNum; }
            set { _supplierNum = value; }
        }
    }
}
