/*
 * Holds the percentage form of the price ceiling, nested in Cother as priceCeilingPercent. It
 * keeps a supplier count, a low percentage and an effective supplier count, all as strings that
 * start as "". Nothing here checks that the effective count fits within the supplier count.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CpriceCeilingPercent
    {
        private string _priceCeilingSupplierNum = "";
        private string _priceCeilingLowPercent = "";
        private string _effectiveSupplierNum = "";
        
        /// <summary>
        /// 供应商数量
        /// </summary>
        [XmlElement(ElementName = "priceCeilingSupplierNum")]
        public string PriceCeilingSupplierNum
        {
            get { return _priceCeilingSupplierNum; }
            set { _priceCeilingSupplierNum = value; }
        }

        /// <summary>
        /// 比例
        /// </summary>
        [XmlElement(ElementName = "priceCeilingLowPercent")]
        public string PriceCeilingLowPercent
        {
            get { return _priceCeilingLowPercent; }
            set { _priceCeilingLowPercent = value; }
        }

        /// <summary>
        /// 有效供应商数量
        /// </summary>
        [XmlElement(ElementName = "effectiveSupplierNum")]
        public string EffectiveSupplierNum
        {
            get { return _effectiveSupplierNum; }
            set { _effectiveSupplierNum = value; }
        }
    }
}
