/*
 * Carries a status reply of msg, ret and size, all as strings, so numeric replies keep their text
 * form and need explicit parsing before comparison.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.MessageCenterService.Models
{
    /// <summary>
    /// 消息状态实体
    /// </summary>
    public class MessageStatusInfo
    {
        [XmlElement("msg")]
        [JsonProperty("msg")]
        public string msg { get; set; }

        [XmlElement("ret")]
        [JsonProperty("ret")]
        public string ret { get; set; }

        [XmlElement("size")]
        [JsonProperty("size")]
        public string size { get; set; }
    }
}
