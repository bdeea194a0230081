/*
 * Holds one supplier's evaluation outcome so it can be read or written both as XML, through
 * XmlSerializer under the supplierEvaluationResult type name, and as JSON through Newtonsoft.Json,
 * using the same element and key names in each. Codes stay strings. Three read-only properties
 * turn the 00/01 codes of ApplyType, Recommoned and WinTheBidding into Chinese labels and return
 * an empty string for any other value.
 */
using System.Xml.Serialization;

namespace WELRITEC.GeneralFileService.Model
{
    [XmlType("supplierEvaluationResult")]
    public class SupplierEvaluationResult
    {

        [XmlElement("supplierId")]
        [Newtonsoft.Json.JsonProperty("supplierId")]
        public string SupplierId { get; set; }


        [XmlElement("supplierName")]
        [Newtonsoft.Json.JsonProperty("supplierName")]
        public string SupplierName { get; set; }


        [XmlElement("supplierAddr")]
        [Newtonsoft.Json.JsonProperty("supplierAddr")]
        public string SupplierAddr { get; set; }


        /// <summary>
        /// Bound to the allyStatus element and key, not to applyType. Renaming the C# property is
        /// safe; changing either attribute string is not.
        /// </summary>
        [XmlElement("allyStatus")]
        [Newtonsoft.Json.JsonProperty("allyStatus")]
        public string ApplyType { get; set; }

        /// <summary>
        /// Read-only, so XmlSerializer leaves it out, while Newtonsoft.Json still writes it under
        /// its C# name. Code 00 gives the independent bidder label and 01 the consortium label.
        /// </summary>
        public string ApplyTypeStr
        {
            get
            {
                if (ApplyType == "00")
                {
                    return "独立投标人";
                }
                else if (ApplyType == "01")
                {
                    return "联合体";
                }
                return ""; 
            }
        }

        [XmlElement("orgCode")]
        [Newtonsoft.Json.JsonProperty("orgCode")]
        public string OrgCode { get; set; }


        [XmlElement("evaluationScore")]
        [Newtonsoft.Json.JsonProperty("evaluationScore")]
        public string EvaluationScore { get; set; }


        [XmlElement("sortNo")]
        [Newtonsoft.Json.JsonProperty("sortNo")]
        public string SortNo { get; set; }


        [XmlElement("recommoned")]
        [Newtonsoft.Json.JsonProperty("recommoned")]
        public string Recommoned { get; set; }

        public string RecommonedStr
        {
            get
            {
                if (Recommoned == "00")
                {
                    return "不推荐";
                }
                else if (Recommoned == "01")
                {
                    return "推荐";
                }
                return "";
            }
        }
        public string WinTheBiddingStr
        {
            get
            {
                // 00 means not shortlisted and 01 means successfully shortlisted. Null or any
                // other code, such as "1", yields an empty string rather than an error.
                if (WinTheBidding == "00")
                {
                    return "未入围";
                }
                else if (WinTheBidding == "01")
                {
                    return "成功入围";
                }
                return "";
            }
        }
        [XmlElement("winTheBidding")]
        [Newtonsoft.Json.JsonProperty("winTheBidding")]
        public string WinTheBidding { get; set; }


        [XmlElement("bidPrice")]
        [Newtonsoft.Json.JsonProperty("bidPrice")]
        public string BidPrice { get; set; }


        [XmlElement("priceScore")]
        [Newtonsoft.Json.JsonProperty("priceScore")]
        public string PriceScore { get; set; }
    }
}
