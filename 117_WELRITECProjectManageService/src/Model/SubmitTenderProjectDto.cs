/*
 * Payload for submitting a tender into a workflow: the tender id plus a ProcessToolInitDto. That
 * nested object gives the process definition key, the user id and the assembled auditor names. In
 * code it is exposed as ProcessToolInit, but it is serialized under the key processToolInitDto.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class SubmitTenderProjectDto
    {
        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 流程基本信息Dto
        /// </summary>
        [JsonProperty("processToolInitDto")]
        public ProcessToolInitDto ProcessToolInit { get; set; }
    }

    public class ProcessToolInitDto
    {
        /// <summary>
        /// 审核人的组装
        /// </summary>
        [JsonProperty("auditUserNames")]
        public string AuditUserNames { get; set; }

        /// <summary>
        /// 流程定义key,new,biddingFile,tender
        /// </summary>
        [JsonProperty("processDefinitionKey")]
        public string ProcessDefinitionKey { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }
    }
}
