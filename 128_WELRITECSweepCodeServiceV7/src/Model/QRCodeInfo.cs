/*
 * Defines the payloads exchanged with the signing service. QRCodeInfo is what the QR generation
 * calls return, and its TId and PId are passed to the later polling and signing calls.
 * HashToAppParameter wraps a list of hashCodeInfo items and is serialized with Newtonsoft.Json in
 * SetHashToApp, so its JsonProperty names are the names sent on the wire. QRCodeSignInfo is the
 * result of GetQRCodeSignInfo, where the list string it carries is parsed back into hashCodeInfo
 * items. The XmlElement attributes give the same names for XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeServiceV7.Model
{
    /// <summary>
    /// Serves both as the outgoing item in HashToAppParameter.HashCodeList and as the incoming item
    /// that GetQRCodeSignInfo parses from signatureValueList, so these three JsonProperty names
    /// apply in both directions.
    /// </summary>
    public class hashCodeInfo
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        [JsonProperty("signKey")]
        public string SignKey { get; set; }

        /// <summary>
        /// 需要签章的原始值或者hash
        /// </summary>
        [JsonProperty("signOriVal")]
        public String SignOriVal { get; set; }

        /// <summary>
        /// 签名值
        /// </summary>
        [JsonProperty("signatureValue")]
        public String SignatureValue { get; set; }
    }
    /// <summary>
    /// Request body for SetHashToApp, which fills every property from its arguments, serializes the
    /// object with JsonConvert.SerializeObject and sends it after a "json:" prefix. Default
    /// Newtonsoft settings write a property left null as JSON null instead of dropping it. The key
    /// for PId stays "PId" while the others are camelCase, e.g. {"PId":"p","sealId":"s",...}.
    /// </summary>
    public class HashToAppParameter
    {
        /// <summary>
        /// 企业身份标识
        /// </summary>
        [JsonProperty("PId")]
        public String PId { get; set; }
        /// <summary>
        /// 印章id
        /// </summary>
        [JsonProperty("sealId")]
        public String SealId { get; set; }
        /// <summary>
        /// 电子印章分类
        /// </summary>
        [JsonProperty("sealImageType")]
        public String SealImageType { get; set; }
        /// <summary>
        /// 登录方用户类型，01个人，02企业
        /// </summary>
        [JsonProperty("loginUserType")]
        public String LoginUserType { get; set; }
        /// <summary>
        /// 是	签署方用户的统一身份标识
        /// </summary>
        [JsonProperty("unifiedTransactionCode")]
        public String UnifiedTransactionCode { get; set; }

        /// <summary>
        /// 是	签署方用户名称标识
        /// </summary>
        [JsonProperty("personalTransactionCode")]
        public String PersonalTransactionCode { get; set; }

        /// <summary>
        /// 是	平台编码
        /// </summary>
        [JsonProperty("platformCode")]
        public String PlatformCode { get; set; }
        /// <summary>
        /// 工具包生成的唯一请求码
        /// </summary>
        [JsonProperty("toolCode")]
        public String ToolCode { get; set; }
        /// <summary>
        /// 秘钥盾用户标识
        /// </summary>
        [JsonProperty("accessToken")]
        public String AccessToken { get; set; }

        /// <summary>
        /// 01-继续、02-不继续
        /// </summary>
        [JsonProperty("signContinued")]
        public String SignContinued { get; set; }

        /// <summary>
        /// 签名哈希
        /// </summary>
        [JsonProperty("hashCodeList")]
        public List<hashCodeInfo> HashCodeList { get; set; }
    }
    /// <summary>
    /// Signature result that also carries the signer's encryption certificate and its serial number
    /// alongside the identity fields. Every property has matching XmlElement and JsonProperty
    /// names, so the same type maps to either format.
    /// </summary>
    public class QRCodeEncSignInfo
    {
        /// <summary>
        /// 认证IDP信息（应用签名证书、账号、用户名，签章API用帐号等），返回被扫码方姓名。
        /// </summary>
        [XmlElement("appUserId")]
        [JsonProperty("appUserId")]
        public string AppUserId { get; set; }

        /// <summary>
        /// 认证IDP信息（应用签名证书与账号绑定手机号）
        /// </summary>
        [XmlElement("telephoneNum")]
        [JsonProperty("telephoneNum")]
        public string TelephoneNum { get; set; }

        /// <summary>
        /// 签名者对原文的签名
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }

        /// <summary>
        /// 签名者的证书公钥（BASE64编码）
        /// </summary>
        [XmlElement("signPubCert")]
        [JsonProperty("signPubCert")]
        public string SignPubCert { get; set; }

        /// <summary>
        /// 签名原文的BASE64编码（SM3编码）
        /// </summary>
        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
        public string Algorithm { get; set; }

        /// <summary>
        /// 签名CA编码（GZCA,GXCA）
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }

        /// <summary>
        /// 签名者的证书序列号（HEX编码字符）
        /// </summary>
        [XmlElement("signCertSn")]
        [JsonProperty("signCertSn")]
        public string SignCertSn { get; set; }

        /// <summary>
        /// 签名者的原文
        /// </summary>
        [XmlElement("signOriVal")]
        [JsonProperty("signOriVal")]
        public string SignOriVal { get; set; }

        /// <summary>
        /// 加密公钥证书BASE64编码
        /// </summary>
        [XmlElement("encPubCert")]
        [JsonProperty("encPubCert")]
        public string EncPubCert { get; set; }

        /// <summary>
        /// 加密证书序列号（HEX编码字符）
        /// </summary>
        [XmlElement("encCertSn")] 
        [JsonProperty("encCertSn")] 
        public string EncCertSn { get; set; }
    }

    /// <summary>
    /// Returned by GetQRCodeContent and GetWithdrawQRCodeContent after the envelope's Data is
    /// deserialized. Either call returns null instead when the request or the parsing fails. TId is
    /// the key for the later status, user-info and signature queries.
    /// </summary>
    public class QRCodeInfo
    {
        /// <summary>
        /// 包含 扫码中心 在线服务唯一标识的 二维码图片 Base64字符
        /// </summary>
        [XmlElement("qrCodeImageBase64")]
        [JsonProperty("qrCodeImageBase64")]
        public string QRCodeImageBase64Str { get; set; }

        /// <summary>
        /// 扫码中心 在线服务唯一标识
        /// </summary>
        [XmlElement("TId")]
        [JsonProperty("TId")]
        public string TId { get; set; }

        /// <summary>
        /// 平台编码
        /// </summary>
        [XmlElement("PId")]
        [JsonProperty("PId")]
        public string PId { get; set; }
    }

    /// <summary>
    /// Result of GetQRCodeSignInfo, which returns it only when SignatureValueListStr or
    /// SignatureValue is non-empty. When signatureValueList is present, that JSON string is parsed
    /// into SignatureValueList; otherwise SignatureValue holds a single signature. Example:
    /// "[{\"signKey\":\"k1\",\"signatureValue\":\"v1\"}]" yields one hashCodeInfo with SignKey k1.
    /// </summary>
    public class QRCodeSignInfo
    {
        /// <summary>
        /// 签名者对原文的签名值
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }

        /// <summary>
        /// 签名者的证书公钥
        /// </summary>
        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string PubCert { get; set; }

        /// <summary>
        /// 签名原文的BASE64编码（SM3编码）
        /// </summary>
        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
        public string Algorithm { get; set; }

        /// <summary>
        /// 签名CA编码（GZCA,GXCA）
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }

        /// <summary>
        /// 签名值List字符串
        /// </summary>
        [XmlElement("signatureValueList")]
        [JsonProperty("signatureValueList")]
        public string SignatureValueListStr { get; set; }

        /// <summary>
        /// 签名值List字符串1
        /// </summary>
        [XmlElement("signatureValueStr")]
        [JsonProperty("signatureValueStr")]
        public string SignatureValueListString { get; set; }

        /// <summary>
        /// 多原文
        /// </summary>
        public  List<hashCodeInfo> SignatureValueList { get; set; }
    }
}
