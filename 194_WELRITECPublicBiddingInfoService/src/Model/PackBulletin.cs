/*
 * Links one pack to a bulletin and its stage through seven strings. The property names are lower
 * camel case and equal their JSON keys, including the all-lower-case procfileid.
 */
using Newtonsoft.Json;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class PackBulletin
    {
        [JsonProperty("packCode")]
        public string packCode { get; set; }
        [JsonProperty("packId")]
        public string packId { get; set; }
        [JsonProperty("packName")]
        public string packName { get; set; }
        [JsonProperty("bulletinId")]
        public string bulletinId { get; set; }
        [JsonProperty("bulletinType")]
        public string bulletinType { get; set; }
        [JsonProperty("procfileid")]
        public string procfileid { get; set; }
        [JsonProperty("stageId")]
        public string stageId { get; set; }
    }
}
