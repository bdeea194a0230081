/*
 * Wraps the CdeviateItem rows of a CbaseScore; each is written as a repeated deviateItem element
 * with no wrapper, and the list starts null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CdeviateItemList
    {
        private List<CdeviateItem> _deviateItem = null;

        [XmlElement(ElementName = "deviateItem")]
        public List<CdeviateItem> DeviateItem
        {
            get { return _deviateItem; }
            set { _deviateItem = value; }
        }
    }
}
