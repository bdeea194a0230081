/*
 * Describes one package offering as five JSON-mapped strings: ID, name, price, description and
 * recommendation flag. The price and the flag stay as text, so any comparison or arithmetic must
 * parse them first, and an empty value passes through unchanged.
 */
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class PackAgeInfo
    {
        /// <summary>
        /// 套餐Id
        /// </summary>
        [JsonProperty("packAgeId")]
        public string PackAgeId { get; set; }

        /// <summary>
        /// 套餐名称
        /// </summary>
        [JsonProperty("packAgeName")]
        public string PackAgeName { get; set; }

        /// <summary>
        /// 套餐金额
        /// </summary>
        [JsonProperty("packAgePrice")]
        public string PackAgePrice { get; set; }

        /// <summary>
        /// 套餐描述
        /// </summary>
        [JsonProperty("packAgeMemo")]
        public string PackAgeMemo { get; set; }

        /// <summary>
        /// 是否推荐
        /// </summary>
        [JsonProperty("isRecommend")]
        public string IsRecommend { get; set; }
    }
}
