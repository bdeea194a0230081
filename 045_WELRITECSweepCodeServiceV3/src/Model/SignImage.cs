/*
 * Describes one seal or signature image from the list GetSignaturePicListInfo returns, with its
 * cloud certificate and the party that owns the seal. CertId, CertType and SignImageBase64Str keep
 * their values in private backing fields through plain accessors. They behave like the
 * auto-properties used for the other members. All values are strings with identical XML and JSON
 * names.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV3.Model
{
    public class SignImage
    {
         /// <summary>
         /// Backing fields, touched only by their matching properties; each stays null until set.
         /// </summary>
         private string certId;
        private string certType;

        private string signImageBase64Str;

        /// <summary>
        /// 云证书Id
        /// </summary>
        [XmlElement("certId")]
        [JsonProperty("certId")]
        public string CertId
        {
            get
            {
                return certId;
            }

            set
            {
                certId = value;
            }
        }

        /// <summary>
        /// 签章信息
        /// </summary>
        [XmlElement("signImageBase64Str")]
        [JsonProperty("signImageBase64Str")]
        public string SignImageBase64Str
        {
            get
            {
                return signImageBase64Str;
            }

            set
            {
                signImageBase64Str = value;
            }
        }

        /// <summary>
        /// 云证书类型(天威|NORLERIA|CNCA)
        /// </summary>
        [XmlElement("certType")]
        [JsonProperty("certType")]
        public string CertType
        {
            get
            {
                return certType;
            }

            set
            {
                certType = value;
            }
        }

        /// <summary>
        /// 图片类型(jpg|png或空格)
        /// </summary>
        [XmlElement("sealImageType")]
        [JsonProperty("sealImageType")]
        public string SealImageType
        {
            get;
            set;
        }

    
        /// <summary>
        /// 证书对应的证件号
        /// </summary>
        [XmlElement("identificationNo")]
        [JsonProperty("identificationNo")]
        public string IdentificationNo
        {
            get;
            set;
        }

        /// <summary>
        /// 远程印章
        /// </summary>
        [XmlElement("sealImage")]
        [JsonProperty("sealImage")]
        public string SealImage
        {
            // Kept apart from SignImageBase64Str; neither property fills the other.
            get;
            set;
        }

        /// <summary>
        /// 查看印章归属(0 – 投标人 | 1 – 法人公章 | 2 – 法人私章 | 3 – 个人印章)
        /// </summary>
        [XmlElement("sealBelong")]
        [JsonProperty("sealBelong")]
        public string SealBelong
        {
            // Holds the codes '0' to '3' as text, the same coding as the sealBelong argument of
            // GetQRCodeContent.
            get;
            set;
        }

        /// <summary>
        /// 命令印章的企业组织机构编码
        /// </summary>
        [XmlElement("sealToOrgId")]
        [JsonProperty("sealToOrgId")]
        public string SealToOrgId
        {
            get;
            set;
        }

    }
}
