/*
 * Defines the shapes of message-service results, with each property bound to the same name for
 * both XML and JSON serialization. MessageStatusInfo carries a result text, a status and a count.
 * MessageListsInfo carries one page of OlvShowMessageInfo records together with its paging
 * numbers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;


namespace WELRITEC.RecentMessages.Models
{
    /// <summary>
    /// All three values are strings, so any numeric check on ret or size has to parse them first.
    /// </summary>
    public class MessageStatusInfo
    {
        /// <summary>
        /// 结果信息
        /// </summary>
        [XmlElement("msg")]
        [JsonProperty("msg")]
        public string msg { get; set; }
        /// <summary>
        /// 结果状态
        /// </summary>
        [XmlElement("ret")]
        [JsonProperty("ret")]
        public string ret { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [XmlElement("size")]
        [JsonProperty("size")]
        public string size { get; set; }
    }

    /// <summary>
    /// 列表data
    /// </summary>
    public class MessageListsInfo
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        [XmlElement("allTotal")]
        [JsonProperty("allTotal")]
        public int allTotal { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        [XmlElement("current")]
        [JsonProperty("current")]
        public int current { get; set; }
        /// <summary>
        /// 页大小
        /// </summary>
        [XmlElement("size")]
        [JsonProperty("size")]
        public int size { get; set; }
        /// <summary>
        /// 标识列表数据
        /// </summary>
        [XmlElement("records")]
        [JsonProperty("records")]
        public List<OlvShowMessageInfo> records { get; set; }
        /// <summary>
        /// 起始记录号
        /// </summary>
        [XmlElement("start")]
        [JsonProperty("start")]
        public int start { get; set; }
        /// <summary>
        /// 最后记录号
        /// </summary>
        [XmlElement("total")]
        [JsonProperty("total")]
        public int total { get; set; }
        /// <summary>
        /// Maps the pages element and property like its neighbours; when the value is absent it
        /// deserializes to 0.
        /// </summary>
        [XmlElement("pages")]
        [JsonProperty("pages")]
        public int pages { get; set; }
    }

}
