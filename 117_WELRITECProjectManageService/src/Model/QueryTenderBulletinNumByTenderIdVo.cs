/*
 * Carries bulletin count data for one tender: an audit status, the bulletin id, a tree display
 * flag and a jump-to-list flag, all as strings. BulletinNum is the only int field, so a response
 * without bulletinNum leaves it at 0.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class QueryTenderBulletinNumByTenderIdVo
    {
        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 业务Id
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 公告数量
        /// </summary>
        [JsonProperty("bulletinNum")]
        public int BulletinNum { get; set; }

        /// <summary>
        /// 树对象显示
        /// </summary>
        [JsonProperty("display")]
        public string Display { get; set; }

        /// <summary>
        /// 拉取列表
        /// </summary>
        [JsonProperty("isJumpList")]
        public string IsJumpList { get; set; }

    }
}
