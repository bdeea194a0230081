/*
 * Holds one seal or signature-image record from the signing service. Each property is bound to the
 * same camel-cased key for both Newtonsoft.Json and XmlSerializer, and the service client
 * deserializes image-list replies into lists of this type. Every field is a plain string with no
 * checks, so keys absent from a reply leave the matching property null.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeSignService.Model
{
    public class SignImage
    {

        private string certId;

        /// <summary>
        /// The JSON and XML names are the wire keys. Renaming the C# property is harmless, but
        /// changing either attribute string stops that format from filling the property.
        /// </summary>
        [JsonProperty("certId")]
        [XmlElement("certId")]
        public string CertId
        {
            get { return certId; }
            set { certId = value; }
        }


        private string signImageBase64Str;

        /// <summary>
        /// GetSignaturePicInfo in the service reads a data key of this same name directly, without
        /// going through this class.
        /// </summary>
        [XmlElement("signImageBase64Str")]
        [JsonProperty("signImageBase64Str")]
        public string SignImageBase64Str
        {
            get { return signImageBase64Str; }
            set { signImageBase64Str = value; }
        }

        private string certType;

        [JsonProperty("certType")]
        [XmlElement("certType")]
        public string CertType
        {
            get { return certType; }
            set { certType = value; }
        }

        /// <summary>
        /// 签章的类型，目前仅支持: 印章：Base64String(UTF-8编码); 算法：参考7.2.1.3(或者7.2.3.2). 
        /// </summary>
        [XmlElement("sealImageType")]
        [JsonProperty("sealImageType")]
        public string SealImageType { get; set; }

        /// <summary>
        /// 身份证件号[若加密返回,可以不关心]:Base64String(UTF-8编码) 算法：参考7.2.1.3(或者7.2.3.2). 
        /// </summary>
        [XmlElement("identificationNo")]
        [JsonProperty("identificationNo")]
        public string IdentificationNo { get; set; }

        /// <summary>
        /// 印章图片 image Base64 String. 
        /// </summary>
        [JsonProperty("sealImage")]
        [XmlElement("sealImage")]
        public string SealImage { get; set; }

        /// <summary>
        /// 0-单位 1-个人. 
        /// </summary>
        [JsonProperty("sealBelong")]
        [XmlElement("sealBelong")]
        public string SealBelong { get; set; }

        /// <summary>
        /// 代签单位印章持有的三体系代码,机构根据系统引入三体系. 
        /// </summary>
        [JsonProperty("sealToOrgId")]
        [XmlElement("sealToOrgId")]
        public string SealToOrgId { get; set; }
    }


}
