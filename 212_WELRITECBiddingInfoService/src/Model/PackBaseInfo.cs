using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.BiddingInfoService.Model
{
    /// <summary>
    /// 包件基本信息（公告、报名记录中的 packInfoList 一项；成员随调用方补充）
    /// </summary>
    [XmlType("packInfo")]
    public class PackBaseInfo
    {
        [XmlElement("packCode")]
        [JsonProperty("packCode")]
        public string PackCode { get; set; }

        [XmlElement("packName")]
        [JsonProperty("packName")]
        public string PackName { get; set; }

        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }
    }
}
