using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    /// <summary>
    /// JSON shape for encrypted strings per key. JsonProperty maps the JSON names, not the C#
    /// names.
    /// </summary>
    public class EncryptInfoList
    {
        [JsonProperty("encryptInfoList")]
        public List<EncryptInfo> _EncryptInfoList { get; set; }

    }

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
