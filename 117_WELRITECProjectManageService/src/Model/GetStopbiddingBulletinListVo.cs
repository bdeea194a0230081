/*
 * Represents one row of a stop-bidding bulletin list. Raw code strings from JSON are kept as they
 * arrive. Two read-only properties translate them for display: AuditStatusDesc for the review
 * state and UnusualReasonTypeDesc for the termination reason. Both are recomputed on every read
 * and store nothing.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.ProjectManageService.Model
{
    public class GetStopbiddingBulletinListVo
    {
        public int Order { get; set; }

        /// <summary>
        /// 审核状态(0:待审核1:审核通过2:审核不通过)
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 审核状态值
        /// </summary>
        public string AuditStatusDesc
        {
            get
            {
                // Uses the same mapping as the rebidding list: 00 is pending review, 01 approved
                // and 02 rejected. Anything else, null included, reads as draft.
                switch (this.AuditStatus)
                {
                    case "00": return "待审核";
                    case "01": return "审核通过";
                    case "02": return "审核不通过";
                    default: return "草稿";
                }
            }
        }

        /// <summary>
        /// 公告发布时间
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 终止投标公告id
        /// </summary>
        [JsonProperty("stopbiddingBulletinId")]
        public string StopbiddingBulletinId { get; set; }

        /// <summary>
        /// 记录Id
        /// </summary>
        [JsonProperty("stopbiddingRecordId")]
        public string StopbiddingRecordId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 终止原因(00-购标人不足;01-投标人不足；02-解密成功人不足;03-评审合格人不足;04-资评合格人不足;05-不认可,06-撤项,07-单一来源,08-询价,09-谈判,10-其他)
        /// </summary>
        [JsonProperty("unusualReasonType")]
        public string UnusualReasonType { get; set; }

        /// <summary>
        /// 终止原因值
        /// </summary>
        public string UnusualReasonTypeDesc
        {
            get
            {
                // Maps the eleven reason codes 00 through 10 to their labels. Only exact two-digit
                // strings match, so "5" or " 05" falls to the default.
                switch (this.UnusualReasonType)
                {
                    case "00": return "购标人不足";
                    case "01": return "投标人不足";
                    case "02": return "解密成功不足";
                    case "03": return "评审合格不足";
                    case "04": return "资审合格不足";
                    case "05": return "不认可";
                    case "06": return "撤项";
                    case "07": return "单一来源";
                    case "08": return "询价";
                    case "09": return "谈判";
                    case "10": return "其他";
                    // An unknown or null reason code gives an empty string, not null.
                    // AuditStatusDesc above falls back to the draft label instead.
                    default: return String.Empty;
                }
            }
        }

        /// <summary>
        /// 使用状态：00-草稿；01-在用；02-作废；
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }
}
