using System.Xml.Serialization;
using Comm.Library;
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 项目轮次信息（多轮投标）
    /// </summary>
    [XmlType("projectRoundInfo")]
    public class ProjectRoundInfo
    {
        /// <summary>
        /// 轮次ID
        /// </summary>
        [XmlElement("roundId")]
        [JsonProperty("roundId")]
        public string RoundID { get; set; }

        /// <summary>
        /// 轮次编号
        /// </summary>
        [XmlElement("roundCode")]
        [JsonProperty("roundCode")]
        public string RoundCode { get; set; }

        /// <summary>
        /// 投标文件类型
        /// </summary>
        [XmlElement("bidDocumentType")]
        [JsonProperty("bidDocumentType")]
        public string BidDocumentType { get; set; }

        /// <summary>
        /// 是否已完成报价 01：是
        /// </summary>
        [XmlElement("isFinishBidPrice")]
        [JsonProperty("isFinishBidPrice")]
        public string IsFinishBidPrice { get; set; }

        /// <summary>
        /// 投标开始时间
        /// </summary>
        [XmlElement("bidStartTime")]
        [JsonProperty("bidStartTime")]
        public string BidStartTime { get; set; }

        public string BidStartTimeToMinutes { get { return DateTimeConvert.ToMinutes(BidStartTime); } }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        [XmlElement("bidEndTime")]
        [JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }

        public string BidEndTimeToMinutes { get { return DateTimeConvert.ToMinutes(BidEndTime); } }

        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement("bidOpeningTime")]
        [JsonProperty("bidOpeningTime")]
        public string BidOpeningTime { get; set; }

        public string BidOpeningTimeToMinutes { get { return DateTimeConvert.ToMinutes(BidOpeningTime); } }
    }
}
