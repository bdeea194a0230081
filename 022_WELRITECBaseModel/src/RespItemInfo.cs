/*
 * Describes one response to an evaluation factor: the factor it answers and where the answer sits
 * in the bid file, by file id and name, page number and bookmark, with a display name. The factor
 * and file references are written as attributes of the RespItem element and the rest as child
 * elements, and the two constants name the XML file and root element for a list of such items. All
 * values are strings stored without checks.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 评标因素条目信息
    /// </summary>
    [XmlType("RespItem")]
    public class RespItemInfo
    {
        public const string RespItemXmlFileName = "RespItem.xml";
        public const string RespItemXmlFileRootName = "respItems";

        private string id;
        /// <summary>
        /// 编号
        /// </summary>
        [XmlElement("id")]
        public string Id { get { return id; } set { id = value; } }

        private string pageNumber;
        /// <summary>
        /// 投标文件中的页码
        /// </summary>
        [XmlElement("pageNumber")]
        public string PageNumber { get { return pageNumber; } set { pageNumber = value; } }

        private string bookMark;
        /// <summary>
        /// 投标文件中对应的投标书
        /// </summary>
        [XmlElement("bookmark")]
        public string BookMark { get { return bookMark; } set { bookMark = value; } }

        private string name;
        /// <summary>
        /// 名称。
        /// 带分数时，名称：xxx,xx分
        /// 投标文书菜单显示的名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get { return name; } set { name = value; } }
        /// <summary> 
        /// 带分数的名称
        /// </summary>
        public string NameWithScore
        {
            get
            {
                // Returns Name unchanged, so any score must already be part of Name in the form
                // its description gives.
                return Name;
            }
        }
        private string evalFactorId;
        /// <summary>
        /// 评标因素Id
        /// </summary>
        [XmlAttribute("evalFactorId")]
        public string EvalFactorId { get { return evalFactorId; } set { evalFactorId = value; } }

        private string fileId;
        /// <summary>
        /// 投标文件编号
        /// </summary>
        [XmlAttribute("fileId")]
        public string FileId { get { return fileId; } set { fileId = value; } }

        private string fileName;
        /// <summary>
        /// 文件名称
        /// </summary>
        [XmlAttribute("fileName")]
        public string FileName { get { return fileName; } set { fileName = value; } }
    }
}
