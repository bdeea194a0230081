/*
 * Extends PackInfo with the id of the rebidding record the pack entry belongs to.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class RebiddingPackInfo:PackInfo
    {
        /// <summary>
        /// 重新招标记录id
        /// </summary>
        [JsonProperty("rebiddingRecordId")]
        public string RebiddingRecordId { get; set; }

    }
}
