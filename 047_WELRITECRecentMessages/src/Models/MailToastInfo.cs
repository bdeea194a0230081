/*
 * Holds the details of one message, found inside SingleMessageInfo, which is the type
 * GetRecentMessageDetails asks the service for. Each property's XmlElement and JsonProperty names
 * match, so both serializers use the same field names and a rename must change both attributes.
 * Its fields match EachMessageListInfo except that it has no bizId and that its start, pageNo and
 * pageSize are all integers, so numeric text is required for each of those three.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.RecentMessages.Models
{
    public class MailToastInfo
    {
        /// <summary>
        /// The creation time is kept as the service's text and is never parsed here.
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string createTime
        {
            get;
            set;
        }

        [XmlElement("createTimeBegin")]
        [JsonProperty("createTimeBegin")]
        public string createTimeBegin
        {
            get;
            set;
        }

        [XmlElement("createTimeEnd")]
        [JsonProperty("createTimeEnd")]
        public string createTimeEnd
        {
            get;
            set;
        }

        /// <summary>
        /// GetRecentMessageDetails also takes its id as a string, so no numeric conversion happens
        /// between the two.
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string id
        {
            get;
            set;
        }

        /// <summary>
        /// Flags are strings, so callers compare their text rather than test a boolean.
        /// </summary>
        [XmlElement("isDireSend")]
        [JsonProperty("isDireSend")]
        public string isDireSend
        {
            get;
            set;
        }

        [XmlElement("isOperation")]
        [JsonProperty("isOperation")]
        public string isOperation
        {
            get;
            set;
        }

        [XmlElement("levelBizIdOne")]
        [JsonProperty("levelBizIdOne")]
        public string levelBizIdOne
        {
            get;
            set;
        }

        [XmlElement("levelBizIdSecond")]
        [JsonProperty("levelBizIdSecond")]
        public string levelBizIdSecond
        {
            get;
            set;
        }

        /// <summary>
        /// The content is stored exactly as it is received.
        /// </summary>
        [XmlElement("mailContent")]
        [JsonProperty("mailContent")]
        public string mailContent
        {
            get;
            set;
        }

        [XmlElement("mailSourceDepartId")]
        [JsonProperty("mailSourceDepartId")]
        public string mailSourceDepartId
        {
            get;
            set;
        }

        [XmlElement("mailSourceName")]
        [JsonProperty("mailSourceName")]
        public string mailSourceName
        {
            get;
            set;
        }

        [XmlElement("mailSourceRealName")]
        [JsonProperty("mailSourceRealName")]
        public string mailSourceRealName
        {
            get;
            set;
        }

        [XmlElement("mailSourceRole")]
        [JsonProperty("mailSourceRole")]
        public string mailSourceRole
        {
            get;
            set;
        }

        [XmlElement("mailSourceType")]
        [JsonProperty("mailSourceType")]
        public string mailSourceType
        {
            get;
            set;
        }

        [XmlElement("mailSourceUserId")]
        [JsonProperty("mailSourceUserId")]
        public string mailSourceUserId
        {
            get;
            set;
        }

        [XmlElement("mailSourceUserName")]
        [JsonProperty("mailSourceUserName")]
        public string mailSourceUserName
        {
            get;
            set;
        }

        [XmlElement("mailType")]
        [JsonProperty("mailType")]
        public string mailType
        {
            get;
            set;
        }

        [XmlElement("orderBy")]
        [JsonProperty("orderBy")]
        public string orderBy
        {
            get;
            set;
        }

        /// <summary>
        /// As an int, a missing JSON field leaves 0, while a JSON null makes Json.NET throw and the
        /// whole detail fails to load.
        /// </summary>
        [XmlElement("pageNo")]
        [JsonProperty("pageNo")]
        public int pageNo
        {
            get;
            set;
        }

        /// <summary>
        /// Follows the same int rules as pageNo.
        /// </summary>
        [XmlElement("pageSize")]
        [JsonProperty("pageSize")]
        public int pageSize
        {
            get;
            set;
        }

        [XmlElement("receiveDepartId")]
        [JsonProperty("receiveDepartId")]
        public string receiveDepartId
        {
            get;
            set;
        }

        [XmlElement("receiveDepartName")]
        [JsonProperty("receiveDepartName")]
        public string receiveDepartName
        {
            get;
            set;
        }

        [XmlElement("receiveRealName")]
        [JsonProperty("receiveRealName")]
        public string receiveRealName
        {
            get;
            set;
        }

        [XmlElement("receiveUserId")]
        [JsonProperty("receiveUserId")]
        public string receiveUserId
        {
            get;
            set;
        }

        [XmlElement("receiveUserName")]
        [JsonProperty("receiveUserName")]
        public string receiveUserName
        {
            get;
            set;
        }

        [XmlElement("receiveUserRole")]
        [JsonProperty("receiveUserRole")]
        public string receiveUserRole
        {
            get;
            set;
        }

        /// <summary>
        /// An integer here, unlike EachMessageListInfo.start, so a non-numeric start value fails
        /// deserialization of this model.
        /// </summary>
        [XmlElement("start")]
        [JsonProperty("start")]
        public int start
        {
            get;
            set;
        }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string title
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text, with the same name as the viewState query parameter used by
        /// GetRecentMessagesList.
        /// </summary>
        [XmlElement("viewState")]
        [JsonProperty("viewState")]
        public string viewState
        {
            get;
            set;
        }
    }
}
