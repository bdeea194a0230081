/*
 * Holds the downUrl and fileRelationId values read from a JSON response through Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace WELRITEC.SalesAgreement.Model
{
    public class RequestResult
    {
        [JsonProperty("downUrl")]
        public string DownUrl;

        [JsonProperty("fileRelationId")]
        public string FileRelationId;
    }
}
