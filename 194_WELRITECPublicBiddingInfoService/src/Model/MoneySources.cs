/*
 * Describes one money source entry that exists only in JSON. All properties are XmlIgnore, so
 * XmlSerializer drops them, and TenderProjectInfo keeps a list of these beside its XML
 * MoneySource.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    [Serializable]
    [XmlType("moneySources")]
    public class MoneySources
    {
        [XmlIgnore]
        [JsonProperty("id")]
        public string Id { get; set; }

        [XmlIgnore]
        [JsonProperty("code")]
        public string Code { get; set; }

        [XmlIgnore]
        [JsonProperty("accounted")]
        public string Accounted { get; set; }

        /// <summary>
        /// Money is kept as unparsed text.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("money")]
        public string Money { get; set; }

        [XmlIgnore]
        [JsonProperty("name")]
        public string Name { get; set; }

        [XmlIgnore]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

    }
}
