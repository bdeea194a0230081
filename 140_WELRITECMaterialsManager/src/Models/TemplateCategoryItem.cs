/*
 * Catalog entry for a template or material, serialized as a template element. Flags such as
 * isEdit, isHaveUpload and isBiddingDocStruVisble are strings that the reader must parse. isUse is
 * a real bool written as XML boolean text, and IsSelected stays only in memory. Codes and names
 * come in pairs (template type, industry, professional, bid open list sub type), each saved as two
 * separate elements that this class does not keep in step. Clone returns a shallow copy.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManager.Models
{
    /// <summary>
    /// 范本清单集合
    /// </summary>
    [XmlType("template")]
    public class TemplateCategoryItem : ICloneable
    {
        /// <summary>
        /// 版本编号
        /// </summary>
        [XmlElement("versionID")]
        public string versionID
        {
            // A plain string element with no default, unlike MaterialItem's VersionID field, which
            // starts at "1.0".
            get;
            set;

        }
        /// <summary>
        /// 编号
        /// </summary>
        [XmlElement("id")]
        public string id
        {
            get;
            set;

        }
        /// <summary>
        /// 范本名称
        /// </summary>
        [XmlElement("name")]
        public string name
        {
            get;
            set;

        }


        /// <summary>
        /// The XmlElement name, not the property name, fixes the saved element, so renaming the
        /// property alone keeps existing files readable.
        /// </summary>
        [XmlElement("filePath")]
        public string filePath
        {
            get;
            set;

        }
        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement("createDate")]
        public string createDate
        {
            // Dates are stored as plain strings, so their format is whatever the writer chose, and
            // nothing checks it on load.
            get;
            set;

        }
        /// <summary>
        /// 修改时间
        /// </summary>
        [XmlElement("modifyDate")]
        public string modifyDate
        {
            get;
            set;

        }
        /// <summary>
        /// 范本类型编号
        /// </summary>
        [XmlElement("TemplateCode")]
        public string TemplateCode
        {
            get;
            set;

        }
        /// <summary>
        /// 范本类型名称
        /// </summary>
        [XmlElement("TemplateName")]
        public string TemplateName
        {
            get;
            set;

        }
        /// <summary>
        /// 行业编码
        /// </summary>
        [XmlElement("industryCode")]
        public string industryCode
        {
            get;
            set;

        }
        /// <summary>
        /// 行业名称
        /// </summary>
        [XmlElement("industryName")]
        public string industryName
        {
            get;
            set;

        }
        /// <summary>
        /// 专业编码
        /// </summary>
        [XmlElement("professionalCode")]
        public string professionalCode
        {
            get;
            set;

        }
        /// <summary>
        /// 专业名称
        /// </summary>
        [XmlElement("professionalName")]
        public string professionalName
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
        /// 是否编辑
        /// </summary>
        [XmlElement("isEdit")]
        public string isEdit
        {
            get;
            set;

        }

        /// <summary>
        /// 是否上传过平台（"true"/"false"）
        /// </summary>
        [XmlElement("isHaveUpload")]
        public string isHaveUpload { get; set; }

        /// <summary>
        /// 列表中是否勾选（不保存）
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }

        /// <summary>
        /// 素材的默认文件名（类型的 isGetSingleXmlFileName 为 true 时，编辑打开此文件）
        /// </summary>
        [XmlElement("defaultFileName")]
        public string defaultFileName { get; set; }

        /// <summary>
        /// 招标文件结构是否可见、投标文件结构（新增素材时填写的 biddingDocStruVisble / tenderingDocStruVisble）
        /// </summary>
        [XmlElement("isBiddingDocStruVisble")]
        public string isBiddingDocStruVisble { get; set; }

        /// <summary>
        /// Element names must stay spelled exactly as here, since existing XML files are matched by
        /// these names.
        /// </summary>
        [XmlElement("isTenderDocStruture")]
        public string isTenderDocStruture { get; set; }

        /// <summary>
        /// 素材所属的范本专业
        /// </summary>
        [XmlElement("templateProfessionalCode")]
        public string templateProfessionalCode { get; set; }

        /// <summary>
        /// Name counterpart to templateProfessionalCode; the two are saved independently.
        /// </summary>
        [XmlElement("templateProfessionalName")]
        public string templateProfessionalName { get; set; }

        /// <summary>
        /// 开标一览表的子类型
        /// </summary>
        [XmlElement("bidOpenListSubType")]
        public string bidOpenListSubType { get; set; }

        /// <summary>
        /// Name counterpart to bidOpenListSubType, saved as its own element.
        /// </summary>
        [XmlElement("bidOpenListSubTypeName")]
        public string bidOpenListSubTypeName { get; set; }

        /// <summary>
        /// 素材已被引用（使用）
        /// </summary>
        [XmlElement("isUse")]
        public bool isUse { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy; all members are strings or bools, so the copy can be changed without
            // affecting the original.
            TemplateCategoryItem cloneItem = (TemplateCategoryItem)this.MemberwiseClone();
            return cloneItem;

        }
    }
}
