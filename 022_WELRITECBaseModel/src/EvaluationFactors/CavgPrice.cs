/*
 * Extends CBasicPrice with four text settings that XmlSerializer reads and writes under the
 * camel-case element names in their XmlElement attributes. Each backing field starts as an empty
 * string rather than null, so a new instance writes all four elements, empty, instead of leaving
 * them out.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CavgPrice : CBasicPrice
    {

        private String _floatType = "";
        [XmlElement(ElementName = "floatType")]
        public String FloatType
        {
            get { return _floatType; }
            set { _floatType = value; }
        }

        private String _floatValue = "";
        [XmlElement(ElementName = "floatValue")]
        public String FloatValue
        {
            get { return _floatValue; }
            set { _floatValue = value; }
        }

        /// <summary>
        /// Stored as text, not bool. Any yes/no or numeric reading of this value, and of
        /// SupplierNum, has to be parsed by the code that uses it.
        /// </summary>
        private String _useMinPriceCondition = "";
        [XmlElement(ElementName = "useMinPriceCondition")]
        public String UseMinPriceCondition
        {
            get { return _useMinPriceCondition; }
            set { _useMinPriceCondition = value; }
        }

        private String _supplierNum = "";
        [XmlElement(ElementName = "supplierNum")]
        public String SupplierNum
        {
            get { return _supplierNum; }
            set { _supplierNum = value; }
        }
 
    }
}
