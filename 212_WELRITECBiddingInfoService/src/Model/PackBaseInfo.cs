using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BiddingInfoService.Model
{
    /// <summary>
    /// 包件基本信息（公告、报名记录中的 packInfoList 一项）：项目包件（PackInfo）的记录，
    /// 加上报名窗体读的成员
    /// </summary>
    [XmlType("packInfo")]
    public class PackBaseInfo : PackInfo
    {
        /// <summary>
        /// 投标文件费
        /// </summary>
        [JsonProperty("bidFee")]
        public string BidFee { get; set; }

        /// <summary>
        /// 投标文件费缴纳状态
        /// </summary>
        [JsonProperty("bidPayStatus")]
        public string BidPayStatus { get; set; }

        /// <summary>
        /// 投标保证金
        /// </summary>
        [JsonProperty("bidBond")]
        public string BidBond { get; set; }

        /// <summary>
        /// 投标保证金虚拟账户
        /// </summary>
        [JsonProperty("bidBondVirtualAccount")]
        public string BidBondVirtualAccount { get; set; }
    }
}
