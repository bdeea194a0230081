/*
 * Holds one message record from the message service, as string fields plus the integers pageNo and
 * pageSize. Every property has the same name in its XmlElement and JsonProperty attributes, so
 * XmlSerializer and Json.NET read and write identical field names, and renaming a field means
 * changing both attributes. It carries the same fields as MailToastInfo plus bizId, and keeps
 * start as a string where MailToastInfo uses an int.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.RecentMessages.Models
{
    public class EachMessageListInfo
    {
        /// <summary>
        /// Present only in this model, not in MailToastInfo.
        /// </summary>
        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string bizId
        {
            get;
            set;
        }

        /// <summary>
        /// Times stay as the service's text; nothing here parses or checks a date format.
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string createTime
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text like createTime, so any range comparison with createTimeEnd must parse both
        /// values first.
        /// </summary>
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

        [XmlElement("id")]
        [JsonProperty("id")]
        public string id
        {
            get;
            set;
        }

        /// <summary>
        /// Flag-like fields such as isDireSend and isOperation are strings, so their values are
        /// compared as text rather than read as booleans.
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

        /// <summary>
        /// A string, so whatever ordering text the service sends is kept unchanged.
        /// </summary>
        [XmlElement("orderBy")]
        [JsonProperty("orderBy")]
        public string orderBy
        {
            get;
            set;
        }

        /// <summary>
        /// As an int, a field missing from the JSON leaves 0, while a JSON null cannot be assigned
        /// and makes Json.NET throw.
        /// </summary>
        [XmlElement("pageNo")]
        [JsonProperty("pageNo")]
        public int pageNo
        {
            get;
            set;
        }

        /// <summary>
        /// Follows the same int rules as pageNo: 0 when absent, and an exception on null.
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
        /// A string here, unlike MailToastInfo's int start, so non-numeric text loads into this
        /// model but would fail in the other.
        /// </summary>
        [XmlElement("start")]
        [JsonProperty("start")]
        public string start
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
        /// Has the same name as the viewState query parameter that GetRecentMessagesList adds when
        /// a status is given.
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
