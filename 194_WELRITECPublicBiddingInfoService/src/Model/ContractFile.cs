/*
 * Describes one contract attachment that exists only in JSON. Every property is XmlIgnore, so
 * XmlSerializer writes nothing for it, and TenderProjectInfo holds a list of these.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    [Serializable]
    [XmlType("ContractFile")]
    public class ContractFile
    {
        [XmlIgnore]
        [JsonProperty("filePath")]
        public string FilePath { get; set; }

        [XmlIgnore]
        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [XmlIgnore]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        [XmlIgnore]
        [JsonProperty("size")]
        public string Size { get; set; }
    }
}
