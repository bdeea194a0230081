/*
 * Describes one record of a message list as flat properties. XmlSerializer and Newtonsoft.Json
 * both bind each property to the element or key named in its attribute, so renaming a C# property
 * keeps the wire name, while editing an attribute string changes it. OlvShowMessageInfo derives
 * from this class and is the item type of MessageListsInfo.records, which is how these fields get
 * filled when a list page is deserialized. Every property is a string except pageNo and pageSize.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.MessageCenterService.Models
{
    /// <summary>
    /// 消息列表每条消息内容
    /// </summary>
    public class EachMessageListInfo
    {
        /// <summary>
        /// bizId has no counterpart in MailToastInfo, so copying a record into that type drops it.
        /// </summary>
        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string bizId { get; set; }

        /// <summary>
        /// Times stay raw strings: deserialization neither parses nor checks them, so comparing or
        /// sorting by time needs an explicit conversion first.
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

        [XmlElement("mailType")]
        [JsonProperty("mailType")]
        public string mailType { get; set; }

        [XmlElement("orderBy")]
        [JsonProperty("orderBy")]
        public string orderBy { get; set; }

        /// <summary>
        /// As ints, pageNo and pageSize read as 0 when their key or element is absent, so 0 cannot
        /// be told apart from a missing value.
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
        /// start is a string here but an int in MailToastInfo, so the same incoming value binds as
        /// text in one class and as a number in the other.
        /// </summary>
        [XmlElement("start")]
        [JsonProperty("start")]
        public string start { get; set; }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string title { get; set; }

        /// <summary>
        /// viewState is free text; this class enforces no set of allowed values.
        /// </summary>
        [XmlElement("viewState")]
        [JsonProperty("viewState")]
        public string viewState { get; set; }
    }
}
