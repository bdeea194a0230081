using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    /// <summary>
    /// 获取有效投标人数量
    /// </summary>
    public class GetValidBidderSumNumberByStageIdsVo
    {
        /// <summary>
        /// 中标候选人数=0时 不用展示。
        /// 中标候选人数>0时候、接着判断“满足第一中标候选人的合同包数量”是否全部为零1、全部为零时，展示本条（满足第一中标候选人的合同包数量）；2、只要有一个合同包不是零时，不展示（满足第一中标候选人的合同包数量） 
        /// </summary>
        [JsonProperty("discontentThreeBidderPackageNumber")]
        public int DiscontentThreeBidderPackageNumber { get; set; }
        /// <summary>
        /// 有效投标人
        /// </summary>
        [JsonProperty("validBidderNumber")]
        public int ValidBidderNumber { get; set; }
    }
}
