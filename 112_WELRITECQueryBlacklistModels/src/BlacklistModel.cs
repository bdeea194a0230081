/*
 * Holds an access token, credit code and supplier name, which Newtonsoft.Json maps to the
 * camelCase keys accessToken, creditCode and supplierName.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.QueryBlacklistModels
{
    [Serializable]
    public class BlacklistModel
    {
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
        [JsonProperty("creditCode")]
        public string CreditCode { get; set; }
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
    }
}
