using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.WinResultNoticeModels
{
    /// <summary>
    /// 成交结果通知书
    /// </summary>
    public class WinResultNotice
    {
        /// <summary>
        /// 编号
        /// </summary>
        [XmlElement("noticeId")]
        [JsonProperty("noticeId")]
        public string NoticeId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [XmlElement("noticeTitle")]
        [JsonProperty("noticeTitle")]
        public string NoticeTitle { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }

        /// <summary>
        /// 下载Url
        /// </summary>
        [XmlElement("noticeDownUrl")]
        [JsonProperty("noticeDownUrl")]
        public string NoticeDownUrl { get; set; }

        /// <summary>
        /// 附件url集合
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }
    }

}
