/*
 * Holds watermark settings that are read from or written to XML as child elements. Every value,
 * including the size, rotation, opacity and bold flag, stays a raw string, so no number or flag is
 * checked when the XML is loaded.
 */
using System.Xml.Serialization;
namespace Comm.Library.AsposeHelper.Model
{
    public class WaterMarkStyle
    {
        [XmlElement("watermarkText")]
        public string WatermarkText
        {
            get;
            set;
        }

        [XmlElement("fontSize")]
        public string FontSize
        {
            get;
            set;
        }

        [XmlElement("fontColor")]
        public string FontColor
        {
            get;
            set;
        }

        [XmlElement("typeFont")]
        public string TypeFont
        {
            get;
            set;
        }

        [XmlElement("rotation")]
        public string Rotation
        {
            get;
            set;
        }

        [XmlElement("opacity")]
        public string Opacity
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text rather than bool, so any value such as "yes" loads without error, and the
        /// code that reads it decides what counts as bold.
        /// </summary>
        [XmlElement("isBold")]
        public string IsBold
        {
            get;
            set;
        }
    }
}
