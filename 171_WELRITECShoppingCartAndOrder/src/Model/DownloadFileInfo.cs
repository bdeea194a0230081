/*
 * Describes one downloadable file record. Each property carries an XmlElement name and a
 * JsonProperty name with the same camel-case spelling, so XmlSerializer and Json.NET use the same
 * keys.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using Newtonsoft.Json;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class DownloadFileInfo
    {
        /// <summary>
        /// Every value, including CreateTime and Status, is kept as a raw string; nothing here
        /// parses or checks it.
        /// </summary>
        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        [XmlElement("extend")]
        [JsonProperty("extend")]
        public string Extend { get; set; }

        [JsonProperty("fileId")]
        [XmlElement("fileId")]
        public string FileId { get; set; }

        [JsonProperty("fileType")]
        [XmlElement("fileType")]
        public string FileType { get; set; }

        [JsonProperty("mode")]
        [XmlElement("mode")]
        public string Mode { get; set; }

        [JsonProperty("path")]
        [XmlElement("path")]
        public string Path { get; set; }

        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status { get; set; }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
