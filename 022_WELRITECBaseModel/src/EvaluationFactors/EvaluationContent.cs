/*
 * Describes one evaluation point for XML serialization as an "evaluationContent" element with
 * plain string children.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    [XmlType("evaluationContent")]
    public class EvaluationContent
    {
        /// <summary>
        /// String properties default to null, and XmlSerializer omits null elements, so unset
        /// values produce no child element.
        /// </summary>
        [XmlElement("treePath")]
        public string TreePath
        {
            get;
            set;
        }

        [XmlElement("relChapterType")]
        public string RelChapterType
        {
            get;
            set;
        }

        [XmlElement("dataCategory")]
        public string DataCategory
        {
            get;
            set;
        }

        [XmlElement("dataCode")]
        public string DataCode
        {
            get;
            set;
        }

        [XmlElement("evalRule")]
        public string EvalRule
        {
            get;
            set;
        }

        [XmlElement("tenderStructName")]
        public string TenderStructName
        {
            get;
            set;
        }

        [XmlElement("evalPointName")]
        public string EvalPointName
        {
            get;
            set;
        }

        /// <summary>
        /// Order has no XmlElement attribute, so XmlSerializer writes it as an "Order" element;
        /// being an int, it defaults to 0 and is always written.
        /// </summary>
        public int Order
        {
            get;
            set;
        }
    }
}
