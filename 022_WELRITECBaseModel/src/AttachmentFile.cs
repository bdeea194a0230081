/*
 * Holds one file attachment. Download URL, name and size are bound to JSON keys through Newtonsoft
 * attributes, while FullFileName and FileId carry no attribute and use their property names. The
 * suffix is computed from FileName and is never stored.
 */
using System.IO;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel
{
    /// <summary>
    ///     文件附件
    /// </summary>
    public class AttachmentFile
    {
        /// <summary>
        ///     下载地址
        /// </summary>
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        ///     文件名
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }


        /// <summary>
        ///     文件大小
        /// </summary>
        [JsonProperty("size")]
        public string FileSize { get; set; }

        public string FileSuffix
        {
            get
            {
                // Path.GetExtension keeps the dot, so "report.pdf" gives ".pdf". A name without a
                // dot yields an empty string.
                if (!string.IsNullOrEmpty(FileName)) return Path.GetExtension(FileName);
                else return "";
            }
        }

        public string FullFileName { get; set; }


        public string FileId { get; set; }
    }
}
