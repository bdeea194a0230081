/*
 * Holds one row of a rebidding record list. Every JSON value is kept as the code string it arrived
 * as, and the read-only AuditStatusDesc turns the audit code into a display label each time it is
 * read.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class GetRebiddingRecordListVo
    {
        /// <summary>
        /// Order has no JsonProperty attribute and is not computed here; it stays 0 until assigned.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 审核状态(0:待审核1:审核通过2:审核不通过)
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        public string AuditStatusDesc
        {
            get
            {
                // Codes are two-digit strings: 00 is pending review, 01 approved and 02 rejected,
                // so AuditStatus "01" yields 审核通过.
                switch (this.AuditStatus)
                {
                    case "00": return "待审核";
                    case "01": return "审核通过";
                    case "02": return "审核不通过";
                    // Any other value, null or empty included, reads as draft; the draft label has
                    // no code of its own.
                    default: return "草稿";
                }
            }
        }

        /// <summary>
        /// 创建时间yyyy-MM-dd
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 是否修改招标文件：0是1否
        /// </summary>
        [JsonProperty("isChangeDoc")]
        public string IsChangeDoc { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 重新招标记录id
        /// </summary>
        [JsonProperty("rebiddingRecordId")]
        public string RebiddingRecordId { get; set; }

        /// <summary>
        /// 使用状态：00-草稿；01-在用；02-作废；
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }
}
