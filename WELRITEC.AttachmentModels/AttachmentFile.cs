using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.AttachmentModels
{
    /// <summary>
    /// 附件信息：服务返回的附件（JSON），也是随文件一起打包上传的附件索引（XML，根节点由调用方给出，
    /// 如 attachmentFileList）
    /// </summary>
    [Serializable]
    [XmlType("attachmentFile")]
    public class AttachmentFile
    {
        /// <summary>
        /// 附件ID（本地缓存文件名为 Id + Ext）
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 附件名称（含扩展名）
        /// </summary>
        [XmlElement("name")]
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 扩展名，带或不带点（如 ".pdf" 或 "pdf"）
        /// </summary>
        [XmlElement("ext")]
        [JsonProperty("ext")]
        public string Ext { get; set; }

        /// <summary>
        /// 文件大小（字节数的文本）
        /// </summary>
        [XmlElement("fileSize")]
        [JsonProperty("fileSize")]
        public string FileSize { get; set; }

        /// <summary>
        /// 文件类型：00 主文件，01 附件
        /// </summary>
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// 状态：00 已有，01 新增（上传成功），02 删除
        /// </summary>
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 本地文件完整路径
        /// </summary>
        public string FullFileName { get; set; }
    }
}
