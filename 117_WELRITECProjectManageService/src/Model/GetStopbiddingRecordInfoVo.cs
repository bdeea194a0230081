/*
 * Returns a stop-bidding record for viewing: its id, the reason code, the free-text reason and the
 * affected packs as base PackInfo entries. UnusualReasonType stays a raw code here, and unlike the
 * bulletin list row, no label is derived from it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class GetStopbiddingRecordInfoVo
    {
        /// <summary>
        /// 记录Id
        /// </summary>
        [JsonProperty("stopbiddingRecordId")]
        public string StopbiddingRecordId { get; set; }

        /// <summary>
        /// 终止原因记录
        /// </summary>
        [JsonProperty("unusualReasonRecord")]
        public string UnusualReasonRecord { get; set; }

        /// <summary>
        /// 终止原因
        /// </summary>
        [JsonProperty("unusualReasonType")]
        public string UnusualReasonType { get; set; }

        /// <summary>
        /// 标段基本信息Dto
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<PackInfo> PackInfoList { get; set; }
    }
}
