/*
 * Describes one volume as the XML element chapter, with child elements name, chapterType and
 * title, for use with XmlSerializer.
 */
using System.Xml.Serialization;


namespace WELRITEC.BidResponseV2.Model
{
    /// <summary>
    /// 分册（如分册1、分册就是表示一个整体，为分册1、分册2、分册3等。
    /// </summary>
    [XmlType("chapter")] //分册信息
    public class Chapter
    {
        [XmlElement("name")]
        public string Name { get; set; }//名称

        [XmlElement("chapterType")]
        public string ChapterType { get; set; }//类型

        [XmlElement("title")]
        public string Title { get; set; }

    }
}
