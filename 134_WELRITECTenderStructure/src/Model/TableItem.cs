/*
 * Describes one table that a chapter refers to, serialized as a "tableInfo" element with its text
 * fields as child elements. IsSelected is marked XmlIgnore and lives only in memory. ChapterItem
 * keeps these entries in TableInfoList and shares them with its clones.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.TenderStructure.Model
{
    /// <summary>
    /// 表格信息
    /// </summary>
    [XmlType("tableInfo")]
    public class TableItem : ICloneable
    {
        /// <summary>
        /// 表格类型，如：资格评审索引表、初步评审索引表。
        /// <remarks>详细参见：EvaluationIndexTableType枚举</remarks>
        /// </summary>
        [XmlElement("tableType")]
        public string TableType
        {
            get;
            set;
        }

        /// <summary>
        /// 目标表格xml文件路径
        /// </summary>
        [XmlElement("xmlPath")]
        public string XmlPath
        {
            get;
            set;
        }

        /// <summary>
        /// 目标表格对应的书签名称
        /// </summary>
        [XmlElement("bookMarkName")]
        public string BookMarkName
        {
            get;
            set;
        }

        /// <summary>
        /// 显示表格名称
        /// </summary>
        [XmlElement("tableName")]
        public string TableName
        {
            get;
            set;
        }

        /// <summary>
        /// 表格code号
        /// </summary>
        [XmlElement("dataCode")]
        public string DataCode
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是当前选中的项，仅当前会话时候，采用此属性
        /// </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            get;
            set;
        }

        #region ICloneable 成员

        public object Clone()
        {
            // A memberwise copy is enough for an independent clone, because every field is an
            // immutable string or a bool and nothing mutable is shared. IsSelected is copied too,
            // even though it is never serialized.
            TableItem newChapterItem = (TableItem)this.MemberwiseClone();
            return newChapterItem;
        }

        #endregion
    }
}
