using System.Xml.Serialization;

namespace WELRITEC.CountryPublicBiddingInfo.Model
{
    /// <summary>
    /// 公告附件索引项（bulletinInfoFileIndex.xml 的 attachmentFileList 中的一项）
    /// </summary>
    [XmlType("attachmentFile")]
    public class BulletinInfoFileIndexItem
    {
        /// <summary>
        /// 文件的原名称（如 BulletinPDFFile）
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 打包后的文件名称
        /// </summary>
        [XmlElement("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// 文件类型（bulletin、bulletinSigned、bulletinSignedSwf ...）
        /// </summary>
        [XmlElement("type")]
        public string Type { get; set; }
    }
}
