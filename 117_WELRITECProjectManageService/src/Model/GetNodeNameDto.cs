/*
 * Pairs a record id with a node id under the JSON keys id and nodeId.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class GetNodeNameDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("nodeId")]
        public string NodeId { get; set; }
    }
}
