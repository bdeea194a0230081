using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
     /// <summary>
    /// 附件文件
    /// </summary>
    public class CountryAttachmentFile
    {
        /// <summary>
        /// 附件Code
        /// </summary>
        [XmlElement("attachmentCode")]
        [JsonProperty("attachmentCode")]
        public string AttachmentCode { get; set; }

        /// <summary>
        ///附件文件名称
        /// </summary>
        [XmlElement("attachmentFileName")]
        [JsonProperty("attachmentFileName")]
        public string AttachmentFileName { get; set; }

        /// <summary>
        ///文件类型
        /// </summary>
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        ///时间戳
        /// </summary>
        [XmlElement("dataTimestamp")]
        [JsonProperty("dataTimestamp")]
        public string DataTimestamp { get; set; }

        /// <summary>
        ///附件md5值
        /// </summary>
        [XmlElement("attachmentMd5")]
        [JsonProperty("attachmentMd5")]
        public string attachmentMd5 { get; set; }

        /// <summary>
        ///下载地址
        /// </summary>
        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 附件大小
        /// </summary>
        [XmlElement("attachmentSize")]
        [JsonProperty("attachmentSize")]
        public string attachmentSize { get; set; }
    }
}
