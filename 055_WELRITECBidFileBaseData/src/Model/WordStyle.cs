/*
 * Holds a style name, font size, font name and bold flag, each read or written by XmlSerializer
 * under its attribute's element name.
 */
using System.Xml.Serialization;

namespace WELRITEC.BidFileBaseData.Model
{
    public class WordStyle
    {
        [XmlElement("styleName")]
        public string StyleName { get; set; }

        [XmlElement("fontSize")]
        public float FontSize { get; set; }

        [XmlElement("fontName")]
        public string FontName { get; set; }

        [XmlElement("isBold")]
        public bool IsBold { get; set; }
    }
}
