/*
 * Carries a unit's name and unique code under the JSON keys orgName and orgCode, with no logic of
 * its own.
 */
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class OrgBaseInfo
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        [JsonProperty("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// 单位唯一编码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
    }
}
