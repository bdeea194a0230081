using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 表信息
    /// </summary>
    [XmlType("tableInfo")]
    public class TableInfo
    {
        /// <summary>
        /// 表ID
        /// </summary>
        [XmlElement("tableId")]
        public string TableId { get; set; }

        /// <summary>
        /// 数据编码
        /// </summary>
        [XmlElement("dataCode")]
        public string DataCode { get; set; }

        /// <summary>
        /// 表类型
        /// </summary>
        [XmlElement("tableType")]
        public string TableType { get; set; }

        /// <summary>
        /// xml文件路径
        /// </summary>
        [XmlElement("xmlPath")]
        public string XmlPath { get; set; }

        /// <summary>
        /// 标签名称
        /// </summary>
        [XmlElement("bookMarkName")]
        public string BookMarkName { get; set; }

        /// <summary>
        /// 表名称
        /// </summary>
        [XmlElement("tableName")]
        public string TableName { get; set; }

        /// <summary>
        /// 所属章节类型
        /// </summary>
        [XmlElement("relChapterType")]
        public string RelChapterType { get; set; }

        /// <summary>
        /// 是否保存为XML
        /// </summary>
        [XmlElement("isSaveTable")]
        public bool IsSaveTable { get; set; }

        // The material editor (165's FrmForWordNewEdit) and its table list read these under their element names.
        [XmlIgnore]
        public string xmlPath { get { return XmlPath; } set { XmlPath = value; } }

        [XmlIgnore]
        public string bookMarkName { get { return BookMarkName; } set { BookMarkName = value; } }

        [XmlIgnore]
        public string tableName { get { return TableName; } set { TableName = value; } }
    }
}
