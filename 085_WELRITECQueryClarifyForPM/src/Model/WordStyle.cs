/*
 * Holds one Word text style for XmlSerializer, with each property bound to a camel-case element
 * such as styleName. Changing an attribute string changes the expected XML and breaks existing
 * files. An element missing from the XML leaves that property at its default: null, 0 or false.
 */
using System.Xml.Serialization;

namespace WELRITEC.QueryClarifyForPM.Model
{
    /// <summary>
    /// word样式模型
    /// </summary>
    public class WordStyle
    {
        /// <summary>
        /// 样式名称
        /// </summary>
        [XmlElement("styleName")]
        public string StyleName
        {
            get;
            set;
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        [XmlElement("fontSize")]
        public float FontSize
        {
            get;
            set;
        }

        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlElement("fontName")]
        public string FontName
        {
            get;
            set;
        }

        /// <summary>
        /// 是否加粗
        /// </summary>
        [XmlElement("isBold")]
        public bool IsBold
        {
            get;
            set;
        }
    }
}
