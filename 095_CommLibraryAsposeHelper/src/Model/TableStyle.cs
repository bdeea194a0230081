using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    /// <summary>
    /// 外部表格样式
    /// </summary>
    [XmlType("tableStyle")]
    public class TableStyle
    {
        /// <summary>
        /// 标题样式
        /// </summary>
        [XmlElement("titleStyle")]
        public TitleStyle TStyle { get; set; }

        /// <summary>
        /// 表头样式
        /// </summary>
        [XmlElement("headerStyle")]
        public HeaderStyle HStyle { get; set; }
        /// <summary>
        /// 数据行样式
        /// </summary>
        [XmlElement("dataRowStyle")]
        public DataRowStyle DRStyle { get; set; }
    }
}
