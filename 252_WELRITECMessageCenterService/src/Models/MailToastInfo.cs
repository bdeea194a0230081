/*
 * Holds one message delivered inside SingleMessageInfo under the mailToastInfo key, with each
 * property bound to the XML element and JSON key of the same name. It mirrors EachMessageListInfo
 * field for field, except that it lacks bizId and types start as int. The two classes share no
 * base class, so turning one into the other means copying properties one by one.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.MessageCenterService.Models
{
    /// <summary>
    /// No constructor is declared, so XmlSerializer and Newtonsoft.Json create instances through
    /// the implicit parameterless one.
    /// </summary>
    public class MailToastInfo
    {
        /// <summary>
        /// As in the list record, time fields are unparsed strings, so any date handling falls to
        /// the caller.
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string createTime { get; set; }

        [XmlElement("createTimeBegin")]
        [JsonProperty("createTimeBegin")]
        public string createTimeBegin { get; set; }

        [XmlElement("createTimeEnd")]
        [JsonProperty("createTimeEnd")]
        public string createTimeEnd { get; set; }

        [XmlElement("id")]
        [JsonProperty("id")]
        public string id { get; set; }

        [XmlElement("isDireSend")]
        [JsonProperty("isDireSend")]
        public string isDireSend { get; set; }

        [XmlElement("isOperation")]
        [JsonProperty("isOperation")]
        public string isOperation { get; set; }

        [XmlElement("levelBizIdOne")]
        [JsonProperty("levelBizIdOne")]
        public string levelBizIdOne { get; set; }

        [XmlElement("levelBizIdSecond")]
        [JsonProperty("levelBizIdSecond")]
        public string levelBizIdSecond { get; set; }

        [XmlElement("mailContent")]
        [JsonProperty("mailContent")]
        public string mailContent { get; set; }

        [XmlElement("mailSourceDepartId")]
        [JsonProperty("mailSourceDepartId")]
        public string mailSourceDepartId { get; set; }

        [XmlElement("mailSourceName")]
        [JsonProperty("mailSourceName")]
        public string mailSourceName { get; set; }

        [XmlElement("mailSourceRealName")]
        [JsonProperty("mailSourceRealName")]
        public string mailSourceRealName { get; set; }

        [XmlElement("mailSourceRole")]
        [JsonProperty("mailSourceRole")]
        public string mailSourceRole { get; set; }

        [XmlElement("mailSourceType")]
        [JsonProperty("mailSourceType")]
        public string mailSourceType { get; set; }

        [XmlElement("mailSourceUserId")]
        [JsonProperty("mailSourceUserId")]
        public string mailSourceUserId { get; set; }

        [XmlElement("mailSourceUserName")]
        [JsonProperty("mailSourceUserName")]
        public string mailSourceUserName { get; set; }

        /// <summary>
        /// mailType and mailSourceType match the names in DictionaryConfigurations, but nothing
        /// here links the two classes.
        /// </summary>
        [XmlElement("mailType")]
        [JsonProperty("mailType")]
        public string mailType { get; set; }

        [XmlElement("orderBy")]
        [JsonProperty("orderBy")]
        public string orderBy { get; set; }

        /// <summary>
        /// pageNo and pageSize default to 0 when absent, which cannot be told apart from an
        /// explicit 0.
        /// </summary>
        [XmlElement("pageNo")]
        [JsonProperty("pageNo")]
        public int pageNo { get; set; }

        [XmlElement("pageSize")]
        [JsonProperty("pageSize")]
        public int pageSize { get; set; }

        [XmlElement("receiveDepartId")]
        [JsonProperty("receiveDepartId")]
        public string receiveDepartId { get; set; }

        [XmlElement("receiveDepartName")]
        [JsonProperty("receiveDepartName")]
        public string receiveDepartName { get; set; }

        [XmlElement("receiveRealName")]
        [JsonProperty("receiveRealName")]
        public string receiveRealName { get; set; }

        [XmlElement("receiveUserId")]
        [JsonProperty("receiveUserId")]
        public string receiveUserId { get; set; }

        [XmlElement("receiveUserName")]
        [JsonProperty("receiveUserName")]
        public string receiveUserName { get; set; }

        [XmlElement("receiveUserRole")]
        [JsonProperty("receiveUserRole")]
        public string receiveUserRole { get; set; }

        /// <summary>
        /// Unlike the string start in EachMessageListInfo, this one is an int: an absent value
        /// reads as 0, and a JSON string that is not a number fails deserialization instead of
        /// being kept as text.
        /// </summary>
        [XmlElement("start")]
        [JsonProperty("start")]
        public int start { get; set; }
 
        [XmlElement("title")]
        [JsonProperty("title")]
        public string title { get; set; }

        /// <summary>
        /// viewState, like the other status-like fields, is a plain string whose values are not
        /// checked here.
        /// </summary>
        [XmlElement("viewState")]
        [JsonProperty("viewState")]
        public string viewState { get; set; }
    }
}
