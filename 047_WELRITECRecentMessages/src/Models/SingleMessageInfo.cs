/*
 * Wraps the mailToastInfo object that GetRecentMessageDetails reads from the service as one
 * message's details.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.RecentMessages.Models
{
    public class SingleMessageInfo
    {
        [XmlElement("mailToastInfo")]
        [JsonProperty("mailToastInfo")]
        public MailToastInfo mailToastInfo
        {
            get;
            set;
        }
    }
}
