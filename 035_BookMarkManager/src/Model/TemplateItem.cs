/*
 * Describes one template entry as XmlSerializer maps it from a template element. Every field is
 * kept as a string, dates included, so no parsing or validation happens here, and Clone returns a
 * shallow copy.
 */
using System;

namespace BookMarkManager.Model
{
    /// <summary>
    /// 模板类，包括报价编制、方案模板、文件模板、财务报价模板
    /// </summary>
    [System.Xml.Serialization.XmlType("template")]
    public class TemplateItem:ICloneable
    {
        /// <summary>
        /// 版本编码
        /// </summary>
        [System.Xml.Serialization.XmlElement("versionID")]
        public string versionID { get; set; }

        /// <summary>
        /// 唯一ID
        /// </summary>
        [System.Xml.Serialization.XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        /// 模板文件名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("name")]
        public string name { get; set; }

        /// <summary>
        /// 附件模板路径
        /// </summary>
        [System.Xml.Serialization.XmlElement("filePath")]
        public string filePath { get; set; }

        /// <summary>
        /// 默认文件名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("defaultFileName")]
        public string defaultFileName { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [System.Xml.Serialization.XmlElement("createDate")]
        public string createDate { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [System.Xml.Serialization.XmlElement("modifyDate")]
        public string modifyDate { get; set; }
        
        /// <summary>
        /// XmlSerializer matches element names case-sensitively, so this one must appear in the XML
        /// as "TemplateCode", not in the camelCase used by the fields above.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TemplateCode")]
        public string TemplateCode { get; set; }
        /// <summary>
        /// TemplateName differs from name only in casing, and the two map to separate elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TemplateName")]
        public string TemplateName { get; set; }
        /// <summary>
        /// Each code and name field is read independently; a missing element leaves its property
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("industryCode")]
        public string industryCode { get; set; }
        [System.Xml.Serialization.XmlElement("industryName")]
        public string industryName { get; set; }
        [System.Xml.Serialization.XmlElement("professionalCode")]
        public string professionalCode { get; set; }
        [System.Xml.Serialization.XmlElement("professionalName")]
        public string professionalName { get; set; }
        [System.Xml.Serialization.XmlElement("introduction")]
        public string introduction { get; set; }
       
        /// <summary>
        ///  实现备份--浅克隆的方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Every member is a string, so the shallow copy shares no mutable state with the
            // original.
            TemplateItem objTemplateItem =(TemplateItem)this.MemberwiseClone();
            return objTemplateItem;
        }
    }
}
