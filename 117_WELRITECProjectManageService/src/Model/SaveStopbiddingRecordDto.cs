/*
 * Payload for saving a stop-bidding record: the record id, the tender id, the reason code, the
 * free-text reason and the packs involved. Compared with GetStopbiddingRecordInfoVo, its pack list
 * holds ExceptionPackInfo entries and it adds the tender id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class SaveStopbiddingRecordDto
    {
        /// <summary>
        /// 标段信息
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<ExceptionPackInfo> PackInfoList { get; set; }

        /// <summary>
        /// 记录Id
        /// </summary>
        [JsonProperty("stopbiddingRecordId")]
        public string StopbiddingRecordId { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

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
    }
}
