/*
 * Carries registration, bank and organization details; Newtonsoft.Json reads and writes them under
 * JSON keys that differ from the property names.
 */
namespace WELRITEC.BasicAccount.Model
{
    using Newtonsoft.Json;

    public class BasicAccount
    {
        /// <summary>
        /// Renaming a property keeps the JSON keys; editing an attribute string changes the key
        /// expected in the JSON.
        /// </summary>
        [JsonProperty("accountAddressValue")]
        public string RegistAddress { get; set; }
        [JsonProperty("accountPhone")]
        public string RegistTelephone { get; set; }
        [JsonProperty("bankname")]
        public string BankDeposit { get; set; }
        [JsonProperty("bankaccount")]
        public string BankAccount { get; set; }
        [JsonProperty("departname")]
        public string OrgName { get; set; }
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
    }
}
