using System.Xml.Serialization;

namespace WELRITEC.GeneralFileMaker.Model
{
    /// <summary>
    /// 文件索引项（generalFileList）：正文 general、通知书 NoticeFile、附件
    /// </summary>
    [XmlType("generalFile")]
    public class BulletinInfoFileIndexItem
    {
        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("fileId")]
        public string FileId { get; set; }

        [XmlElement("fileName")]
        public string FileName { get; set; }

        [XmlElement("fileExt")]
        public string FileExt { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }

        /// <summary>
        /// 供应商ID（按供应商生成的文件）
        /// </summary>
        [XmlElement("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 附件类型（多附件 multiAttachment）
        /// </summary>
        [XmlElement("attachmentType")]
        public string AttachmentType { get; set; }
    }
}
