/*
 * Carries one clarification document record between the service and its callers, mapped to the
 * same camel-case names in XML (XmlSerializer) and JSON (Json.NET). Every value, including times,
 * status codes and the type code, is held as a plain string, so neither serializer parses or
 * checks it. Its attachment lists hold AttachmentFile items. Because the lists are marked with
 * XmlElement, each item is written as a repeated element directly inside clarifyAddendum, with no
 * wrapping list element.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 澄清文件信息实体
    /// </summary>
    [XmlType("clarifyAddendum")]
    public class ClarifyAddendum
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 类型(01:答疑 02:澄清 03:变更补遗)
        /// </summary>
        [XmlElement("clarifyType")]
        [JsonProperty("clarifyType")]
        public string clarifyType { get; set; }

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
            // Recomputed on each read by passing the raw CreateTime string to
            // DateTimeConvert.ToMinutes. Nothing is cached, so it follows any later change to
            // CreateTime. It has no setter, so XmlSerializer leaves it out, while Json.NET writes
            // it under the name CreateTimeToMinutes and ignores it when reading.
            get { return Comm.Library.DateTimeConvert.ToMinutes(CreateTime); }
        }

        /// <summary>
        /// 附件
        /// </summary>
        [XmlElement("clarifyattachmentFileList")]
        [JsonProperty("clarifyattachmentFileList")]
        public List<AttachmentFile> ClarifyattachmentFileList { get; set; }

        /// <summary>
        /// 阅读状态(0为未阅读 1是已阅读)
        /// </summary>
        [XmlElement("readStatus")]
        [JsonProperty("readStatus")]
        public string ReadStatus { get; set; }

        /// <summary>
        /// 回执时间
        /// </summary>
        [XmlElement("receiptTime")]
        [JsonProperty("receiptTime")]
        public string ReceiptTime { get; set; }

        /// <summary>
        /// 回执状态(1 为已回执)
        /// </summary>
        [XmlElement("receiptStatus")]
        [JsonProperty("receiptStatus")]
        public string ReceiptStatus { get; set; }

        /// <summary>
        /// 回执文件附件
        /// </summary>
        [XmlElement("recepitAttachmentFileList")]
        [JsonProperty("recepitAttachmentFileList")]
        public List<AttachmentFile> RecepitAttachmentFileList { get; set; }

        /// <summary>
        /// 环节Id
        /// </summary>
        [XmlElement("stageIds")]
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

    }
}
