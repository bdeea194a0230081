/*
 * Describes one table column for XML serialization, with the display text, the aspect name and the
 * width mapped to the clmText, clmAspectName and columnWidth elements. The type is named
 * tableColumn in XML. When the XmlSerializer reads a document that lacks an element, the matching
 * property keeps its default value.
 */
using System.Xml.Serialization;

namespace WELRITEC.BillForm
{
    /// <summary>
    /// Sets the XML type name that serialized instances of this class use.
    /// </summary>
    [XmlType("tableColumn")]
    public class TableColumn
    {
        #region Field
        /// <summary>
        /// 提示的文本信息
        /// </summary>
        private string clmText;
        /// <summary>
        /// 需要获取的属性名称
        /// </summary>
        private string clmAspectName;
        /// <summary>
        /// 栏位的宽度
        /// </summary>
        private int columnWidth;
        #endregion

        #region Property
        /// <summary>
        /// 提示的文本信息
        /// </summary>
        [XmlElement("clmText")]
        public string ClmText
        {
            get { return clmText; }
            set { clmText = value; }
        }
        /// <summary>
        /// 需要获取的属性名称
        /// </summary>
        [XmlElement("clmAspectName")]
        public string ClmAspectName
        {
            get { return clmAspectName; }
            set { clmAspectName = value; }
        }
        /// <summary>
        /// 栏位的宽度
        /// </summary>
        [XmlElement("columnWidth")]
        public int ColumnWidth
        {
            // A missing columnWidth element leaves the width at 0 after deserialization.
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        #endregion
    }
}
