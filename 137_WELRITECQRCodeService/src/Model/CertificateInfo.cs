using System.Xml.Serialization;

using Newtonsoft.Json;

namespace WELRITEC.QRCodeService.Model
{
    /// <summary>
    /// CA证书信息
    /// </summary>
    public class CertificateInfo
    {
        /// <summary>
        /// 证书提供商
        /// </summary>
        [XmlElement("provider")]
        [JsonProperty("provider")]
        public string Provider { get; set; }

        /// <summary>
        /// 证书有效期
        /// </summary>
        [XmlElement("validityDate")]
        [JsonProperty("validityDate")]
        public string ValidityDate { get; set; }

        /// <summary>
        /// 证书状态
        /// </summary>
        [XmlElement("status")]
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// 证书使用单位
        /// </summary>
        [XmlElement("useOrg")]
        [JsonProperty("useOrg")]
        public string UseOrg { get; set; }

        /// <summary>
        /// 证书使用单位代码
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 使用人姓名
        /// </summary>
        [XmlElement("userName")]
        [JsonProperty("userName")]
        public string UserName { get; set; }

        /// <summary>
        /// 使用人身份证号
        /// </summary>
        [XmlElement("idNum")]
        [JsonProperty("idNum")]
        public string IdNum { get; set; }

        /// <summary>
        /// 使用人手机号
        /// </summary>
        [XmlElement("mobileNum")]
        [JsonProperty("mobileNum")]
        public string MobileNum { get; set; }
    }
}
