/*
 * Describes one payment mode with its EXTRAFEE_RATE, EXTRAFEE_Min and EXTRAFEE_Max values, all
 * held as strings. Those three JSON keys keep their mixed upper-case spelling, so renaming the
 * properties must not remove the attributes.
 */
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class PayModeInfo
    {
        [JsonProperty("EXTRAFEE_RATE")]
        public string EXTRAFEE_RATE { get; set; }

        [JsonProperty("payMode")]
        public string PayMode { get; set; }

        [JsonProperty("payModeId")]
        public string PayModeId { get; set; }

        [JsonProperty("EXTRAFEE_Min")]
        public string EXTRAFEE_Min { get; set; }

        [JsonProperty("EXTRAFEE_Max")]
        public string EXTRAFEE_Max { get; set; }
    }
}
