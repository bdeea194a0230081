/*
 * Holds the user, certificate and signature details that GetZZUserInfo returns for an interaction,
 * including an access token and the legal and personal codes. Unlike the other models it carries
 * only JsonProperty names and no XmlElement attributes, so XmlSerializer would bind to the C#
 * property names. Every field is a string, so codes such as AlgorithmType and LicenceType arrive
 * as text.
 */
using Newtonsoft.Json;
namespace WELRITEC.SweepCodeServiceV3.Model
{
    public class UserCertInfo
    {
        /// <summary>
        /// Keyed TId, matching QRCodeInfo but not the lowercase tid in DecEnvelope.
        /// </summary>
        [JsonProperty("TId")]
        public string TId
        {
            get;
            set;
        }
        //原文摘要hash值
        [JsonProperty("signOriVal")]
        public string SignOriVal
        {
            get;
            set;
        }

        [JsonProperty("signatureValue")]
        public string SignatureValue
        {
            get;
            set;
        }
       
        /// <summary>
        /// The key is certSn, while QRCodeEncSignInfo uses signCertSn and encCertSn, so serials
        /// don't carry over by name between the two models.
        /// </summary>
        [JsonProperty("certSn")]
        public string CertSn
        {
            get;
            set;
        }
        [JsonProperty("unifiedTransactionCode")]
        public string UnifiedTransactionCode
        {
            get;
            set;
        }

        [JsonProperty("personalTransactionCode")]
        public string PersonalTransactionCode
        {
            get;
            set;
        }

        [JsonProperty("personName")]
        public string PersonName
        {
            get;
            set;
           
        }
        /// <summary>
        /// The only phone field here; there is no Phone fallback as in QRCodeEncSignInfo.
        /// </summary>
        [JsonProperty("telephoneNum")]
        public string TelephoneNum
        {
            get;
            set;
        }
        /// <summary>
        /// 法人编码
        /// </summary>
        [JsonProperty("legalCode")]
        public string LegalCode
        {
            get;
            set;
        }
        [JsonProperty("legalName")]
        public string LegalName
        {
            get;
            set;
        }
        /// <summary>
        /// 用户身份令牌
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken
        {
            get;
            set;
        }
        [JsonProperty("loginUserType")]
        public string LoginUserType
        {
            get;
            set;
        }

        [JsonProperty("idCardMD5")]
        public string IdCardMD5
        {
            get;
            set;
        }

        [JsonProperty("certBelongType")]
        public string CertBelongType
        {
            get;
            set;
        }

        /// <summary>
        /// 证书公钥
        /// </summary>
        [JsonProperty("pubCert")]
        public string  PubCert
        {
            get;
            set;
        }

        /// <summary>
        /// 加密算法类型:1-sm2,2-rsa
        /// </summary>
        [JsonProperty("algorithmType")]
        public string AlgorithmType
        {
            // Compare as text: '1' for sm2 is a string, not the integer 1.
            get;
            set;
        }

        /// <summary>
        /// 身份类型
        /// </summary>
        [JsonProperty("identityType")]
        public string IdentityType
        {
            get;
            set;
        }

        /// <summary>
        /// 证书类型:1-实体CA,2-个人CA 
        /// </summary>
        [JsonProperty("licenceType")]
        public string LicenceType
        {
            get;
            set;
        }

        [JsonProperty("caOrgType")]
        public string CaOrgType
        {
            get;
            set;
        }
    }
}
