/*
 * Carries one invoice's title, number, creation time, total, comment and download address, bound
 * by identical XML element and JSON key names.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ShoppingCartAndOrderV2.Model
{
    public class InvoiceDownloadInfo
    {
        [XmlElement("invoiceTitle")]
        [JsonProperty("invoiceTitle")]
        public string InvoiceTitle
        {
            get;
            set;
        }

        [XmlElement("invoiceNo")]
        [JsonProperty("invoiceNo")]
        public string InvoiceNo
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute strings must match the serialized key exactly; changing them would leave
        /// this property empty for data that uses the current key.
        /// </summary>
        [XmlElement("ctreatTime")]
        [JsonProperty("ctreatTime")]
        public string CtreatTime
        {
            get;
            set;
        }

        /// <summary>
        /// The amount stays a string, so any arithmetic needs an explicit parse by the caller.
        /// </summary>
        [XmlElement("totalAmount")]
        [JsonProperty("totalAmount")]
        public string TotalAmount
        {
            get;
            set;
        }

        [XmlElement("commentInfo")]
        [JsonProperty("commentInfo")]
        public string CommentInfo
        {
            get;
            set;
        }

        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl
        {
            get;
            set;
        }
    }
}
