/*
 * Holds the signature result that GetQRCodeSignInfo returns: the signature, the public certificate
 * for verifying it, and the algorithm and certificate-type codes. Every value is a string bound to
 * matching XML and JSON names.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;


namespace WELRITEC.SweepCodeServiceV3.Model
{
    /// <summary>
    /// 签名证书信息
    /// </summary>
    public class QRCodeSignInfo
    {
        /// <summary>
        /// 签名信息
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue
        {
            get;
            set;
        }

        /// <summary>
        /// 验签公钥证书
        /// </summary>
        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string pubCert
        {
            get;
            set;
        }

        /// <summary>
        /// 算法（1：SM2；2：RSA）
        /// </summary>
        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
        public string Algorithm
        {
            get;
            set;
        }


        /// <summary>
        /// 证书类型（1：实体CA；2：个人CA）
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType
        {
            get;
            set;
        }



        /// <summary>
        /// 签名值
        /// </summary>
        [XmlElement("signatureValueStr")]
        [JsonProperty("signatureValueStr")]
        public string SignatureValueListString
        {
            // The wire name is signatureValueStr, not the property name, so renaming the property
            // keeps the mapping. It is stored separately from signatureValue and is not derived
            // from it.
            get;
            set;
        }
    }
}
