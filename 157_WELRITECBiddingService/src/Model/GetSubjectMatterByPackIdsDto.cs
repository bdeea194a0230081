/*
 * Internal request body that sends pack numbers, stage ids and a tender number as strings under
 * fixed JSON keys.
 */
using Newtonsoft.Json;

namespace WELRITEC.BiddingService.Model
{
    class GetSubjectMatterByPackIdsDto
    {
        [JsonProperty("packNos")]
        public string packNos { get; set; }
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
        [JsonProperty("tenderNumber")]
        public string TenderNumber { get; set; }

    }
}
