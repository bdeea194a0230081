/*
 * Holds one downloadable file record, such as a packaged invoice download. Each property maps to
 * the same camel-case name for both XmlSerializer elements and Json.NET, so one object can be read
 * from either format.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.ShoppingCartAndOrderV2.Model
{
    /// <summary>
    /// Every member is a string, so identifiers, times and codes pass through unparsed and
    /// unvalidated.
    /// </summary>
    public class DownloadFileInfo
    {
        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId
        {
            get;
            set;
        }

        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title
        {
            get;
            set;
        }

        [XmlElement("extend")]
        [JsonProperty("extend")]
        public string Extend
        {
            get;
            set;
        }

        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType
        {
            get;
            set;
        }


        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string BizId
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text; any date format in the data is neither checked nor converted here.
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Refers to the file's location as given in the data; nothing here combines it with a
        /// local root.
        /// </summary>
        [XmlElement("path")]
        [JsonProperty("path")]
        public string Path
        {
            get;
            set;
        }

        /// <summary>
        /// 发票下载打包模式
        /// </summary>
        [XmlElement("mode")]
        [JsonProperty("mode")]
        public string Mode
        {
            get;
            set;
        }

        /// <summary>
        /// 发票下载打包状态
        /// </summary>
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status
        {
            get;
            set;
        }

    }
}
