/*
 * XML model for a list of conditions. Each condition holds four optional text settings. The list
 * serializes its entries as repeated condition elements directly inside the parent element, with
 * no extra wrapper around them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 条件列表定义
    /// </summary>
    public class CconditionList
    {
        /// <summary>
        /// Starts as null. After reading XML that has no condition elements it can still be null,
        /// so iteration needs a null check.
        /// </summary>
        private List<Ccondition> _condition = null;
        [XmlElement(ElementName = "condition")]
        public List<Ccondition> Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
    }

    /// <summary>
    /// 条件定义
    /// </summary>
    public class Ccondition
    {
        /// <summary>
        /// Every Ccondition field defaults to null rather than empty string, so XmlSerializer omits
        /// unset elements entirely. A missing element and an empty one can therefore be told apart.
        /// </summary>
        private String _include = null;
        [XmlElement(ElementName = "include")]
        public String Include
        {
            get { return _include; }
            set { _include = value; }
        }

        private String _morethanCount = null;
        [XmlElement(ElementName = "morethanCount")]
        public String MorethanCount
        {
            get { return _morethanCount; }
            set { _morethanCount = value; }
        }

        private String _filterHighest = null;
        [XmlElement(ElementName = "filterHighest")]
        public String FilterHighest
        {
            get { return _filterHighest; }
            set { _filterHighest = value; }
        }


        private String _filterLowest = null;
        [XmlElement(ElementName = "filterLowest")]
        public String FilterLowest
        {
            get { return _filterLowest; }
            set { _filterLowest = value; }
        }
    }
}
