/*
 * ChangeInfo is one item of BulletinInfo.ChangeInfoList. It holds a title, a publish time, revised
 * tender-document, submission, bid-opening and price-bid times, and the changedBulletinId value.
 * Each property binds to the same camelCase name in XmlSerializer and Json.NET, and every value
 * stays an unparsed string, so reading a time as a date is left to the code that uses it.
 */
using System.Xml;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.WinBidResultService.Model
{
    /// <summary>
    /// The parent list is marked with XmlElement, so in XML each ChangeInfo appears as its own
    /// changeInfoList element directly under the bulletin, with these properties as child elements.
    /// Json.NET maps each one to an object inside the changeInfoList array.
    /// </summary>
    public class ChangeInfo
    {
        /// <summary>
        /// title
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// changeBulletinPublishTime
        /// </summary>
        [XmlElement("changeBulletinPublishTime")]
        [JsonProperty("changeBulletinPublishTime")]
        public string ChangeBulletinPublishTime { get; set; }

        /// <summary>
        /// tenderDocumentReceiveStartTime
        /// </summary>
        [XmlElement("tenderDocumentReceiveStartTime")]
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// tenderDocumentReceiveEndTime
        /// </summary>
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// submitEndTime
        /// </summary>
        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// openBidStartTime
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// priceBidStartTime
        /// </summary>
        [XmlElement("priceBidStartTime")]
        [JsonProperty("priceBidStartTime")]
        public string PriceBidStartTime { get; set; }

        /// <summary>
        /// priceBidEndTime
        /// </summary>
        [XmlElement("priceBidEndTime")]
        [JsonProperty("priceBidEndTime")]
        public string PriceBidEndTime { get; set; }

        /// <summary>
        /// priceBidOpeningTime
        /// </summary>
        [XmlElement("priceBidOpeningTime")]
        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }

        /// <summary>
        /// changedBulletinId
        /// </summary>
        [XmlElement("changedBulletinId")]
        [JsonProperty("changedBulletinId")]
        public string ChangedBulletinId { get; set; }
    }
}
