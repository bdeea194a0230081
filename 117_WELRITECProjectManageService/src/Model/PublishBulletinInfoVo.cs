/*
 * Holds the rows of two bulletin lists, one for review state and one for publication state. Each
 * row keeps the raw two-character codes from JSON and adds read-only properties that turn them
 * into Chinese labels for display. The publish list also rewrites its publish time to minute
 * precision. The labels are computed on every read, so changing a code changes its label at once.
 */
using System;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// Row of the review list. BulletinPublishTime here is a plain public field kept as received,
    /// with no reformatting.
    /// </summary>
    public class ListTenderBulletinPagesVo
    {
        /// <summary>
        /// 公告发布时间
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime;
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 00 待审核 01 审核通过 02 审核不通过 其他 草稿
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
                // A switch on a null string falls to default, so a row without an audit status
                // reads as draft, as does any code other than 00, 01 or 02.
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
        /// 公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }
        /// <summary>
        /// 所属包号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 公告标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 00 临时(草稿) 01 有效 02 作废
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 可用状态描述
        /// 00 临时(草稿) 01 有效 02 作废
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                // Unlike AuditStatusDesc, an unknown or missing code yields empty text rather than
                // a fallback label.
                switch (UseStatus)
                {
                    case "00":
                        return "临时(草稿)";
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
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
    }


    /// <summary>
    /// Row of the publish list. The publish time is read into a private field through its
    /// JsonProperty attribute and is exposed only through a formatted getter.
    /// </summary>
    public class ListTenderBulletinPublishPagesVo
    {
        /// <summary>
        /// Has no JsonProperty name and starts at 0.
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 公告发布时间
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        private string bulletinPublishTime;
        public string BulletinPublishTime
        {
            get
            {
                // Convert.ToDateTime parses with the current culture and throws on text it can't
                // read; the catch turns that failure into null, the same result as null or empty
                // input.
                try
                {
                    if (!string.IsNullOrEmpty(bulletinPublishTime))
                    {
                        DateTime dtbulletinPublishTime = Convert.ToDateTime(bulletinPublishTime);
                        // The output uses a 24-hour clock and drops seconds, so stored text of the
                        // form yyyy-MM-dd HH:mm:ss comes back as yyyy-MM-dd HH:mm.
                        return dtbulletinPublishTime.ToString("yyyy-MM-dd HH:mm");
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 所属包号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 发布状态 00 未发布 01 已发布 02 重新发布
        /// </summary>
        [JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }

        /// <summary>
        /// 发布状态描述
        /// </summary>
        public string PublishStatusDesc
        {
            get
            {
                switch (PublishStatus)
                {
                    case "00":
                        return "未发布";
                    case "01":
                        return "已发布";
                    case "02":
                        return "重新发布";
                    // Only 00, 01 and 02 have labels; null and any other code give empty text.
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

    }
}
