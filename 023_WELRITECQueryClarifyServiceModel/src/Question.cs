/*
 * Models one raised question with its own attachments and a list of ReplyInfo entries, each
 * pairing a reply time with that reply's files. It is serialized through XmlSerializer and
 * Json.NET under matching names. ReplyStatus is a separate string and is not computed from
 * ReplyInfoList.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 提疑问题
    /// </summary>
    [XmlType("question")]
    public class Question
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 回复时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 格式化后的创建时间
        /// </summary>
        public string CreateTimeToMinutes
        {
            // Computed on every get from CreateTime through DateTimeConvert.ToMinutes.
            // XmlSerializer leaves it out because it has no setter, while Json.NET still writes it
            // under its property name.
            get { return Comm.Library.DateTimeConvert.ToMinutes(CreateTime); }
        }

        /// <summary>
        /// 附件
        /// </summary>
        [XmlElement("questionAttachmentFileList")]
        [JsonProperty("questionAttachmentFileList")]
        public List<AttachmentFile> QuestionAttachmentFileList { get; set; }

        /// <summary>
        /// 回复状态(0为未回复1为已回复)
        /// </summary>
        [XmlElement("replyStatus")]
        [JsonProperty("replyStatus")]
        public string ReplyStatus { get; set; }

        /// <summary>
        /// 回复相关(回复时间、附件等)
        /// </summary>
        [XmlElement("replyInfoList")]
        [JsonProperty("replyInfoList")]
        public List<ReplyInfo> ReplyInfoList { get; set; }
    }
}
