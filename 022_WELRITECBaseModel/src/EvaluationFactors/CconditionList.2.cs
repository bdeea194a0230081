/*
 * Wraps a list of Ccondition items; XmlElement on the list writes each one as a repeated condition
 * element without a wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CconditionList
    {
        private List<Ccondition> _condition = null;

        [XmlElement(ElementName = "condition")]
        public List<Ccondition> Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
    }
}
