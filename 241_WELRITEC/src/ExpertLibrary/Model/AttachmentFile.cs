/*
 * Holds one attachment's metadata for round-tripping through XML and JSON. Stored values sit in
 * private fields behind plain properties, with serialized names fixed by attributes, while
 * FileSuffix is computed from FileName on each read.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.ExpertLibrary.Model
{
    /// <summary>
    /// 附件文件
    /// </summary>
    [Serializable]
    [XmlType("AttachmentFile")]
    public class AttachmentFile
    {
        private string downloadUrl;
        private string fileName;
        /// <summary>
        /// Size is kept as text, serialized under the name "size".
        /// </summary>
        private string fileSize;
        /// <summary>
        /// Backs FullFileName, which has no XmlElement or JsonProperty attribute, so the
        /// serializers use its property name.
        /// </summary>
        private string fullFileName;
        private string fileId;
        /// <summary>
        /// 文件下载地址
        /// </summary>
        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get => downloadUrl; set => downloadUrl = value; }
        /// <summary>
        /// 文件名
        /// </summary>
        [JsonProperty("fileName")]
        [XmlElement("fileName")]
        public string FileName { get => fileName; set => fileName = value; }
        /// <summary>
        /// 文件大小
        /// </summary>
        [XmlElement("size")]
        [JsonProperty("size")]
        public string FileSize { get => fileSize; set => fileSize = value; }
        /// <summary>
        /// 文件后缀
        /// </summary>
        public string FileSuffix
        {
            get
            {
                // A null or empty FileName yields "".
                if (!string.IsNullOrEmpty(this.FileName))
                {
                    // GetExtension keeps the dot: "report.pdf" gives ".pdf", and a name without an
                    // extension gives "".
                    return System.IO.Path.GetExtension(this.FileName);
                }

                else return "";
            }
        }

        /// <summary>
        /// 完整的文件名称
        /// </summary>
        public string FullFileName { get => fullFileName; set => fullFileName = value; }
        [XmlElement("fileId")]
        [JsonProperty("fileId")]
        public string FileId { get => fileId; set => fileId = value; }
    }
}
