/*
 * Describes one clarification notice and the bidder's receipt of it, mapped to the same names in
 * XML and JSON. It has two separate attachment lists: the notice's own files and the files
 * returned with the receipt. Status and time fields stay as the raw strings supplied.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.InventService.Model
{
    public class Clarification
    {
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        [XmlElement("clarifyType")]
        [JsonProperty("clarifyType")]
        public string clarifyType { get; set; }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// Carries no XmlElement or JsonProperty attribute, so Json.NET writes it under its C#
        /// name. It has no setter and is recomputed on every read by passing CreateTime to
        /// DateTimeConvert.ToMinutes.
        /// </summary>
        public string CreateTimeToMinutes {
            get {
                return Comm.Library.DateTimeConvert.ToMinutes(this.CreateTime);
            }
        }
        /// <summary>
        /// Stays null when the source omits it, so callers should test it before enumerating.
        /// </summary>
        [XmlElement("clarifyattachmentFileList")]
        [JsonProperty("clarifyattachmentFileList")]
        public List<AttachmentFile> ClarifyattachmentFileList { get; set; }
        /// <summary>
        /// 回执状态0：未回执 1：已回执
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
        /// 回执状态，1正常，2禁止澄清
        /// </summary>
        [XmlElement("receiptStatus")]
        [JsonProperty("receiptStatus")]
        public string ReceiptStatus { get; set; }
        /// <summary>
        /// 回执附件
        /// </summary>
        [XmlElement("recepitAttachmentFileList")]
        [JsonProperty("recepitAttachmentFileList")]
        public List<AttachmentFile> RecepitAttachmentFileList { get; set; }
        /// <summary>
        /// 阶段1,阶段2，1,2在澄清中可以前端进行判断，如果有这个澄清文件则不允许再次上传，且确认函必传，否则判断不明显
        /// </summary>
        [XmlElement("stageIds")]
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
    }
}
