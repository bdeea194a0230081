using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    /// <summary>
    /// word样式对象
    /// </summary>
   public class WordStyle
    {
        /// <summary>
        /// 样式名称
        /// </summary>
       [XmlElement("styleName")]
       public string StyleName { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
       [XmlElement("fontSize")]
       public float FontSize { get; set; }

        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlElement("fontName")]
        public string FontName { get; set; }

        /// <summary>
        /// 是否加粗
        /// </summary>
        [XmlElement("isBold")]
        public bool IsBold { get; set; }
   }
}
