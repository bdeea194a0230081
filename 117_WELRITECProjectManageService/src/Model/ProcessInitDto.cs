/*
 * Carries the auditor mobile number and auditor user ids for process setup, both as strings under
 * the JSON keys shown.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class ProcessInitDto
    {
        /// <summary>
        /// 审核人手机号
        /// </summary>
        [JsonProperty("auditMobilePhone")]
        public string AuditMobilePhone { get; set; }
        /// <summary>
        /// 审核人用户id
        /// </summary>
        [JsonProperty("auditUserIds")]
        public string AuditUserIds { get; set; }
    }
}
