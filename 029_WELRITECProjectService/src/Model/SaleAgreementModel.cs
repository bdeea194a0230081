/*
 * Plain data holder for a sale agreement whose five string properties each carry matching XML
 * element and JSON property names, so XmlSerializer and Json.NET read and write the same keys.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// The XmlType name sets the lowercase type name "saleAgreementModel" used in XML.
    /// </summary>
    [Serializable]
    [XmlType("saleAgreementModel")]
    public class SaleAgreementModel
    {
        /// <summary>
        /// Held as one string; nothing here splits or checks it.
        /// </summary>
        [XmlElement("stageIds")]
        [JsonProperty("stageIds")]
        public string StageIds {
            get;
            set;
        }

        /// <summary>
        /// 采购编号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber {
            get;
            set;
        }

        [XmlElement("goodsType")]
        [JsonProperty("goodsType")]
        public string GoodsType {
            get;
            set;
        }

        /// <summary>
        /// 附件编号
        /// </summary>
        [XmlElement("fileRelationId")]
        [JsonProperty("fileRelationId")]
        public string FileRelationId {
            get;
            set;
        }

        /// <summary>
        /// Unlike the camelCase keys above, this key is "OrderNo" in both formats, and incoming
        /// data must match that casing.
        /// </summary>
        [XmlElement("OrderNo")]
        [JsonProperty("OrderNo")]
        public string OrderNo {
            get;
            set;
        }
    }
}
