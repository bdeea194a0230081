/*
 * One material record, written by XmlSerializer as a material element whose child names come from
 * the XmlElement attributes rather than the property names. The bool Status is XmlIgnore and lives
 * only in memory, while the string status is saved. Clone gives a shallow copy that is independent
 * because every member is a string or bool.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    /// <summary>
    /// 素材Item
    /// </summary>
    [XmlType("material")]
    public class MaterialItem : ICloneable
    {
        /// <summary>
        /// A public field without attributes; XmlSerializer still writes public read/write fields,
        /// so this appears as a VersionID element and keeps "1.0" when the element is absent on
        /// load.
        /// </summary>
        public string VersionID = "1.0";
        
        /// <summary>
        /// 标识
        /// </summary>
        [XmlElement("id")]
        public string id
        {
            set;
            get;
        }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            set;
            get;
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        [XmlElement("fileType")]
        public string FileType
        {
            set;
            get;
        }

        /// <summary>
        /// 文件路径
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath
        {
            set;
            get;
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        [XmlElement("modificationDate")]
        public string ModificationDate
        {
            set;
            get;
        }

        /// <summary>
        /// 材料类型Id
        /// </summary>
        [XmlElement("materialTypeId")]
        public string MaterialTypeId
        {
            set;
            get;
        }

        /// <summary>
        /// 材料类型名称
        /// </summary>
        [XmlElement("materialTypeName")]
        public string MaterialTypeName
        {
            set;
            get;
        }



        /// <summary>
        /// 文件类型
        /// </summary>
        [XmlElement("type")]
        public string type
        {
            // Saved as "type", separate from FileType, which is saved as "fileType"; the two
            // values are not linked in this class.
            get;
            set;

        }
        /// <summary>
        /// 行业
        /// </summary>
        [XmlElement("industryType")]
        public string industryType
        {
            get;
            set;

        }

        /// <summary>
        /// 专业
        /// </summary>
        [XmlElement("professional")]
        public string professional
        {
            get;
            set;


        }
        /// <summary>
        /// 简介
        /// </summary>
        [XmlElement("introduction")]
        public string introduction
        {
            get;
            set;

        }

        /// <summary>
        /// 状态
        /// </summary>
        [XmlElement("status")]
        public string status
        {
            get;
            set;

        }

        /// <summary>
        /// 前端判断状态
        /// </summary>
        [XmlIgnore]
        public bool Status
        {
            // C# names are case-sensitive, so Status and status are separate members, and only the
            // string one reaches the XML file.
            get;
            set;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every member; all are strings or bool, so edits to the clone
            // do not reach the original.
            MaterialItem cloneItem = (MaterialItem)this.MemberwiseClone();
            return cloneItem;

        }
    }
}
