using Newtonsoft.Json;
using System;

namespace WELRITEC.SweepCodeServiceV7.Model
{
    /// <summary>
    /// Nothing in the service class shown uses this enum.
    /// </summary>
    public enum AuthenticationStatus
    {
        UnAuthenticationStatus = 0,
        AuthenticationStatusSuccess = 1,
        AuthenticationStatusFail = 2
    }
    /// <summary>
    /// GetUserInfo returns this only when PubCert is non-empty. AccessToken,
    /// PersonalTransactionCode, UnifiedTransactionCode, CertBelongType and LoginUserType are the
    /// values GetSignaturePicListInfo and SetHashToApp take as parameters.
    /// </summary>
    public class UserCertInfo
    {
        /// <summary>
        /// 扫码中心 在线服务唯一标识
        /// </summary>
        [JsonProperty("TId")]
        public String TId { get; set; }

        /// <summary>
        /// 需要签章的原始值
        /// </summary>
        [JsonProperty("signOriVal")]
        public String SignOriVal { get; set; }

        /// <summary>
        /// 签名值
        /// </summary>
        [JsonProperty("signatureValue")]
        public String SignatureValue { get; set; }

        /// <summary>
        /// 证书序列号
        /// </summary>
        [JsonProperty("certSn")]
        public String CertSn { get; set; }

        /// <summary>
        /// 统一身份实体标识
        /// </summary>
        [JsonProperty("unifiedTransactionCode")]
        public String UnifiedTransactionCode { get; set; }

        /// <summary>
        /// 系统个人标识
        /// </summary>
        [JsonProperty("personalTransactionCode")]
        public String PersonalTransactionCode { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [JsonProperty("personName")]
        public String PersonName { get; set; }

        /// <summary>
        /// 电话号码
        /// </summary>
        [JsonProperty("telephoneNum")]
        public String TelephoneNum { get; set; }

        /// <summary>
        /// 统一用户标识
        /// </summary>
        [JsonProperty("legalCode")]
        public String LegalCode { get; set; }

        /// <summary>
        /// 法定代表人
        /// </summary>
        [JsonProperty("legalName")]
        public String LegalName { get; set; }

        /// <summary>
        /// 秘钥盾用户标识
        /// </summary>
        [JsonProperty("accessToken")]
        public String AccessToken { get; set; }

        /// <summary>
        /// 登录方用户类型，01个人，02企业
        /// </summary>
        [JsonProperty("loginUserType")]
        public String LoginUserType { get; set; }

        /// <summary>
        /// 身份证MD5，MD5大写
        /// </summary>
        [JsonProperty("idCardMD5")]
        public String IdCardMD5 { get; set; }

        /// <summary>
        /// 证书类型，31-政务公章证书，30-法定签章证书，11-个人签章证书， 22-企业签章证书（联名个人证书），21-企业签章证书（联名机构证书）
        /// </summary>
        [JsonProperty("certBelongType")]
        public String CertBelongType { get; set; }

        /// <summary>
        /// 签名证书公钥
        /// </summary>
        [JsonProperty("pubCert")]
        public String PubCert { get; set; }

        /// <summary>
        /// 签名算法类型
        /// </summary>
        [JsonProperty("algorithmType")]
        public String AlgorithmType { get; set; }

        /// <summary>
        /// 用户认证信息
        /// </summary>
        [JsonProperty("identityType")]
        public String IdentityType { get; set; }

        /// <summary>
        /// 证书种类，00-个人证书，10-机构证书
        /// </summary>
        [JsonProperty("licenceType")]
        public String LicenceType { get; set; }

        /// <summary>
        /// 机构类型
        /// </summary>
        [JsonProperty("caOrgType")]
        public String CaOrgType { get; set; }
    }
}
