using System.Xml.Serialization;

namespace WELRITEC.GeneralFileMaker.Model
{
    /// <summary>
    /// 最近操作的文件（RecentFiles）
    /// </summary>
    [XmlType("RecentFile")]
    public class RecentFileInfo
    {
        public string Name { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// 最近访问时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string LastAccessTime { get; set; }

        /// <summary>
        /// 专业类别（招标文件制作工具按专业列出最近文件）
        /// </summary>
        public string ProfessionalCode { get; set; }
    }
}
