using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    /// <summary>
    /// 含有加密证书时调用
    /// </summary>
    public class QRCodeEncSignInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [XmlElement("appUserId")]
        [JsonProperty("appUserId")]
        public string AppUserId { get; set; }
        /// <summary>
        /// 终端用户手机号
        /// </summary>
        [XmlElement("telephoneNum")]
        [JsonProperty("telephoneNum")]
        public string TelephoneNum { get; set; }
        /// <summary>
        /// 签名值(Base64)(端侧填写)
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }
        /// <summary>
        /// 签名公钥证书PEM(Base64)(端侧填写)
        /// </summary>
        [XmlElement("signPubCert")]
        [JsonProperty("signPubCert")]
        public string SignPubCert { get; set; }
        /// <summary>
        /// 算法类型00 -- RSA01 -- SM2
        /// </summary>
        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
        public string Algorithm { get; set; }
        /// <summary>
        /// 签名证书的CA类型 01 -- 权威CA机构02 -- 第三方CA机构
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }
        /// <summary>
        /// 签名证书的序列号
        /// </summary>
        [XmlElement("signCertSn")]
        [JsonProperty("signCertSn")]
        public string SignCertSn { get; set; }
        /// <summary>
        /// 被签名验签的原文串(Base64)
        /// </summary>
        [XmlElement("signOriVal")]
        [JsonProperty("signOriVal")]
        public string SignOriVal { get; set; }
        /// <summary>
        /// 加密者加密过程中用到的公钥证书PEM(Base64)
        /// </summary>
        [XmlElement("encPubCert")]
        [JsonProperty("encPubCert")]
        public string EncPubCert { get; set; }
        /// <summary>
        /// 加密证书的序列号
        /// </summary>
        [XmlElement("encCertSn")]
        [JsonProperty("encCertSn")]
        public string EncCertSn { get; set; }
    }
}
