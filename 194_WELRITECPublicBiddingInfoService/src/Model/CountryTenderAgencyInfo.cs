/*
 * Holds the tendering agency's identity, contact details and data version, and is embedded as the
 * tenderAgencyInfo element of change notices and project overviews. Every member is a string
 * auto-property with no default, so it is null until set, and it maps to an XML element and a JSON
 * key of the same camelCase name.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
public    class CountryTenderAgencyInfo
    {
        //招标代理机构代码类型
        [XmlElement("tenderAgencyCodeType")]
        [JsonProperty("tenderAgencyCodeType")]
        public string TenderAgencyCodeType { get; set; }
        //招标代理机构代码
        [XmlElement("tenderAgencyCode")]
        [JsonProperty("tenderAgencyCode")]
        public string TenderAgencyCode { get; set; }
        //招标代理机构名称
        [XmlElement("tenderAgencyName")]
        [JsonProperty("tenderAgencyName")]
        public string TenderAgencyName { get; set; }
        //招标代理机构地址
        [XmlElement("tenderAgencyAddress")]
        [JsonProperty("tenderAgencyAddress")]
        public string TenderAgencyAddress { get; set; }
        //招标代理机构联系人
        [XmlElement("tenderAgencyContactor")]
        [JsonProperty("tenderAgencyContactor")]
        public string TenderAgencyContactor { get; set; }
        //招标代理机构联系电话
        [XmlElement("tenderAgencyPhoneNumber")]
        [JsonProperty("tenderAgencyPhoneNumber")]
        public string TenderAgencyPhoneNumber { get; set; }
        //招标代理机构邮箱
        [XmlElement("tenderAgencyEmail")]
        [JsonProperty("tenderAgencyEmail")]
        public string TenderAgencyEmail{ get; set; } //招标代理机构邮箱
        /// <summary>
        /// The data version is kept as free text, and nothing here compares or increments it.
        /// </summary>
        [XmlElement("tenderAgencyVersion")]
        [JsonProperty("tenderAgencyVersion")]
        public string TenderAgencyVersion{ get; set; }//招标代理机构数据版本
        /// <summary>
        /// Fax serializes under the plain name fax, which is the same name CountryTenderInfo uses
        /// for its own fax field.
        /// </summary>
        [XmlElement("fax")]
        [JsonProperty("fax")]
        public string Fax { get; set; }

    }
}
