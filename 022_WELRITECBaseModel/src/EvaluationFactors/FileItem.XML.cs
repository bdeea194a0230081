/*
 * Describes one attached file as an XML fileItem element. Name and FileName are typed CData from
 * Comm.Library.XML, while size, id, watermark flag, signature flag and type are plain strings. The
 * auto-properties start as null, so any unset value is left out of the written XML.
 */
using System;
using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    [XmlType("fileItem")]
    public class FileItem
    {
        /// <summary>
        /// 文件大小
        /// </summary>
        [XmlElement("fileSize")]
        public string FileSize { get; set; }

        /// <summary>
        /// 文件显示名称
        /// </summary>
        [XmlElement("name")]
        public CData Name { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [XmlElement("fileName")]
        public CData FileName { get; set; }

        /// <summary>
        /// 文件ID
        /// </summary>
        [XmlElement("fileId")]
        public string FileId { get; set; }

        /// <summary>
        /// 是否包含水印
        /// </summary>
        [XmlElement("isHaveWaterMark")]
        public string IsHaveWaterMark { get; set; }

        /// <summary>
        /// 是否已签章
        /// </summary>
        [XmlElement("isHaveSignature")]
        public string IsHaveSignature { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        [XmlElement("type")]
        public string Type { get; set; }

    }
}
