/*
 * Models a template catalogue for XML: a templateItemList root holds repeated templateItem
 * elements, each with id, name, file type, project type, sort number and path. Both classes start
 * with defaults, so a freshly built item has empty strings and a new list has an empty collection
 * rather than nulls.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.BaseModel;

namespace WELRITEC.BaseModel
{
    /// <summary>
    ///   模版项列表
    /// </summary>
    [XmlType("templateItem")]
    public class TemplateItem
    {
        /// <summary>
        ///     构造函数
        /// </summary>
        public TemplateItem()
        {
            // XmlSerializer omits null strings but writes empty ones, so with these defaults every
            // element of a new item appears in the output.
            Id = "";
            Name = "";
            FileType = "";
            TenderProjectType = "";
            SortNo = "";
            FilePath = "";
        }

        /// <summary>
        ///     项目编号
        /// </summary>
        [XmlElement("id")]
        public string Id { get; set; }

        /// <summary>
        ///     内容
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        ///     文件类型
        /// </summary>
        [XmlElement("fileType")]
        public string FileType { get; set; }

        /// <summary>
        ///     项目类型
        /// </summary>
        [XmlElement("tenderProjectType")]
        public string TenderProjectType { get; set; }


        /// <summary>
        /// Read-only, so XmlSerializer neither writes nor reads it.
        /// </summary>
        public string TenderProjectTypeStr
        {
            get
            {
                // Only the exact code "02" gives the procurement label. Any other value, including
                // the empty default, gives the tender label.
                if (TenderProjectType == "02")
                {
                    return "采购项目";
                }
                else
                {
                    return "招标项目";
                }
            }
        }
        /// <summary>
        ///     顺序号
        /// </summary>
        [XmlElement("sortNo")]
        public string SortNo { get; set; }


        /// <summary>
        ///     文件路径，或URL地址
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath { get; set; }
    }

    /// <summary>
    ///     模版项内容
    /// </summary>
    [XmlType("templateItemList")]
    public class TemplateItemList
    {
        /// <summary>
        ///     标书格式在线云文件
        /// </summary>
        public static readonly string TemplateFileName =
            "TemplateItems.xml";

        public TemplateItemList()
        {
            // Created up front so that a list with no templateItem elements still has an empty
            // ItemList.
            _templateItems = new List<TemplateItem>();
        }

        /// <summary>
        /// Because of the XmlElement attribute on ItemList, each entry is written as a direct
        /// templateItem child of the root, with no wrapping element.
        /// </summary>
        private List<TemplateItem> _templateItems;

        /// <summary>
        ///    项目列表
        /// </summary>
        [XmlElement("templateItem")]
        public List<TemplateItem> ItemList
        {
            get { return _templateItems; }
            // Assigning null replaces the constructor's empty list, so later reads return null.
            set { _templateItems = value; }
        }
    }
}
