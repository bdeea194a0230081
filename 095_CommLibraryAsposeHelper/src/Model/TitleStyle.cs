/*
 * Holds the font and horizontal position for a table title, read and written as the titleStyle XML
 * element; the alignment stays an unparsed string.
 */
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    [XmlType("titleStyle")]
    public class TitleStyle
    {
        /// <summary>
        /// 字体
        /// </summary>
        [XmlElement("textFont")]
        public TextFont TFont { get; set; }

        /// <summary>
        /// 列位置
        /// </summary>
        [XmlElement("horizontalAlign")]
        public string HorizontalAlign { get; set; }
    }
}
