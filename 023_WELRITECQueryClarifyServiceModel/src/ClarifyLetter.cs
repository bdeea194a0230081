using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 提疑信函
    /// </summary>
    [XmlType("clarifyLetter")]
    public class ClarifyLetter
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 阅读状态(0为未阅读 1是已阅读)
        /// </summary>
        [XmlElement("readStatus")]
        [JsonProperty("readStatus")]
        public string ReadStatus { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 问题集合
        /// </summary>
        [XmlElement("questionList")]
        [JsonProperty("questionList")]
        public string QuestionList { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 附件集合
        /// </summary>
        [XmlElement("clarifyLetterAttachmentFileList")]
        [JsonProperty("clarifyLetterAttachmentFileList")]
        public List<AttachmentFile> ClarifyLetterAttachmentFileList { get; set; }

        /// <summary>
        /// 回复截至时间
        /// </summary>
        [XmlElement("replyEndTime")]
        [JsonProperty("replyEndTime")]
        public string ReplyEndTime { get; set; }

        /// <summary>
        /// 回复状态(0为未回复1为已回复)
        /// </summary>
        [XmlElement("replyStatus")]
        [JsonProperty("replyStatus")]
        public string ReplyStatus { get; set; }

        /// <summary>
        /// 回复附件
        /// </summary>
        [XmlElement("replyAttachmentFileList")]
        [JsonProperty("replyAttachmentFileList")]
        public List<AttachmentFile> ReplyAttachmentFileList { get; set; }

        /// <summary>
        /// 环节Id
        /// </summary>
        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 招标人名称
        /// </summary>
        [XmlElement("managerName")]
        [JsonProperty("managerName")]
        public string ManagerName { get; set; }

        /// <summary>
        /// 澄清类型（01 按澄清回复函模板填写）
        /// </summary>
        [XmlElement("clarificationType")]
        [JsonProperty("clarificationType")]
        public string ClarificationType { get; set; }
    }
}
