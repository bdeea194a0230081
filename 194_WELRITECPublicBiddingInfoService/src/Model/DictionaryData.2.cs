/*
 * Holds one dictionary entry under identical XML element and JSON key names, so the same object
 * can be filled from either format and written back to the other unchanged. No field is validated
 * or converted.
 */
using Newtonsoft.Json;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    [Serializable]
    [XmlType("dictionaryData")]
    public class DictionaryData
    {

        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }
        [XmlElement("code")]
        [JsonProperty("code")]
        public string Code { get; set; }
        [XmlElement("name")]
        [JsonProperty("name")]
        public string Name { get; set; }

        [XmlElement("parentId")]
        [JsonProperty("parentId")]
        public string ParentId { get; set; }

        /// <summary>
        /// IsLeaf, Sort, Level and ChildCount are strings, not numbers or bools, so a value such as
        /// "1" or "true" is kept as text and callers must convert it themselves.
        /// </summary>
        [XmlElement("isLeaf")]
        [JsonProperty("isLeaf")]
        public string IsLeaf { get; set; }

        [XmlElement("sort")]
        [JsonProperty("sort")]
        public string Sort { get; set; }

        [XmlElement("level")]
        [JsonProperty("level")]
        public string Level { get; set; }

        [XmlElement("childCount")]
        [JsonProperty("childCount")]
        public string ChildCount { get; set; }


        [XmlElement("groupTypeName")]
        [JsonProperty("groupTypeName")]
        public string GroupTypeName { get; set; }

    }
}
