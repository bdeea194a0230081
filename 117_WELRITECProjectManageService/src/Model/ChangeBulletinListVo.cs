/*
 * Holds one row of a change-bulletin list read from JSON, and turns its two raw status codes into
 * display text through read-only properties. The labels are computed on each read, so they follow
 * whatever code was last set. They have no setters, so JSON input fills only the raw codes.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 变更公告Vo
    /// </summary>
    public class ChangeBulletinListVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 公告发布日期
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }


        /// <summary>
        /// 审核状态(00待审核，01审核通过，02审核不通过)
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 审核状态描述（00待审核，01审核通过，02审核不通过）
        /// </summary>
        public string AuditStatusDesc
        {
            get
            {
                // Any code not listed here, null included, falls to the draft label, so a record
                // with no audit status shows as a draft rather than blank.
                switch (AuditStatus)
                {
                    case "00":
                        return "待审核";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                    default:
                        return "草稿";
                }
            }
        }

        /// <summary>
        /// 使用状态(00草稿01有效02作废)
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 使用状态描述（00草稿01有效02作废）
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                // Unlike the audit label, an unknown or null use status yields an empty string;
                // for example "01" reads as 有效 and "03" reads as nothing.
                switch (UseStatus)
                {
                    case "00":
                        return "草稿" ;
                    case "01":
                        return "有效";
                    case "02":
                        return "作废";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 变更公告主键
        /// </summary>
        [JsonProperty("changeBulletinId")]
        public string ChangeBulletinId { get; set; }
    }
}
