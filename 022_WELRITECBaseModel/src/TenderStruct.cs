using System;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// One bid document chapter, serialized as a "chapter" element. Chapters link to a parent
    /// through ParentId. Every value, Level and Index included, is a string, so ordering by Index
    /// without parsing is textual: "10" sorts before "9". Element names come from the XmlElement
    /// attributes, so renaming a property such as id or fileName leaves the XML unchanged.
    /// </summary>
    [XmlType("chapter")]
    public class TenderStruct
    {
        /// <summary>
        ///     标书编码
        /// </summary>
        [XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        ///     标书名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        ///     目录标题
        /// </summary>
        [XmlElement("title")]
        public string Title { get; set; }


        /// <summary>
        ///     标书部分  00，10，20，30
        /// </summary>
        [XmlElement("tenderSection")]
        public string TenderSection { get; set; }


        /// <summary>
        ///     首段类型
        /// </summary>
        [XmlElement("chapterType")]
        public string ChapterType { get; set; }


        /// <summary>
        ///     文件名称
        /// </summary>
        [XmlElement("fileName")]
        public string fileName { get; set; }


        /// <summary>
        ///     文件保存路径
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath { get; set; }


        /// <summary>
        ///     父章节ID
        /// </summary>
        [XmlElement("parentId")]
        public string ParentId { get; set; }


        /// <summary>
        ///     目录层级
        /// </summary>
        [XmlElement("level")]
        public string Level { get; set; }

        /// <summary>
        ///     文件是否可被用户修改
        /// </summary>
        [XmlElement("canEditor")]
        public string CanEditor { get; set; }

        /// <summary>
        ///     是否在响应文件可用
        /// </summary>
        [XmlElement("isNeedResponse")]
        public string IsNeedResponse { get; set; }


        /// <summary>
        ///     是否在签章时可用
        /// </summary>
        [XmlElement("isNeedSign")]
        public string IsNeedSign { get; set; }


        /// <summary>
        ///     顺序号
        /// </summary>
        [XmlElement("index")]
        public string Index { get; set; }


        /// <summary>
        ///     备注说明
        /// </summary>
        [XmlElement("remarks")]
        public string Remarks { get; set; }

        /// <summary>
        ///     关联文件类型
        /// </summary>
        [XmlElement("relChapterType")]
        public string RelChapterType { get; set; }
    }
}
