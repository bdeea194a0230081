/*
 * Reply holding a verification flag string, the opening mode code, and StageIds, a single
 * comma-separated string that must be split to get the individual stage ids.
 */
using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    public class GetNotOpeningAndSatisfyThreeBidderStageIdsVo
    {
        /// <summary>
        /// NoneEntity
        /// </summary>
        [JsonProperty("isVerificationPassed")]
        public string IsVerificationPassed { get; set; }
        /// <summary>
        /// 开标模式
        /// 00 一阶段开标
        /// 01 两阶段第一环节开标
        /// 02 两阶段第二环节
        /// </summary>
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }
        /// <summary>
        /// 阶段Id，存在多项时逗号隔开
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
    }
}
