/*
 * Data shapes exchanged with the sweep-code signing service: two enums that hold the scan and
 * authentication states the client derives from the service's string codes, and DTO classes whose
 * XmlElement and JsonProperty attributes fix the wire names, so a renamed C# property keeps
 * working while a changed attribute string breaks parsing. QRCodeInfo carries the TId and PId that
 * later calls take as input. QRCodeSignInfo receives signature results either as one value or as a
 * JSON-text list that the client parses afterwards into hashCodeInfo entries. SignCertInfo derives
 * its certificate type from the transmitted algorithm code, and SignImage is one element of the
 * seal image list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    /// <summary>
    /// Only IsScaned and UnScaned come out of GetQRCodeIsScaned: a Data value of "01" gives
    /// IsScaned, and every other value and every error gives UnScaned.
    /// </summary>
    public enum IsScanedStatus
    {
        UnScaned=0,       //未扫
        IsScaned=1,       //已扫
        CancelScaned=2    //取消扫码
    }



    /// <summary>
    /// GetAuthenticationStatus maps code "00" to UnAuthenticationStatus and "01" to
    /// AuthenticationStatusSuccess. Any other code, a service error or a transport failure all
    /// become AuthenticationStatusFail, so Fail does not by itself mean the service rejected the
    /// signer.
    /// </summary>
    public enum AuthenticationStatus
    {
        UnAuthenticationStatus=0,         //未认证
        AuthenticationStatusSuccess=1,    //认证成功
        AuthenticationStatusFail=2        //认证失败
    }

    /// <summary>
    /// Deserialized from the Data part of the getQRCodeContent reply. TId is the input for the
    /// per-code queries (scan state, identity, certificate, signature), and PId is the input for
    /// the batch calls (image list, continuous signing, exit).
    /// </summary>
    public class QRCodeInfo
    {
        /// <summary>
        /// 图片的Base64字符串
        /// </summary>
        [XmlElement("QRCodeImageBase64Str")]
        [JsonProperty("QRCodeImageBase64Str")]
        public string QRCodeImageBase64Str { get; set; }
        /// <summary>
        /// 二维码唯一Id
        /// </summary>
        [XmlElement("TId")]
        [JsonProperty("TId")]
        public string TId { get; set; }
        /// <summary>
        /// 签章批次Id
        /// </summary>
        [XmlElement("PId")]
        [JsonProperty("PId")]
        public string PId { get; set; }
    }

    /// <summary>
    /// SignatureValueList has no wire-name attribute. GetQRCodeSignInfo fills it after
    /// deserialization by parsing SignatureValueListStr as a JSON array of hashCodeInfo, and it
    /// leaves it null when only the single SignatureValue is present.
    /// </summary>
    public class QRCodeSignInfo
    {
        /// <summary>
        /// 签名值
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }
        /// <summary>
        /// 公钥证书
        /// </summary>
        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string PubCert { get; set; }
         /// <summary>
        /// 算法类型
        /// </summary>
        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
         public string Algorithm { get; set; }
         /// <summary>
         /// CA机构证书类型
         /// </summary>
         [XmlElement("caOrgType")]
         [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }
 	    /// <summary>
        /// 其他签名数据(只有批量签名才有值)
        /// </summary>
        [XmlElement("signatureValueList")]
        [JsonProperty("signatureValueList")]
        public string SignatureValueListStr { get; set; }

        /// <summary>
        /// 其他签名数据(app扫码后签名用的别名 signatureValueStr)
        /// </summary>
        [XmlElement("signatureValueStr")]
        [JsonProperty("signatureValueStr")]
        public string SignatureValueListString { get; set; }
        /// <summary>
        /// 解析signatureValueList后的结果
        /// </summary>
        public List<hashCodeInfo>  SignatureValueList { get; set; }

    }

    /// <summary>
    /// Holds two certificates: a signing pair (SignPubCert, SignCertSn) and a separate encryption
    /// pair (EncPubCert, EncCertSn), together with the scanning user and the signed original value.
    /// </summary>
    public class QRCodeEncSignInfo
    {
        /// <summary>
        /// 扫码用户id
        /// </summary>
        [XmlElement("appUserId")]
        [JsonProperty("appUserId")]
        public string AppUserId { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [XmlElement("telephoneNum")]
        [JsonProperty("telephoneNum")]
        public string TelephoneNum { get; set; }
        /// <summary>
        /// 签名值
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }
        /// <summary>
        /// 签名公钥证书
        /// </summary>
        [XmlElement("signPubCert")]
        [JsonProperty("signPubCert")]
        public string SignPubCert { get; set; }
        /// <summary>
        /// 算法类型
        /// </summary>
        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
        public string Algorithm { get; set; }
        /// <summary>
        /// CA机构证书类型
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }
        /// <summary>
        /// 签名证书序列号
        /// </summary>
        [XmlElement("signCertSn")]
        [JsonProperty("signCertSn")]
        public string SignCertSn { get; set; }
        /// <summary>
        /// 原文值
        /// </summary>
        [XmlElement("signOriVal")]
        [JsonProperty("signOriVal")]
        public string SignOriVal { get; set; }
        /// <summary>
        /// 加密公钥证书
        /// </summary>
        [XmlElement("encPubCert")]
        [JsonProperty("encPubCert")]
        public string EncPubCert { get; set; }
        /// <summary>
        /// 加密证书序列号
        /// </summary>
        [XmlElement("encCertSn")]
        [JsonProperty("encCertSn")]
        public string EncCertSn { get; set; }
    }

    /// <summary>
    /// One entry of a batch signature list, pairing a key with its original value and that value's
    /// signature. Only JSON names are pinned here, so an XML serializer would use the C# property
    /// names instead.
    /// </summary>
    public class hashCodeInfo
    {
        [JsonProperty("signKey")]
        public string SignKey { get; set; }
        [JsonProperty("signOriVal")]
        public string SignOriVal { get; set; }
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }


    }

    public class SignCertInfo
    {
        /// <summary>
        /// Computed and not transmitted: AlgorithmType "00" gives "SM2", and any other value,
        /// including null or empty, gives "RSA".
        /// </summary>
        public string CertType
        {
            get
            {
                if (AlgorithmType == "00")
                    return "SM2";
                else
                    return "RSA";
            }
        }
        [XmlElement("algorithmType")]
        [JsonProperty("algorithmType")]
        public string AlgorithmType { get; set; }
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }
        [XmlElement("signPubCert")]
        [JsonProperty("signPubCert")]
        public string SignPubCert { get; set; }

        [XmlElement("signCertSn")]
        [JsonProperty("signCertSn")]
        public string SignCertSn { get; set; }

        [XmlElement("certBelongType")]
        [JsonProperty("certBelongType")]
        public string CertBelongType { get; set; }


    }

    /// <summary>
    /// Element of the list returned by GetSignaturePicListInfo. The first three properties use
    /// explicit backing fields and the rest are auto-properties, but all of them map to the wire by
    /// their attributes in the same way.
    /// </summary>
    public class SignImage
    {
        private string certId;

        [XmlElement("certId")]
        [JsonProperty("certId")]
        public string CertId
        {
            get { return certId; }
            set { certId = value; }
        }
        private string signImageBase64Str;

        [XmlElement("signImageBase64Str")]
        [JsonProperty("signImageBase64Str")]
        public string SignImageBase64Str
        {
            get { return signImageBase64Str; }
            set { signImageBase64Str = value; }
        }


        private string certType;

        [XmlElement("certType")]
        [JsonProperty("certType")]
        public string CertType
        {
            get { return certType; }
            set { certType = value; }
        }


        [XmlElement("sealImageType")]
        [JsonProperty("sealImageType")]
        public string SealImageType { get; set; }


        [XmlElement("identificationNo")]
        [JsonProperty("identificationNo")]
        public string IdentificationNo { get; set; }

        [XmlElement("sealImage")]
        [JsonProperty("sealImage")]
        public string SealImage { get; set; }

        [XmlElement("sealBelong")]
        [JsonProperty("sealBelong")]
        public string SealBelong { get; set; }

        [XmlElement("sealToOrgId")]
        [JsonProperty("sealToOrgId")]
        public string SealToOrgId { get; set; }
    }
}
