/*
 * Holds the font and height for table data rows, read and written as XML by XmlSerializer; the
 * height stays an unparsed string.
 */
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    [XmlType("dataRowStyle")]
    public class DataRowStyle
    {
        /// <summary>
        /// 字体
        /// </summary>
        [XmlElement("textFont")]
        public TextFont TFont{get;set;}

        /// <summary>
        /// 行高
        /// </summary>
        [XmlElement("height")]
        public string Height { get; set; } 
    }
}
