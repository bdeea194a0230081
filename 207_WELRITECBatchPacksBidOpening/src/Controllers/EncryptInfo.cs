/*
 * Holds a key, CertSn, CaOrgType and EncryptStr, each read from and written to the camelCase JSON
 * name given in its attribute.
 */
using Newtonsoft.Json;

namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    public class EncryptInfo
    {

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("certSn")]
        public string CertSn { get; set; }

        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }

        [JsonProperty("encryptStr")]
        public string EncryptStr { get; set; }
    }
}
