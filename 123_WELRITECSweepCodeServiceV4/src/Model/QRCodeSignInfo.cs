/*
 * Holds a signing reply deserialized from the server's Data. The reply is either a single
 * signature value with its public certificate, algorithm and CA type, or a list of per-hash
 * entries. The list arrives as JSON text in SignatureValueListStr and is decoded separately into
 * SignatureValueList.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    /// <summary>
    /// 签名信息返回
    /// 获取或者要签名数据时调用
    /// </summary>
    public class QRCodeSignInfo
    {
        /// <summary>
        /// 签名值(Base64)(端侧填写)
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }
        /// <summary>
        /// 签名公钥证书PEM(Base64)(端侧填写)
        /// </summary>
        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string PubCert { get; set; }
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
        /// 当hash值有多个的情况下
        /// </summary>
        [XmlElement("signatureValueList")]
        [JsonProperty("signatureValueList")]
        public string SignatureValueListStr { get; set; }

        /// <summary>
        /// Has no serialization attributes. The service fills it from SignatureValueListStr after
        /// the main object is deserialized, and does not set it for single-value replies.
        /// </summary>
        public List<hashCodeInfo> SignatureValueList { get; set; }
    }
}
