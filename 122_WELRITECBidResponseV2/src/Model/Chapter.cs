/*
 * Maps a chapter XML element with name and chapterType child elements for XmlSerializer.
 */
using System.Xml.Serialization;

namespace WELRITEC.BidResponseV2.Model
{
    /// <summary>
    /// 招标文件分册Mode
    /// </summary>

    [XmlType("chapter")]
    public class Chapter
    {
        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("chapterType")]
        public string ChapterType { get; set; }
    }
}
