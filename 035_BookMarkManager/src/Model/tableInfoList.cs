/*
 * Root wrapper that XmlSerializer maps from a data element holding repeated tableInfo children.
 */
using System.Collections.Generic;

namespace BookMarkManager.Model
{
    /// <summary>
    /// 表格列表
    /// </summary>
    [System.Xml.Serialization.XmlType("data")]
    public class TableInfoList
    {
        /// <summary>
        /// 内容列表
        /// </summary>
        [System.Xml.Serialization.XmlElement("tableInfo")]
        public List<TableInfo> ItemList
        {
            set { tableInfoList = value; }
            get { return tableInfoList; }
        }

        /// <summary>
        /// Starts empty so ItemList is non-null on a newly constructed object.
        /// </summary>
        private List<TableInfo> tableInfoList = new List<TableInfo>();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public TableInfoList()
        {
        }
    }
}
