/*
 * XML model for a list of deviation items, each describing one rate band with its unit, adjustment
 * type, value and default score.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CdeviateItemList
    {
        /// <summary>
        /// With XmlElement on a List, each entry is written as its own deviateItem element directly
        /// under deviateItemList. The list is null until set or until XML containing at least one
        /// item is read.
        /// </summary>
        private List<CdeviateItem> _deviateItem = null;
        [XmlElement(ElementName = "deviateItem")]
        public List<CdeviateItem> DeviateItem
        {
            get { return _deviateItem; }
            set { _deviateItem = value; }
        }
    }

    /// <summary>
    /// One band of deviation rates, bounded by DeviateRateStart and DeviateRateEnd. All values are
    /// kept as text and default to empty strings, so every element is written even when unset.
    /// </summary>
    public class CdeviateItem
    {
        private String _isHighDeviate = "";
        [XmlElement(ElementName = "isHighDeviate")]
        public String IsHighDeviate
        {
            get { return _isHighDeviate; }
            set { _isHighDeviate = value; }
        }

        /// <summary>
        /// The start and end bounds are strings. Ordering them, or testing whether a rate falls
        /// inside, needs numeric parsing by the caller.
        /// </summary>
        private String _deviateRateStart = "";
        [XmlElement(ElementName = "deviateRateStart")]
        public String DeviateRateStart
        {
            get { return _deviateRateStart; }
            set { _deviateRateStart = value; }
        }

        private String _deviateRateEnd = "";
        [XmlElement(ElementName = "deviateRateEnd")]
        public String DeviateRateEnd
        {
            get { return _deviateRateEnd; }
            set { _deviateRateEnd = value; }
        }

        private String _deviatePercentUnit = "";
        [XmlElement(ElementName = "deviatePercentUnit")]
        public String DeviatePercentUnit
        {
            get { return _deviatePercentUnit; }
            set { _deviatePercentUnit = value; }
        }

        private String _addOrReduceType = "";
        [XmlElement(ElementName = "addOrReduceType")]
        public String AddOrReduceType
        {
            get { return _addOrReduceType; }
            set { _addOrReduceType = value; }
        }

        /// <summary>
        /// The C# property is DdeviatePercentValue, but the XML element is deviatePercentValue.
        /// Code must use the property name, while XML documents use the element name.
        /// </summary>
        private String _deviatePercentValue = "";
        [XmlElement(ElementName = "deviatePercentValue")]
        public String DdeviatePercentValue
        {
            get { return _deviatePercentValue; }
            set { _deviatePercentValue = value; }
        }

        /// <summary>
        /// Empty string by default, so it is serialized as an empty element rather than omitted.
        /// </summary>
        private String _defaultScore = "";
        [XmlElement(ElementName = "defaultScore")]
        public String DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }
    }
}
