/*
 * Holds a key and a DecryptStr value, bound to camelCase JSON names by Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;

namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    public class DecryptInfo
    {

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("decryptStr")]
        public string DecryptStr { get; set; }
    }
}
