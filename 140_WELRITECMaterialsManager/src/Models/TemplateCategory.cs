/*
 * Describes one template category as it is stored in XML: its file path, form class, image, start
 * type and upload type, plus several switches stored as text that are compared with "true".
 * IsGroup is the only member that is not saved; it marks grouping nodes that the navigation builds
 * in memory. Clone gives a shallow copy, and because every saved member is a string or a bool, the
 * copy is fully independent.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    [XmlTypeAttribute("TemplateCategory")]
    public class TemplateCategory : ICloneable
    {
        [XmlElement("id")]
        public string id { get; set; }      

        [XmlElement("code")]
        public string code{get;set;}

        [XmlElement("name")]
        public string Name{get;set;}

        [XmlElement("FileType")]
        public string FileType{get;set;}

        [XmlElement("filepath")]
        public string filepath{get;set;}

        [XmlElement("frmClassName")]
        public string frmClassName{get;set;}

        /// <summary>
        /// Stored as text like the other switches here, so the file keeps whatever value it was
        /// given instead of forcing a bool.
        /// </summary>
        [XmlElement("isShow")]
        public string isShow{get;set;}

        [XmlElement("imagePath")]
        public string imagePath{get;set;}

        [XmlElement("ExeStartType")]
        public string ExeStartType{get;set;}

        [XmlElement("uploadFileType")]
        public string uploadFileType { get; set; }

        /// <summary>
        /// 分组：导航中同组的类型归在此名称下（GroupVisible 为 "true" 时）
        /// </summary>
        [XmlElement("GroupName")]
        public string GroupName { get; set; }

        [XmlElement("GroupVisible")]
        public string GroupVisible { get; set; }

        /// <summary>
        /// 导航中代表一个分组的节点（不保存）
        /// </summary>
        [XmlIgnore]
        public bool IsGroup { get; set; }

        /// <summary>
        /// "true"：此类型的素材编辑时打开素材的默认文件（defaultFileName）
        /// </summary>
        [XmlElement("isGetSingleXmlFileName")]
        public string isGetSingleXmlFileName { get; set; }

        /// <summary>
        /// "true"：此类型的素材可被引用，引用它的文件记在 ReferencedFileDirectory 下
        /// </summary>
        [XmlElement("IsReferenced")]
        public string IsReferenced { get; set; }

        /// <summary>
        /// Used together with IsReferenced; it names where the referencing files are recorded.
        /// </summary>
        [XmlElement("ReferencedFileDirectory")]
        public string ReferencedFileDirectory { get; set; }

        /// <summary>
        /// 编辑时是否显示表格（"true"）
        /// </summary>
        [XmlElement("tableVisible")]
        public string tableVisible { get; set; }

        /// <summary>
        /// 编辑时是否显示文件锁定（"true"）
        /// </summary>
        [XmlElement("fileLockVisible")]
        public string fileLockVisible { get; set; }

        public object Clone()
        {
            // All members are strings or a bool, so the shallow copy shares no mutable state with
            // the original.
            return (TemplateCategory)MemberwiseClone();
        }
    }
}
