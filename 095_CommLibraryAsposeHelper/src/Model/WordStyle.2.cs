/*
 * Maps a word style element to typed properties; fontSize and isBold are parsed as float and XML
 * boolean, so malformed text makes deserialization throw.
 */
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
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
