/*
 * Describes one seal image entry from the image-list endpoints: certificate number and type,
 * Base64 image text, and seal attributes. Three properties wrap explicit private fields and the
 * rest are auto-properties. Every public property carries the same name for XML and JSON, so a
 * list of these is filled directly from the server's Data.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    /// <summary>
    /// 签章印章图片
    /// </summary>
    public class SignImage
    {
        /// <summary>
        /// 证书编号
        /// </summary>
        private string certId;
        /// <summary>
        /// 证书类型
        /// </summary>
        private string certType;
        /// <summary>
        /// 图片Base64
        /// </summary>
        private string signImageBase64Str;

        /// <summary>
        /// 证书编号
        /// </summary>
        [XmlElement("certId")]
        [JsonProperty("certId")]
        public String CertId
        {
            // Pass-through accessors with no validation or conversion, so null and empty strings
            // are kept exactly as received.
            get { return certId; }
            set { this.certId = value; }
        }

        /// <summary>
        /// 图片Base64
        /// </summary>
        [XmlElement("signImageBase64Str")]
        [JsonProperty("signImageBase64Str")]
        public String SignImageBase64Str
        {
            get { return signImageBase64Str; }
            set { this.signImageBase64Str = value; }
        }

        /// <summary>
        /// 证书类型
        /// </summary>
        [XmlElement("certType")]
        [JsonProperty("certType")]
        public String CertType
        {
            get { return certType; }
            set { this.certType = value; }
        }

        /// <summary>
        /// The seal properties from here on store the values as plain strings with no parsing,
        /// whatever codes the server sends.
        /// </summary>
        [XmlElement("sealImageType")]
        [JsonProperty("sealImageType")]
        public String SealImageType { get; set; }

        [XmlElement("identificationNo")]
        [JsonProperty("identificationNo")]
        public String IdentificationNo { get; set; }

        [XmlElement("sealImage")]
        [JsonProperty("sealImage")]
        public String SealImage { get; set; }

        [XmlElement("sealBelong")]
        [JsonProperty("sealBelong")]
        public String SealBelong { get; set; }

        [XmlElement("sealToOrgId")]
        [JsonProperty("sealToOrgId")]
        public String SealToOrgId { get; set; }
    }
}
