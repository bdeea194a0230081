using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    /// <summary>
    /// JSON shape pairing each key with its decrypted string, read from "decryptInfoList".
    /// </summary>
    public class DecryptInfoList
    {
        [JsonProperty("decryptInfoList")]
        public List<DecryptInfo> _decryptInfoList { get; set; }

    }

    public class DecryptInfo
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("decryptStr")]
        public string DecryptStr { get; set; }

    }
}
