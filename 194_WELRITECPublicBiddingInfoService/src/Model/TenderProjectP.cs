using Newtonsoft.Json;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 我的项目（getMyTenderProjectPageList 的 tenderProjectList 项）。
    /// Own code: no part declares it; the members are those its callers (167) set and read.
    /// </summary>
    public class TenderProjectP
    {
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        [JsonProperty("stageType")]
        public string StageType { get; set; }
        [JsonProperty("stageId")]
        public string StageId { get; set; }
    }
}
