/*
 * Describes a text font as XML elements and keeps every value as a string: code, sample text,
 * size, name, bold flag and colour. CtrlFont in this document writes IsBold as "00" or "01" and
 * ForeColor as comma-separated R,G,B numbers.
 */
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    [XmlType("textFont")]
    public class TextFont
    {
        /// <summary>
        /// CtrlFont.InitData overwrites this only when it is given a non-empty code.
        /// </summary>
        [XmlElement("fontCode")]
        public string FontCode { get; set; } 

        /// <summary>
        /// 示例文本
        /// </summary>
        [XmlElement("sampleText")]
        public string SampleText { get; set; }

        /// <summary>
        /// 字号
        /// </summary>
        [XmlElement("fontSize")]
        public string FontSize { get; set; }

        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlElement("fontName")]
        public string FontName { get; set; }

        /// <summary>
        /// 是否加粗
        /// </summary>
        [XmlElement("isBold")]
        public string IsBold { get; set; }

        /// <summary>
        /// 例如 str.ForeColor = "#FF0000";表示红色
        /// </summary>
        [XmlElement("foreColor")]
        public string ForeColor { get; set; }
    }
}
