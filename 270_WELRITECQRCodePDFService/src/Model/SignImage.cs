/*
 * Holds one seal or signature image entry as the service returns it. The attributes bind each
 * property to the same camelCase name for both XML and JSON, so one object can be read from either
 * format.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.QRCodePDFService.Model
{
    public class SignImage
    {
        /// <summary>
        /// The first three values use explicit backing fields and the rest are auto-properties.
        /// Serializers read both the same way, through the public properties.
        /// </summary>
        private string certId;
        /// <summary>
        /// 印章编码
        /// </summary>
        [XmlElement("certId")]
        [JsonProperty("certId")]
        public string CertId
        {
            get { return certId; }
            set { certId = value; }
        }

        /// <summary>
        /// The setter stores any string without checking that it is valid Base64.
        /// </summary>
        private string signImageBase64Str;
        /// <summary>
        /// 签章图片Base64编码
        /// </summary>
        [XmlElement("signImageBase64Str")]
        [JsonProperty("signImageBase64Str")]
        public string SignImageBase64Str
        {
            get { return signImageBase64Str; }
            set { signImageBase64Str = value; }
        }

        /// <summary>
        /// Kept as a plain string, and no set of allowed values is enforced here.
        /// </summary>
        private string certType;
        /// <summary>
        /// 印章类型
        /// </summary>
        [XmlElement("certType")]
        [JsonProperty("certType")]
        public string CertType
        {
            get { return certType; }
            set { certType = value; }
        }

        /// <summary>
        /// 印章对象类型
        /// </summary>
        [XmlElement("sealImageType")]
        [JsonProperty("sealImageType")]
        public string SealImageType { get; set; }

        /// <summary>
        /// 印章Id
        /// </summary>
        [XmlElement("identificationNo")]
        [JsonProperty("identificationNo")]
        public string IdentificationNo { get; set; }

        /// <summary>
        /// 印章图片
        /// </summary>
        [XmlElement("sealImage")]
        [JsonProperty("sealImage")]
        public string SealImage { get; set; }

        /// <summary>
        /// 印章归属个人0/单位1
        /// </summary>
        [XmlElement("sealBelong")]
        [JsonProperty("sealBelong")]
        public string SealBelong { get; set; }

        /// <summary>
        /// 印章所属单位ID
        /// </summary>
        [XmlElement("sealToOrgId")]
        [JsonProperty("sealToOrgId")]
        public string SealToOrgId { get; set; }
    }
}
