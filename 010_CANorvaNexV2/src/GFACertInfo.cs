/*
 * Holds fifteen string values that Newtonsoft.Json reads from or writes to a JSON object, one
 * property per key. Each public property only gets or sets its own private backing field, with no
 * checks or conversion, so any string the JSON carries is stored as is.
 */
using System.Linq;

namespace CA.NorvaNex.V2
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly, and the compiler supplies the
    /// public parameterless constructor used for deserialization.
    /// </summary>
    class GFACertInfo
    {
        /// <summary>
        /// Fields start as null, and a key missing from the JSON leaves its field null, since
        /// nothing here assigns a default.
        /// </summary>
        private string app_name;
        private string b64cert;
        private string cn;
        private string crl;
        private string csp;
        private string dev_name;
        private string from;
        private string issuer;
        private string kc;
        private string keyspec;
        private string keytype;
        private string sn;
        private string subject;
        private string to;
        private string usage;
        [Newtonsoft.Json.JsonProperty("app_name")]
        public string App_name { get => app_name; set => app_name = value; }
        [Newtonsoft.Json.JsonProperty("b64cert")]
        public string B64cert { get => b64cert; set => b64cert = value; }
        /// <summary>
        /// The attribute fixes the JSON key as lowercase cn, so renaming the property CN does not
        /// change the serialized name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cn")]
        public string CN { get => cn; set => cn = value; }
        [Newtonsoft.Json.JsonProperty("crl")]
        public string Crl { get => crl; set => crl = value; }
        [Newtonsoft.Json.JsonProperty("csp")]
        public string Csp { get => csp; set => csp = value; }
        [Newtonsoft.Json.JsonProperty("dev_name")]
        public string Dev_name { get => dev_name; set => dev_name = value; }
        [Newtonsoft.Json.JsonProperty("from")]
        public string From { get => from; set => from = value; }
        [Newtonsoft.Json.JsonProperty("issuer")]
        public string Issuer { get => issuer; set => issuer = value; }
        [Newtonsoft.Json.JsonProperty("kc")]
        public string KC { get => kc; set => kc = value; }
        [Newtonsoft.Json.JsonProperty("keyspec")]
        public string Keyspec { get => keyspec; set => keyspec = value; }
        [Newtonsoft.Json.JsonProperty("keytype")]
        public string Keytype { get => keytype; set => keytype = value; }
        [Newtonsoft.Json.JsonProperty("sn")]
        public string SN { get => sn; set => sn = value; }
        [Newtonsoft.Json.JsonProperty("subject")]
        public string Subject { get => subject; set => subject = value; }
        [Newtonsoft.Json.JsonProperty("to")]
        public string To { get => to; set => to = value; }
        [Newtonsoft.Json.JsonProperty("usage")]
        public string Usage { get => usage; set => usage = value; }
    }
}
