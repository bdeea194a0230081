/*
 * Carries tender, stage and pack identifiers plus the sell-by-project flag as public fields that
 * Json.NET maps to camel-case keys.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using Newtonsoft.Json;
    using System.Runtime.CompilerServices;

    public class BankFlowConfirm
    {
        [JsonProperty("isSellByProject")]
        public string IsSellByProject;
        [JsonProperty("packId")]
        public string PackId;
        [JsonProperty("stageId")]
        public string StageId;
        [JsonProperty("tenderId")]
        public string TenderId;
    }
}
