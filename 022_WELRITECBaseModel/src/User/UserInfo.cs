/*
 * Holds one user's account, organisation, certificate and client-side login settings, and is
 * shaped for two serializers at once: XmlSerializer through the XmlElement names and
 * Newtonsoft.Json through the JsonProperty names, which differ for some members. Most members are
 * plain auto-properties; the four with private backing fields instead compute their result from
 * other members when their own value is empty. LoginAccount and UserName fall back to each other,
 * OrgCode and OrganizationName fall back to LegalCode and LegalName, and IsGuest is derived from
 * LoginAccount, so setting one of these values can change what several others return.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// 用户信息实体类
    /// </summary>
    [Serializable]
    [XmlType("userInfo")]
    public partial class UserInfo
    {
        #region 内部变量
        /// <summary>
        /// The getters below read these backing fields directly, which keeps the mutual fallback
        /// between LoginAccount and UserName from calling each other's getter and recursing without
        /// end.
        /// </summary>
        private string _loginAccount = null;
        private string _orgCode = null;
        private string _organizationName = null;
        private string _userName = null;
        #endregion

        #region Properties

        /// <summary>
        /// 获取或设置登录账号（如果登录账号为空，返回用户名）
        /// </summary>
        [XmlElement("userCode")]
        [JsonProperty("userName")]
        public string LoginAccount
        {
            // The same value is written to XML as userCode and to JSON as userName, while UserName
            // uses XML userName and JSON name; a payload's userName key therefore lands in
            // different properties depending on the serializer.
            get
            {
                // Falls back only when the own field is null or empty and the user name is not;
                // for example _loginAccount null with _userName "u01" returns "u01", and IsGuest
                // then reports false because it reads this getter. With both empty, the raw field,
                // null or "", is returned.
                if (string.IsNullOrEmpty(_loginAccount) && !string.IsNullOrEmpty(_userName))
                {
                    // Serializing calls this getter, so in the case above the XML or JSON output
                    // carries "u01" as the account, and reading that output back stores it in
                    // _loginAccount, which keeps the borrowed value after a round trip.
                    return _userName;
                }
                else
                    return _loginAccount;
            }
            // The setter stores the value as given, including null or "", which brings back the
            // fallback to the user name.
            set { _loginAccount = value; }
        }

        /// <summary>
        /// 获取或设置组织机构代码（如果组织机构代码为空，返回法人机构代码）
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode
        {
            get
            {
                // Unlike the name fallbacks, this reads LegalCode through its auto-property; with
                // _orgCode "" and LegalCode "X1", OrgCode returns "X1", while with both empty it
                // returns _orgCode unchanged, which may be null.
                if (string.IsNullOrEmpty(_orgCode) && !string.IsNullOrEmpty(LegalCode))
                {
                    return LegalCode;
                }
                else
                    return _orgCode;
            }
            // Setting null or "" here means later reads return LegalCode whenever that is
            // non-empty.
            set { _orgCode = value; }
        }

        /// <summary>
        /// 获取或设置组织机构代码证类型
        /// <remarks>A-社会统一信用代码，B-组织机构代码，C-工商注册号</remarks>
        /// </summary>
        [XmlElement("orgCodeType")]
        [JsonProperty("orgCodeType")]
        public string OrgCodeType { get; set; }

        /// <summary>
        /// 获取或设置组织机构名称（如果组织机构名称为空，返回法人机构名称）
        /// </summary>
        [XmlElement("orgName")]
        [JsonProperty("orgName")]
        public string OrganizationName
        {
            get
            {
                // Three outcomes: the stored name if non-empty, else LegalName if non-empty, else
                // ""; for example _organizationName null with LegalName "Org A" gives "Org A".
                if (string.IsNullOrEmpty(_organizationName) && !string.IsNullOrEmpty(LegalName))
                {
                    return LegalName;
                }
                else if (string.IsNullOrEmpty(_organizationName))
                {
                    // Unlike the other three fallback getters, this one never returns null: with
                    // _organizationName null and LegalName null or "", the result is "", so
                    // callers can use it without a null check.
                    return "";
                }
                else
                    return _organizationName;
            }
            // Stored as given; an assigned "" still yields LegalName on the next read if that is
            // set.
            set { _organizationName = value; }
        }

        /// <summary>
        /// 获取或设置登录账号的令牌
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// 获取或设置登录账号密码
        /// </summary>
        [XmlElement("password")]
        [JsonProperty("password")]
        public string LoginAccountPassword { get; set; }

        /// <summary>
        /// 获取或设置姓名（如果用户名为空，返回登录账号）
        /// </summary>
        [XmlElement("userName")]
        [JsonProperty("name")]
        public string UserName
        {
            get
            {
                // Mirror of the LoginAccount getter: _userName null with _loginAccount "u01"
                // returns "u01". Because each getter reads the other's raw field, only one of the
                // pair needs to be set for both to return the same value.
                if (string.IsNullOrEmpty(_userName) && !string.IsNullOrEmpty(_loginAccount))
                {
                    // As with LoginAccount, this borrowed value is what serialization writes, so
                    // after an XML or JSON round trip both fields hold it.
                    return _loginAccount;
                }
                else
                    return _userName;
            }
            // Clearing the name with null or "" makes UserName return the login account again.
            set { _userName = value; }
        }

        /// <summary>
        /// 获取或设置用户昵称
        /// </summary>
        [JsonProperty("nickName")]
        public string UserNickname { get; set; }

        /// <summary>
        /// 获取或设置电子邮件
        /// </summary>
        [JsonProperty("email")]
        public string EMail { get; set; }

        /// <summary>
        /// 获取或设置电话号码
        /// </summary>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 获取或设置用户头像
        /// </summary>
        [JsonProperty("avatar")]
        public string Avatar { get; set; }

        /// <summary>
        /// 服务器代码
        /// </summary>
        [XmlElement("serverCode")]
        public string ServerCode { get; set; }

        /// <summary>
        /// 政府采购监管平台机构代码
        /// </summary>
        [XmlElement("RENTENOCode")]
        public string RENTENOCode { get; set; }

        /// <summary>
        /// 交易CA证书序列号
        /// </summary>
        [XmlElement("transactionCertNo")]
        public string TransactionCertNo { get; set; }

        /// <summary>
        /// 法定代表人/负责人 姓名
        /// </summary>
        [XmlElement("legalDelegate")]
        public string LegalDelegate { get; set; }

        /// <summary>
        /// 电子交易平台是否有投标保证金
        /// </summary>
        [XmlElement("isBidSecurityOpen")]
        [JsonProperty("isBidSecurityOpen")]
        public string IsBidSecurityOpen { get; set; }

        /// <summary>
        /// 电子交易平台会员等级
        /// </summary>
        [XmlElement("membershipGrade")]
        [JsonProperty("membershipGrade")]
        public string MembershipGrade { get; set; }

        /// <summary>
        /// 电子交易平台是否黑名单
        /// </summary>
        [XmlElement("isInBlacklist")]
        [JsonProperty("isInBlacklist")]
        public string IsInBlacklist { get; set; }

        /// <summary>
        /// 扫码端Token
        /// </summary>
        [XmlElement("sweepCodeServiceInfo")]
        [JsonProperty("sweepCodeServiceInfo")]
        public SweepCodeServiceInfo _SweepCodeServiceInfo { get; set; }

        /// <summary>
        /// 统一交易平台统一交易编码
        /// </summary>
        [XmlElement("unifiedTransactionCode")]
        [JsonProperty("unifiedTransactionCode")]
        public string UnifiedTransactionCode { get; set; }

        /// <summary>
        /// 统一交易平台统一交易编码获取的统一登录Token
        /// </summary>
        [XmlElement("tradingPlatformAccessToken")]
        [JsonProperty("tradingPlatformAccessToken")]
        public string TradingPlatformAccessToken { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [XmlElement("userId")]
        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// 一体化统一登录token
        /// </summary>
        public string AccessToken_AppService { get; set; }

        /// <summary>
        /// 共享码状态
        /// </summary>
        [XmlElement("sharedCodeStatus")]
        [JsonProperty("sharedCodeStatus")]
        public string SharedCodeStatus { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        [XmlElement("personName")]
        [JsonProperty("personName")]
        public string PersonName { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        [XmlElement("idCard")]
        [JsonProperty("idCard")]
        public string IdCard { get; set; }

        /// <summary>
        /// 联系手机号
        /// </summary>
        [XmlElement("telephoneNum")]
        [JsonProperty("telephoneNum")]
        public string TelephoneNum { get; set; }

        /// <summary>
        /// 管理员手机号
        /// </summary>
        [XmlElement("managerTelephoneNum")]
        [JsonProperty("managerTelephoneNum")]
        public string ManagerTelephoneNum { get; set; }

        /// <summary>
        /// 法人统一社会信用代码
        /// </summary>
        [XmlElement("legalCode")]
        [JsonProperty("legalCode")]
        public string LegalCode { get; set; }

        /// <summary>
        /// 法人社会机构名称
        /// </summary>
        [XmlElement("legalName")]
        [JsonProperty("legalName")]
        public string LegalName { get; set; }

        /// <summary>
        /// 真实名称
        /// </summary>
        [XmlElement("realName")]
        [JsonProperty("realName")]
        public string RealName { get; set; }

        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        [XmlElement("legalRepresent")]
        [JsonProperty("legalRepresent")]
        public string LegalRepresent { get; set; }

        /// <summary>
        /// 法定代表人身份证号码
        /// </summary>
        [XmlElement("legalIDCard")]
        [JsonProperty("legalIDCard")]
        public string LegalIdCard { get; set; }

        /// <summary>
        /// 数字证书编号
        /// </summary>
        [XmlElement("certSn")]
        [JsonProperty("certSn")]
        public string CertSn { get; set; }

        /// <summary>
        /// CA类型
        /// </summary>
        [XmlElement("caType")]
        [JsonProperty("caType")]
        public string CaType { get; set; }

        /// <summary>
        /// CA证书类型
        /// </summary>
        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType { get; set; }

        /// <summary>
        /// 数字签名原文
        /// </summary>
        [XmlElement("signOriVal")]
        [JsonProperty("signOriVal")]
        public string SignOriVal { get; set; }

        /// <summary>
        /// 数字签名值
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string CaSignedValue { get; set; }


        /// <summary>
        /// 数字证书公钥
        /// </summary>
        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string PubCert { get; set; }

        /// <summary>
        /// 是否已绑定
        /// </summary>
        [XmlElement("isBinded")]
        [JsonProperty("isBinded")]
        public string IsBinded { get; set; }

        /// <summary>
        /// 绑定Id
        /// </summary>
        [XmlElement("bindingIds")]
        [JsonProperty("bindingIds")]
        public string BindingIds { get; set; }


        /// <summary>
        /// 登录帐户类型
        /// </summary>
        public string LoginAccountType { get; set; }

        /// <summary>
        /// 是否最近登录账户（0，1）默认0
        /// </summary>
        public string IsLastLoginAccount { get; set; }

        /// <summary>
        /// 是否记住密码（0，1）默认0
        /// </summary>
        public string IsRememberPassword { get; set; }

        /// <summary>
        /// 是否自动登录（0，1）默认0 
        /// </summary>
        public string IsAutoLogin { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyId { get; set; }


        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 公司地址
        /// </summary>
        public string CompanyAddress { get; set; }


        /// <summary>
        /// 公司邮编
        /// </summary>
        public string CompanyPostCode { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string CompanyContact { get; set; }


        /// <summary>
        /// 公司联系电话
        /// </summary>
        public string CompanyPhone { get; set; }
        /// <summary>
        /// 公司E-mail
        /// </summary>
        public string CompanyEmail { get; set; }


        /// <summary>
        /// 供应商ID
        /// </summary>
        public string SupplierId { get; set; }


        /// <summary>
        /// 采购人ID
        /// </summary>
        public string PurchaserId { get; set; }


        /// <summary>
        /// 采购人经办人ID
        /// </summary>
        public string PurchasingAgentId { get; set; }


        /// <summary>
        /// 下载文本地址
        /// </summary>
        public string DownUrl { get; set; }


        /// <summary>
        /// 关联编号
        /// </summary>
        public string RalationNo { get; set; }

        /// <summary>
        /// Carries neither XmlElement nor JsonProperty, so like the company and login-setting
        /// properties around it, any serializer that includes it uses the C# property name.
        /// IsGuest, just below, has no setter, so XmlSerializer leaves it out; it is true when
        /// LoginAccount is empty or equals "guest" ignoring case under the current culture, for
        /// example "Guest" or "GUEST".
        /// </summary>
        public UserLoginMode UserLoginMode { get; set; }

        /// <summary>
        /// 判断是否Guest
        /// 如果为访客登录，返回true，否则返回false
        /// </summary>
        public bool IsGuest { get { return string.IsNullOrEmpty(LoginAccount) || LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase); } }


        /// <summary>
        /// 登录用户类型
        /// </summary>
        [XmlElement("loginUserType")]
        [JsonProperty("loginUserType")]
        public string LoginUserType { get; set; }


        /// <summary>
        /// 修改人id
        /// </summary>
        [XmlElement("modifyId")]
        [JsonProperty("modifyId")]
        public string ModifyId { get; set; }


        /// <summary>
        /// 审核状态 0 未审核 1 审核通过 -1 审核不通过
        /// </summary>
        [XmlElement("userAuditStatus")]
        [JsonProperty("userAuditStatus")]
        public string UserAuditStatus { get; set; }


        #endregion
    }
}
