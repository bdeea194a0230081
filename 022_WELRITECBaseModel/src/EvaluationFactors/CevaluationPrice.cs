/*
 * Adds one XML-mapped text setting, basePriceCategory, to the members inherited from CBasicPrice.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CevaluationPrice : CBasicPrice
    {
        /// <summary>
        /// Defaults to empty, so the element is always written.
        /// </summary>
        private String _basePriceCategory = "";
        [XmlElement(ElementName = "basePriceCategory")]
        public String BasePriceCategory
        {
            get { return _basePriceCategory; }
            set { _basePriceCategory = value; }
        }
    }
}
