/*
 * Wraps one MailToastInfo under the mailToastInfo key; if that key is missing, the property stays
 * null.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.MessageCenterService.Models
{
    /// <summary>
    /// 单个消息实体
    /// </summary>
    public class SingleMessageInfo
    {
        [XmlElement("mailToastInfo")]
        [JsonProperty("mailToastInfo")]
        public MailToastInfo mailToastInfo { get; set; }
    }
}
