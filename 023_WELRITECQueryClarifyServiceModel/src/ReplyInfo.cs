using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 回复附件模型
    /// </summary>
    [XmlType("replyInfo")]
    public class ReplyInfo
    {
        /// <summary>
        /// 回复时间
        /// </summary>
        [XmlElement("replyTime")]
        [JsonProperty("replyTime")]
        public string ReplyTime { get; set; }

        /// <summary>
        /// 回复附件
        /// </summary>
        [XmlElement("replyAttachmentFileList")]
        [JsonProperty("replyAttachmentFileList")]
        public List<AttachmentFile> ReplyAttachmentFileList { get; set; }
    }
}
