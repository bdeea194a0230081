/*
 * Holds one certificate's seal image from the getCertSignImages reply: the certificate id, its
 * type and the image as a Base64 string. JsonProperty and XmlElement attributes map each property
 * to the same lower-camel-case name, so JSON and XML use identical field names.
 */
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeSignService.Model
{
    //证书类
    public class SignImage
    {
        /// <summary>
        /// 证书编码
        /// </summary>
          [System.Xml.Serialization.XmlElement("certId")]
          [JsonProperty("certId")]
        public string CertId
        {
            get { return certId; }
            set { certId = value; }
        }
        /// <summary>
        /// 签章图片
        /// </summary>
        [JsonProperty("signImageBase64Str")]
        [System.Xml.Serialization.XmlElement("signImageBase64Str")]
        public string SignImageBase64Str
        {
            get { return signImageBase64Str; }
            set { signImageBase64Str = value; }
        }
        /// <summary>
        /// 签章类型
        /// </summary>
        [JsonProperty("certType")]
        [System.Xml.Serialization.XmlElement("certType")]
        public string CertType
        {
            get { return certType; }
            set { certType = value; }
        }
        /// <summary>
        /// Backing fields stay null until a deserializer or caller assigns the matching property.
        /// </summary>
        private string certId;
        private string certType;
        private string signImageBase64Str;
    }
}
