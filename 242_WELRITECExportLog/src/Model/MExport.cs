using System.Xml.Serialization;

namespace WELRITEC.ExportLog.Model
{
    /// <summary>
    /// 导出日志对象
    /// </summary>
    [XmlTypeAttribute("export")]
    public class MExport
    {
        /// <summary>
        /// 查找文本
        /// </summary>
        [XmlElement("text")]
        public string Text { get; set; }

        /// <summary>
        /// 天数
        /// </summary>
        [System.Xml.Serialization.XmlElement("day")]
        public string Day { get; set; }


        /// <summary>
        /// 多语言资源标识
        /// </summary>
        [System.Xml.Serialization.XmlElement("multiLanguage")]
        public string MultiLanguage { get; set; }
    }
}
