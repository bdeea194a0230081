using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.GeneralFileMaker.Model
{
    /// <summary>
    /// 编辑的文件属性信息（generalFileInfo.xml）
    /// </summary>
    [XmlRoot("generalFileInfo")]
    public class FileProps
    {
        /// <summary>
        /// 文件类型编码
        /// </summary>
        [XmlElement("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// 文件关联的数据ID
        /// </summary>
        [XmlElement("relationId")]
        public string RelationID { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [XmlElement("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 文件内容
        /// </summary>
        [XmlElement("fileContent")]
        public CData FileContent { get; set; }
    }

    /// <summary>
    /// 公告信息文件（generalFileInfo.xml）的初始内容
    /// </summary>
    [XmlRoot("generalFileInfo")]
    public class BulletinItemList
    {
    }
}
