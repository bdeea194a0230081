using System.Xml.Serialization;

namespace WELRITEC.BaseModel.BidFile
{
    /// <summary>
    /// 招投标文件索引实体
    /// </summary>
    [XmlType("biddingFileIndexItem")]
    public class BiddingFileIndexItem
    {
        /// <summary>
        /// 标包ID或标段ID
        /// </summary>
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// 标段阶段
        /// </summary>
        [XmlAttribute("stageId")]
        public string StageId { set; get; }

        /// <summary>
        /// 招投标文件ID
        /// </summary>
        [XmlAttribute("fileId")]
        public string FileId { set; get; }
    }
}
