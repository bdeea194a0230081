/*
 * Evaluation-price basis: adds a base price category string to the inherited _basePricePoint
 * field, both serialized and both defaulting to "".
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CevaluationPrice:CBasePrice
    {
        private string _basePriceCategory = "";

        /// <summary>
        /// 基础价格
        /// </summary>
        [XmlElement(ElementName = "basePriceCategory")]
        public string BasePriceCategory
        {
            get { return _basePriceCategory; }
            set { _basePriceCategory = value; }
        }
    }
}
