/*
 * Defines a JSON payload whose two string fields map to the lowercase keys "code" and "phone".
 */
using Newtonsoft.Json;

namespace WELRITEC.Communication.Model
{
    public class GYSInfo
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }
    }
}
