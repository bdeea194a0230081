/*
 * Models one page of a message list: paging counters plus the records, each bound by name to the
 * same XML element and JSON key.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.MessageCenterService.Models
{
    /// <summary>
    /// 消息列表首层集合
    /// </summary>
    public class MessageListsInfo
    {
        [XmlElement("allTotal")]
        [JsonProperty("allTotal")]
        public int allTotal { get; set; }

        [XmlElement("current")]
        [JsonProperty("current")]
        public int current { get; set; }

        [XmlElement("size")]
        [JsonProperty("size")]
        public int size { get; set; }

        /// <summary>
        /// records deserializes into OlvShowMessageInfo, so each item also carries num and operate.
        /// With no initializer, the list stays null when the key is absent.
        /// </summary>
        [XmlElement("records")]
        [JsonProperty("records")]
        public List<OlvShowMessageInfo> records { get; set; }

        [XmlElement("start")]
        [JsonProperty("start")]
        public int start { get; set; }

        [XmlElement("total")]
        [JsonProperty("total")]
        public int total { get; set; }

        [XmlElement("pages")]
        [JsonProperty("pages")]
        public int pages { get; set; }


    }
}
