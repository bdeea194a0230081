/*
 * Text settings for a price ceiling: a supplier count, a low percentage and an effective supplier
 * count. Each is mapped to an XML element of the same camel-case name.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CpriceCeilingPercent
    {
        /// <summary>
        /// Both supplier counts are strings that default to empty. Code using them as numbers must
        /// parse them and cope with the empty default.
        /// </summary>
        private String _priceCeilingSupplierNum = "";
        [XmlElement(ElementName = "priceCeilingSupplierNum")]
        public String PriceCeilingSupplierNum
        {
            get { return _priceCeilingSupplierNum; }
            set { _priceCeilingSupplierNum = value; }
        }

        private String _priceCeilingLowPercent = "";
        [XmlElement(ElementName = "priceCeilingLowPercent")]
        public String PriceCeilingLowPercent
        {
            get { return _priceCeilingLowPercent; }
            set { _priceCeilingLowPercent = value; }
        }

        private String _effectiveSupplierNum = "";
        [XmlElement(ElementName = "effectiveSupplierNum")]
        public String EffectiveSupplierNum
        {
            get { return _effectiveSupplierNum; }
            set { _effectiveSupplierNum = value; }
        }
    }
}
