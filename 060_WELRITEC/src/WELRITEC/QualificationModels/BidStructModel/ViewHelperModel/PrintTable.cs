using System.Collections.Generic;

namespace WELRITEC.QualificationModels.BidStructModel.ViewHelperModel
{
    /// <summary>
    /// 打印的表格对象
    /// </summary>
    [System.Xml.Serialization.XmlType("printTable")]
    public class PrintTable
    {
        /// <summary>
        /// 表格名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("tableName")]
        public string TableName { get; set; }
        /// <summary>
        /// 打印类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("printType")]
        public string PrintType { get; set; }

        /// <summary>
        /// 表格对象名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("tableModelName")]
        public string TableModelName { get; set; }

        /// <summary>
        /// 打印的列对象
        /// </summary>
        [System.Xml.Serialization.XmlArray("printColmns")]
        public List<PrintColmn> PrintColmns { get; set; }
    }

    /// <summary>
    /// 打印的列对象
    /// </summary>
    [System.Xml.Serialization.XmlType("printColmn")]
    public class PrintColmn
    {
        /// <summary>
        /// 打印的文字
        /// </summary>
        [System.Xml.Serialization.XmlElement("printText")]
        public string PrintText { get; set; }
        /// <summary>
        /// 其他控文字
        /// </summary>
        [System.Xml.Serialization.XmlElement("otherText")]
        public string OtherText { get; set; }
        /// <summary>
        /// 列头的样式
        /// </summary>
        [System.Xml.Serialization.XmlElement("headerStyle")]
        public string HeaderStyle { get; set; }
        /// <summary>
        /// 单元格的样式
        /// </summary>
        [System.Xml.Serialization.XmlElement("cellStyle")]
        public string CellStyle { get; set; }
        /// <summary>
        /// 对应对象表中的对象属性名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("modelName")]
        public string ModelName { get; set; }

        /// <summary>
        ///  列的百分比
        /// </summary>
        [System.Xml.Serialization.XmlElement("cellWidthPercent")]
        public string CellWidthPercent { get; set; }
        /// <summary>
        /// 单元格的列坐标
        /// </summary>
        [System.Xml.Serialization.XmlElement("colIndex")]
        public int ColIndex { get; set; }
        /// <summary>
        /// 对应Excel表格中的横坐标
        /// </summary>
        [System.Xml.Serialization.XmlElement("rowIndex")]
        public int RowIndex { get; set; }
        /// <summary>
        /// 合并横坐标的列数
        /// </summary>
        [System.Xml.Serialization.XmlElement("mergeColCount")]
        public int MergeColCount { get; set; }
        /// <summary>
        /// 合并纵坐标的行数
        /// </summary>
        [System.Xml.Serialization.XmlElement("mergeRowCount")]
        public int MergeRowCount { get; set; }
    }
}
