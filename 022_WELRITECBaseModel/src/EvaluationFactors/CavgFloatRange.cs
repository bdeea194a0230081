/*
 * Holds the average-price deviation scoring setup that is read and written as XML. It has an
 * out-of-range float direction and ratio, plus a list of items. Each item gives a deviation band,
 * whether each edge is inclusive, a direction and a ratio. Flag setters accept either the Chinese
 * labels or "true"/"false" and store only "true", "false" or "". As a result each getter returns a
 * normalized string, and an XML round trip keeps the value. The inherited _basePricePoint field is
 * excluded from XML by the base class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 平均报价偏离率
    /// </summary>
    public class CavgFloatRange : CBasicPrice
    {
        /// <summary>
        /// 范围外下浮比例
        /// </summary>
        private string outRangeFolatDownFloat = "";

        /// <summary>
        /// 范围外下浮比例
        /// </summary>
        [XmlElement("outRangeFolatDownFloat")]
        public string OutRangeFolatDownFloat
        {
            // Returns the normalized form, not the text that was set. For example, setting "下浮"
            // reads back as "true".
            get { return outRangeFolatDownFloat; }
            set
            {
                // ToLower lets "TRUE" or "False" match the English cases and leaves the Chinese
                // labels unchanged. A null value makes ToLower throw a NullReferenceException
                // before any case is tried.
                switch (value.ToLower())
                {

                    case "下浮":
                        this.outRangeFolatDownFloat = "true";
                        break;
                    case "上浮":
                        this.outRangeFolatDownFloat = "false";
                        break;
                    case "true":
                        this.outRangeFolatDownFloat = "true";
                        break;
                    case "false":
                        this.outRangeFolatDownFloat = "false";
                        break;
                    // Any other text, including "", clears the stored flag to "" rather than
                    // keeping the earlier value.
                    default:
                        this.outRangeFolatDownFloat = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 范围外比例
        /// </summary>
        private string outRangeFolat = "";

        /// <summary>
        /// 范围外比例
        /// </summary>
        [XmlElement("outRangeFolat")]
        public string OutRangeFolat
        {
            // Stored exactly as given, with no parsing or range check, so a non-numeric string is
            // kept as is.
            get { return outRangeFolat; }
            set { outRangeFolat = value; }
        }

        /// <summary>
        /// 偏差比/得分数组
        /// </summary>
        private List<CavgFloatRangeItem> avgFloatRangeItemList = null;

        /// <summary>
        /// 偏差比/得分数组
        /// </summary>
        [XmlArray("avgFloatRangeItemList")]
        public List<CavgFloatRangeItem> AvgFloatRangeItemList
        {
            // Starts null and is left out of the XML until a list is assigned, so readers must
            // check for null before iterating.
            get { return avgFloatRangeItemList; }
            set { avgFloatRangeItemList = value; }
        }
    }
    
    /// <summary>
    /// XmlType makes each entry inside avgFloatRangeItemList serialize as an avgFloatRangeItem
    /// element.
    /// </summary>
    [XmlType("avgFloatRangeItem")]
    public class CavgFloatRangeItem
    {
        /// <summary>
        /// 包含最低范围
        /// </summary>
        private string includeFloatRangeMin = "";

        /// <summary>
        /// 包含最低范围
        /// </summary>
        [XmlElement("includeFloatRangeMin")]
        public string IncludeFloatRangeMin
        {
            get { return includeFloatRangeMin; }
            set
            {
                // Example: "大于等于" stores "true" and "大于" stores "false", matching the
                // greater-or-equal versus greater-than wording of the lower edge. "True" also
                // stores "true" after lowercasing, and null throws.
                switch (value.ToLower())
                {
                    case "大于等于":
                        this.includeFloatRangeMin = "true";
                        break;
                    case "大于":
                        this.includeFloatRangeMin = "false";
                        break;
                    case "true":
                        this.includeFloatRangeMin = "true";
                        break;
                    case "false":
                        this.includeFloatRangeMin = "false";
                        break;
                    default:
                        this.includeFloatRangeMin = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 最低范围
        /// </summary>
        private string floatRangeMin = "";

        /// <summary>
        /// 最低范围
        /// </summary>
        [XmlElement("floatRangeMin")]
        public string FloatRangeMin
        {
            // The lower and upper limits are independent strings, and nothing checks that the
            // minimum is below the maximum or that either is a number.
            get { return floatRangeMin; }
            set { floatRangeMin = value; }
        }

        /// <summary>
        /// 包含最高范围
        /// </summary>
        private string includeFloatRangeMax = "";

        /// <summary>
        /// 包含最高范围
        /// </summary>
        [XmlElement("includeFloatRangeMax")]
        public string IncludeFloatRangeMax
        {
            get { return includeFloatRangeMax; }
            set
            {
                // Uses the upper-bound labels, so "小于等于" stores "true" and "小于" stores "false"
                // for the upper bound. Both setters otherwise map text the same way.
                switch (value.ToLower())
                {
                    case "小于等于":
                        this.includeFloatRangeMax = "true";
                        break;
                    case "小于":
                        this.includeFloatRangeMax = "false";
                        break;
                    case "true":
                        this.includeFloatRangeMax = "true";
                        break;
                    case "false":
                        this.includeFloatRangeMax = "false";
                        break;
                    default:
                        this.includeFloatRangeMax = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 最高范围
        /// </summary>
        private string floatRangeMax = "";

        /// <summary>
        /// 最高范围
        /// </summary>
        [XmlElement("floatRangeMax")]
        public string FloatRangeMax
        {
            get { return floatRangeMax; }
            set { floatRangeMax = value; }
        }

        /// <summary>
        /// 上浮下浮
        /// </summary>
        private string downFloat = "";

        /// <summary>
        /// 上浮下浮
        /// </summary>
        [XmlElement("downFloat")]
        public string DownFloat
        {
            get { return downFloat; }
            // Same mapping as OutRangeFolatDownFloat: "下浮" or "true" stores "true", "上浮" or
            // "false" stores "false", and anything else stores "".
            set
            {
                switch (value.ToLower())
                {

                    case "下浮":
                        this.downFloat = "true";
                        break;
                    case "上浮":
                        this.downFloat = "false";
                        break;
                    case "true":
                        this.downFloat = "true";
                        break;
                    case "false":
                        this.downFloat = "false";
                        break;
                    default:
                        this.downFloat = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 上浮、下浮比例
        /// </summary>
        private string avgFloat = "";

        /// <summary>
        /// 上浮、下浮比例
        /// </summary>
        [XmlElement("avgFloat")]
        public string AvgFloat
        {
            // The ratio is kept as raw text. Its meaning as up or down depends on DownFloat, which
            // is stored separately.
            get { return avgFloat; }
            set { avgFloat = value; }
        }

    }
}
