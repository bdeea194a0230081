/*
 * Describes one table column for XML serialization: its heading text, a model name, header and
 * cell style strings, width values, a row index and a flag for showing it on a grid. Every value
 * except the flag is plain text, so any parsing of widths or indexes happens in the code that
 * reads these objects. The two style enums and the delegate holder are separate types declared
 * beside it.
 */
using Comm.Library.XML;
using System.Windows.Forms;

namespace WELRITEC.QualificationModels.BidFile.ViewModel
{
    /// <summary>
    /// 标题列Model
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("titleColumn")]
    [System.Serializable]
    public class TitleColumn
    {
        /// <summary>
        /// These are the backing fields for the first four properties. Their accessors store and
        /// return values with no checks, so null and empty strings pass through.
        /// </summary>
        private string titleText;
        private string modelName;
        private string headerStyle;
        private string cellStyle;

        /// <summary>
        /// 标题名称
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("titleText")]
        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("modelName")]
        public string ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }
        /// <summary>
        /// 头部样式
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("headerStyle")]
        public string HeaderStyle
        {
            get { return headerStyle; }
            set { headerStyle = value; }
        }
        /// <summary>
        /// 单元格样式
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cellStyle")]
        public string CellStyle
        {
            get { return cellStyle; }
            set { cellStyle = value; }
        }
        /// <summary>
        /// 列宽
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cellWidthPercent")]
        public string CellWidthPercent { get; set; }

        /// <summary>
        /// 列宽（磅；209's FinanceFrm prints its table with it）
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cellWidth")]
        public string CellWidth { get; set; }

        /// <summary>
        /// 行索引
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("rowIndex")]
        public string RowIndex { get; set; }

        /// <summary>
        /// 列表上保留这个字段
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("isShowOnGrid")]
        public bool IsShowOnGrid { get; set; }
    }

    /// <summary>
    /// 枚举格式化字符串
    /// </summary>
    public enum cellStyleEnum
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        styleCellTextLeft,
        /// <summary>
        /// 居中
        /// </summary>
        styleCellTextCenter,
        /// <summary>
        /// 右对齐
        /// </summary>
        styleCellTextRight,
    }

    /// <summary>
    /// 枚举格式化标题
    /// </summary>
    public enum headerStyleEnum
    {
        /// <summary>
        /// The values are implicit, 0 to 2 in declaration order, as in cellStyleEnum.
        /// </summary>
        StyletTitleLeft,
        StyletTitleCenter,
        StyletTitleRight,
    }

    /// <summary>
    /// Holds only the nested parameterless upDateDelegate type, which IModel uses as the type of
    /// its UpDate property.
    /// </summary>
    public class UpdateDelegateClass
    {
        /// <summary>
        /// web服务更新数据委托
        /// </summary>
        public delegate void upDateDelegate();

    }
}
