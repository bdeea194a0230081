/*
 * Describes one tenderer (the represented party), with its code and code type, name, address,
 * contacts and a TenderType ownership flag. Change notices and project overviews carry lists of
 * these objects. Each string property maps to an XML element and a JSON key of the same camelCase
 * name and is null until set.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
public    class CountryTenderInfo
    {
        /// <summary>
        /// 招标人代码类型
        /// </summary>
        [XmlElement("tenderCodeType")]
        [JsonProperty("tenderCodeType")]
        public string TenderCodeType { get; set; }
        /// <summary>
        /// 0.6添加招标人代码
        /// </summary>
        [XmlElement("tenderCode")]
        [JsonProperty("tenderCode")]
        public string TenderCode { get; set; }
        /// <summary>
        /// TenderName here is the tenderer's name, while CountryChangeNoticeInfo.TenderName holds
        /// the project name under the same element name.
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; } //招标人名称
        /// <summary>
        /// 0.5版本加入：（原来接口规范版本，该接口缺失招标人地址）
        /// 招标人地址
        /// </summary>
        [XmlElement("tenderAddress")]
        [JsonProperty("tenderAddress")]
        public string TenderAddress { get; set; } //招标人地址
        [XmlElement("tenderContactor")]
        [JsonProperty("tenderContactor")]
        public string TenderContactor { get; set; }//招标人联系人
        [XmlElement("tenderPhoneNumber")]
        [JsonProperty("tenderPhoneNumber")]
        public string TenderPhoneNumber { get; set; } //招标人联系电话
        [XmlElement("tenderEmail")]
        [JsonProperty("tenderEmail")]
        public string TenderEmail { get; set; } //招标人邮箱
        /// <summary>
        /// The fax name is the same as in CountryTenderAgencyInfo, and each is scoped by its parent
        /// element.
        /// </summary>
        [XmlElement("fax")]
        [JsonProperty("fax")]
        public string Fax { get; set; }//传真
        /// <summary>
        /// //1招标人不是一个项目的最终所有人 0招标人是一个项目的最终所有人
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }
    }
}
