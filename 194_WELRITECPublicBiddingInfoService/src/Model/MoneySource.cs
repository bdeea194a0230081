/*
 * Carries a tender's money source codes for XML. It has no JsonProperty attributes, so Json.NET
 * would use the property names, such as Code00, as keys.
 */
using Newtonsoft.Json;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    [Serializable]
    [XmlType("moneySource")]
    public class MoneySource
    {
        [XmlElement("code00")]
        public string Code00 { get; set; }
        [XmlElement("code01")]
        public string Code01 { get; set; }
        [XmlElement("code03")]
        public string Code03 { get; set; }
        [XmlElement("code04")]
        public string Code04 { get; set; }
        [XmlElement("code05")]
        public string Code05 { get; set; }
    }
}
