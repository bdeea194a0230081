/*
 * Holds one bid's id, time, type and status as strings, each mapped to the same lower-camel name
 * as an XmlSerializer element and a Newtonsoft.Json key.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    public class BidStatusOfBidType
    {
        [XmlElement("bidId")]
        [JsonProperty("bidId")]
        public string BidId { get; set; }

        [XmlElement("bidTime")]
        [JsonProperty("bidTime")]
        public string BidTime { get; set; }

        [XmlElement("bidType")]
        [JsonProperty("bidType")]
        public string BidType { get; set; }

        [XmlElement("bidStatus")]
        [JsonProperty("bidStatus")]
        public string BidStatus { get; set; }


    }
}
