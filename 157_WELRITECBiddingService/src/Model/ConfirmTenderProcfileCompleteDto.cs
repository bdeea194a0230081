/*
 * JSON request body for confirming a tender process file. It carries the file, stage and tender
 * identifiers as strings, with a nested ProcessToolInitDto holding audit user names, a process
 * definition key and a user id.
 */
using Newtonsoft.Json;

namespace WELRITEC.BiddingService.Model
{
    public class ConfirmTenderProcfileCompleteDto
    {
        [JsonProperty("biddingFileChangedTime")]
        public string BiddingFileChangedTime { get; set; }
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }
        [JsonProperty("sourceFileName")]
        public string SourceFileName { get; set; }

        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// This is a public field, not a property, but JsonProperty still makes Newtonsoft include
        /// it. It starts as an empty ProcessToolInitDto, so callers can set its members directly,
        /// and it is not null unless something reassigns it.
        /// </summary>
        [JsonProperty("processToolInitDto")]
        public ProcessToolInitDto ProcessToolInit = new ProcessToolInitDto();

    }


    public class ProcessToolInitDto
    {
        [JsonProperty("auditUserNames")]
        public string AuditUserNames { get; set; }
        [JsonProperty("processDefinitionKey")]
        public string ProcessDefinitionKey { get; set; }
        [JsonProperty("userId")]
        public string UserId { get; set; }


    }
}
