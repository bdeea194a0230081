/*
 * Holds one answer document entry exchanged as XML or JSON, with each property mapped to the same
 * element and property name in both formats. It has the same fields as ClarifyAddendum, except
 * that it has no StageIds and spells its identifier property id. Times and status codes stay as
 * strings and are not parsed. The attachment lists, marked XmlElement, serialize as repeated
 * elements without a wrapper element.
 */
using WELRITEC.AttachmentModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyService.Model
{
    /// <summary>
    /// 答疑文件信息实体
    /// </summary>
    [XmlType("clarifyInfo")]
    public class ClarifyInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string id { get; set; }

        /// <summary>
        /// 类型(01:答疑 02:澄清 03:变更补遗)
        /// </summary>
        [XmlElement("clarifyType")]
        [JsonProperty("clarifyType")]
        public string ClarifyType { get; set; }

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
            // Derived rather than stored: each access passes CreateTime to
            // DateTimeConvert.ToMinutes and returns that result. It has no setter and no mapping
            // attribute, so XmlSerializer skips it. Json.NET writes it as CreateTimeToMinutes on
            // output and does nothing with it on input.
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

    }
}
