/*
 * Holds one system message from the auctionSystemMessageInfoList reply: its text and its time,
 * both kept as the raw strings the server sent.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.AuctionService.Model
{
    public class AuctionSystemMessageInfo
    {
        private string messageContent;
        private string messageTime;

        [JsonProperty("messageContent")]
        [XmlElement("messageContent")]
        public string MessageContent
        {
            get { return messageContent; }
            set { messageContent = value; }
        }

        [JsonProperty("messageTime")]
        [XmlElement("messageTime")]
        public string MessageTime
        {
            get { return messageTime; }
            set { messageTime = value; }
        }
    }
}
