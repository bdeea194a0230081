/*
 * Carries one change bulletin of a tender, read and written under identical XML and JSON element
 * names. The raw times are kept as strings exactly as received. Four read-only companions derive a
 * minute-precision form from them on each read, and fall back to the raw text whenever it does not
 * parse. Nothing is cached, so changing a source time immediately changes its companion.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.InventService.Model
{
    public class ChangeInfo
    {
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }
        [XmlElement("changeBulletinPublishTime")]
        [JsonProperty("changeBulletinPublishTime")]
        public string ChangeBulletinPublishTime { get; set; }
        [XmlElement("tenderDocumentReceiveStartTime")]
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }
        [XmlElement("tenderDocumentReceiveEndTimeWithoutSecond")]
        [JsonProperty("tenderDocumentReceiveEndTimeWithoutSecond")]
        public string TenderDocumentReceiveEndTimeWithoutSecond { 
            get{
                DateTime dateTime = DateTime.MinValue;
                // Parses with DateTime.TryParse under the current culture. A value whose time is
                // 14:30:45 comes out as its date in yyyy-MM-dd followed by 14:30. Seconds are
                // dropped rather than rounded, so 14:30:59 also becomes 14:30.
                if (DateTime.TryParse(TenderDocumentReceiveEndTime,out dateTime))
                {
                    return dateTime.ToString("yyyy-MM-dd HH:mm");
                }
                // Null, empty or unparsable input is returned unchanged, so this property can
                // yield null or text in a format other than yyyy-MM-dd HH:mm.
                return TenderDocumentReceiveEndTime;
            }
        }

        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }
        [XmlElement("submitEndTimeWithoutSecond")]
        [JsonProperty("submitEndTimeWithoutSecond")]
        public string SubmitEndTimeWithoutSecond
        {
            get
            {
                DateTime dateTime = DateTime.MinValue;
                // Same parse-and-trim rule as the receive end time, applied to SubmitEndTime, with
                // the same raw fallback.
                if (DateTime.TryParse(SubmitEndTime, out dateTime))
                {
                    return dateTime.ToString("yyyy-MM-dd HH:mm");
                }
                return SubmitEndTime;
            }
        }

        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        [XmlElement("openBidStartTimeWithoutSecond")]
        [JsonProperty("openBidStartTimeWithoutSecond")]
        public string OpenBidStartTimeWithoutSecond
        {
            get
            {
                DateTime dateTime = DateTime.MinValue;
                // The same rule again for the open bid start time and, below, for the price bid
                // opening time.
                if (DateTime.TryParse(OpenBidStartTime, out dateTime))
                {
                    return dateTime.ToString("yyyy-MM-dd HH:mm");
                }
                return OpenBidStartTime;
            }
        }

        [XmlElement("priceBidOpeningTime")]
        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }
        [XmlElement("priceBidOpeningTimeWithoutSecond")]
        [JsonProperty("priceBidOpeningTimeWithoutSecond")]
        public string PriceBidOpeningTimeWithoutSecond
        {
            get
            {
                DateTime dateTime = DateTime.MinValue;
                if (DateTime.TryParse(PriceBidOpeningTime, out dateTime))
                {
                    return dateTime.ToString("yyyy-MM-dd HH:mm");
                }
                return PriceBidOpeningTime;
            }
        }
        [XmlElement("changedBulletinId")]
        [JsonProperty("changedBulletinId")]
        public string ChangedBulletinId { get; set; }
        [XmlElement("hasContentChange")]
        [JsonProperty("hasContentChange")]
        public string HasContentChange { get; set; }
        [XmlElement("contentChangeInfo")]
        [JsonProperty("contentChangeInfo")]
        public string ContentChangeInfo { get; set; }

        [XmlElement("contentType")]
        [JsonProperty("contentType")]
        public string ContentType { get; set; }

    }
}
