/*
 * Wraps the condition rows. The XmlElement attribute on the list writes each row as a repeated
 * condition element, with no extra wrapper element around them.
 */
using System.Collections.Generic;
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 条件集合
    /// </summary>
    public class CconditionList
    {
        /// <summary>
        /// Starts null rather than empty, so test for null before iterating.
        /// </summary>
        private List<Ccondition> _condition = null;
        /// <summary>
        /// 集合，为条件清单信息，默认情况下至少有2个
        /// </summary>        
        [System.Xml.Serialization.XmlElement(ElementName = "condition")]
        public List<Ccondition> Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
    }
}
