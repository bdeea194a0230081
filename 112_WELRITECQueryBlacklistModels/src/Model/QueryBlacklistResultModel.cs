/*
 * Pairs a credit code with its blacklist status, both kept as strings, under the JSON keys
 * creditCode and blackListStatus.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.QueryBlacklistModels.Model
{
    [Serializable]
    public class QueryBlacklistResultModel
    {
        [JsonProperty("creditCode")]
        public string CreditCode { get; set; }
        [JsonProperty("blackListStatus")]
        public string BlackListStatus { get; set; }
    }
}
