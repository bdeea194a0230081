using System.Collections.Generic;
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    /// <summary>
    /// 表格（表格XML的根 table：rowCount、columnCount 属性，tr 行）
    /// </summary>
    [XmlType("table")]
    public class GridTable
    {
        /// <summary>
        /// 行数（含表头行）
        /// </summary>
        [XmlAttribute("rowCount")]
        public int RowCount { get; set; }

        /// <summary>
        /// 列数
        /// </summary>
        [XmlAttribute("columnCount")]
        public int ColumnCount { get; set; }

        /// <summary>
        /// 表格行
        /// </summary>
        [XmlElement("tr")]
        public List<TableRow> TableRows { get; set; }
    }
}
