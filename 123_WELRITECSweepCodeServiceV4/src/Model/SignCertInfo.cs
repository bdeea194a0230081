/*
 * Describes the signer's certificate as returned by the server: algorithm code, CA type, Base64
 * public certificate, serial number and ownership type, each under matching XML and JSON names. It
 * also has a derived certificate type label.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    public class SignCertInfo
    {
        /// <summary>
        /// 算法类型 00 -- SM2 其他 -- RSA
        /// </summary>
        [XmlElement("algorithmType")]
        [JsonProperty("algorithmType")]
        public string AlgorithmType { get; set; }
        /// <summary>
        /// Derived on every read: exactly "00" gives "SM2", and any other AlgorithmType, including
        /// null or empty, gives "RSA". It has no setter, so deserialization never fills it.
        /// </summary>
        public string CertType { get { if (AlgorithmType == "00")return "SM2";else return "RSA"; } }
        /// <summary>
        /// 签名证书的CA类型 01 -- 权威CA机构02 -- 第三方CA机构
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }
        /// <summary>
        /// 签名证书
        /// </summary>
        [XmlElement("signPubCert")]
        [JsonProperty("signPubCert")]
        public string SignPubCert { get; set; }
        /// <summary>
        /// 签名证书的序列号
        /// </summary>
        [XmlElement("signCertSn")]
        [JsonProperty("signCertSn")]
        public string SignCertSn { get; set; }
        /// <summary>
        /// 证书所属类型
        /// </summary>
        [XmlElement("certBelongType")]
        [JsonProperty("certBelongType")]
        public string CertBelongType { get; set; }
    }
}
