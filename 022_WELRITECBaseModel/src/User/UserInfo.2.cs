using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// Serialized both as JSON and as XML under the root type name "userInfo". Getters with
    /// fallbacks write the fallback value, so the output can hold values that were never assigned.
    /// Binary serialization through [Serializable] copies the private fields instead, with no
    /// fallback applied.
    /// </summary>
    [Serializable]
    [XmlType("userInfo")]
    public class UserInfo
    {
        private string _loginAccount;

        private string _orgCode;

        private string _organizationName;

        private string _userName;

        private string _orgCodeType;

        private string _accessToken;

        private string _loginAccountPassword;

        private string _userNickname;

        private string _telphone;

        private string _idNumber;

        private string _eMail;

        private string _phoneNumber;

        private string _avatar;

        private string _serverCode;

        private string _rentenoCode;

        private string _transactionCertNo;

        private string _legalDelegate;

        private string _isBidSecurityOpen;

        private string _membershipGrade;

        private string _isInBlacklist;

        private SweepCodeServiceInfo _sweepCodeServiceInfo;

        private string _unifiedTransactionCode;

        private string _accessTokenAppService;

        private string _sharedCodeStatus;

        private string _personName;

        private string _idCard;

        private string _telephoneNum;

        private string _managerTelephoneNum;

        private string _legalCode;

        private string _legalName;

        private string _realName;

        private string _legalRepresent;

        private string _legalIdCard;

        private string _certSn;

        private string _caType;

        private string _caOrgType;

        private string _signOriVal;

        private string _caSignedValue;

        private string _pubCert;

        private string _isBinded;

        private string _bindingIds;

        private string _handleCAState;

        private string _loginUserType;

        private string _loginAccountType;

        private string _isLastLoginAccount;

        private string _isRememberPassword;

        private string _isAutoLogin;

        private string _companyId;

        private string _companyName;

        private string _companyAddress;

        private string _companyPostCode;

        private string _companyContact;

        private string _companyPhone;

        private string _companyEmail;

        private string _supplierId;

        private string _purchaserId;

        private string _purchasingAgentId;

        private string _downUrl;

        private string _ralationNo;

        private UserLoginMode _userLoginMode;

        private string _tradingPlatformAccessToken;

        private string _userId;

        /// <summary>
        /// The JSON key "userName" maps to this property, not to UserName, whose JSON key is
        /// "name". In XML the account is "userCode" and the display name is "userName". Changing
        /// either key changes which property an incoming value lands in.
        /// </summary>
        [XmlElement("userCode")]
        [JsonProperty("userName")]
        public string LoginAccount
        {
            get
            {
                // Falls back to the display name only when the account is null or empty and the
                // display name is not. Otherwise the account field is returned as is, so null
                // comes back when both are empty. The field is read rather than UserName, so the
                // two getters cannot recurse into each other.
                if (!(!string.IsNullOrEmpty(_loginAccount) ? true : string.IsNullOrEmpty(_userName)))
                {
                    return _userName;
                }
                return _loginAccount;
            }
            set
            {
                _loginAccount = value;
            }
        }

        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode
        {
            get
            {
                // Reads the LegalCode property, so the fallback follows whatever that property
                // returns. Null is returned when both codes are null or empty.
                if (!(!string.IsNullOrEmpty(_orgCode) ? true : string.IsNullOrEmpty(LegalCode)))
                {
                    return LegalCode;
                }
                return _orgCode;
            }
            set
            {
                _orgCode = value;
            }
        }

        [JsonProperty("orgCodeType")]
        [XmlElement("orgCodeType")]
        public string OrgCodeType
        {
            get => _orgCodeType;
            set => _orgCodeType = value;
        }

        [JsonProperty("orgName")]
        [XmlElement("orgName")]
        public string OrganizationName
        {
            get
            {
                // Unlike OrgCode, this getter never returns null. The legal name is used when the
                // own name is empty, and "" is returned when both are empty.
                bool flag = !string.IsNullOrEmpty(_organizationName) || string.IsNullOrEmpty(LegalName);
                if (flag)
                {
                    flag = !string.IsNullOrEmpty(_organizationName);
                    if (!flag)
                    {
                        return "";
                    }
                    return _organizationName;
                }
                return LegalName;
            }
            set
            {
                _organizationName = value;
            }
        }

        /// <summary>
        /// Has no XmlElement, so XmlSerializer writes it as element "AccessToken" while JSON uses
        /// "accessToken".
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken
        {
            get => _accessToken;
            set => _accessToken = value;
        }

        [XmlElement("password")]
        [JsonProperty("password")]
        public string LoginAccountPassword
        {
            get => _loginAccountPassword;
            set => _loginAccountPassword = value;
        }

        [JsonProperty("name")]
        [XmlElement("userName")]
        public string UserName
        {
            get
            {
                // Mirror of LoginAccount: the account stands in for an empty display name. With
                // only the account "a" set, both properties read "a". A JSON or XML round trip
                // then stores "a" in both fields, so clearing one afterwards no longer empties the
                // other.
                if (!(!string.IsNullOrEmpty(_userName) ? true : string.IsNullOrEmpty(_loginAccount)))
                {
                    return _loginAccount;
                }
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// This and the next five properties are mapped for JSON only. XmlSerializer still includes
        /// them under their C# property names.
        /// </summary>
        [JsonProperty("nickName")]
        public string UserNickname
        {
            get => _userNickname;
            set => _userNickname = value;
        }

        [JsonProperty("telphone")]
        public string Telphone
        {
            get => _telphone;
            set => _telphone = value;
        }

        [JsonProperty("idNumber")]
        public string IdNumber
        {
            get => _idNumber;
            set => _idNumber = value;
        }

        [JsonProperty("email")]
        public string EMail
        {
            get => _eMail;
            set => _eMail = value;
        }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => _phoneNumber = value;
        }

        [JsonProperty("avatar")]
        public string Avatar
        {
            get => _avatar;
            set => _avatar = value;
        }

        /// <summary>
        /// This and the next three properties are mapped for XML only. Newtonsoft.Json still writes
        /// them under their C# property names.
        /// </summary>
        [XmlElement("serverCode")]
        public string ServerCode
        {
            get => _serverCode;
            set => _serverCode = value;
        }

        [XmlElement("RENTENOCode")]
        public string RENTENOCode
        {
            get => _rentenoCode;
            set => _rentenoCode = value;
        }

        [XmlElement("transactionCertNo")]
        public string TransactionCertNo
        {
            get => _transactionCertNo;
            set => _transactionCertNo = value;
        }

        [XmlElement("legalDelegate")]
        public string LegalDelegate
        {
            get => _legalDelegate;
            set => _legalDelegate = value;
        }

        /// <summary>
        /// The flag is kept as the string that was exchanged, and nothing here converts it to bool.
        /// </summary>
        [JsonProperty("isBidSecurityOpen")]
        [XmlElement("isBidSecurityOpen")]
        public string IsBidSecurityOpen
        {
            get => _isBidSecurityOpen;
            set => _isBidSecurityOpen = value;
        }

        [XmlElement("membershipGrade")]
        [JsonProperty("membershipGrade")]
        public string MembershipGrade
        {
            get => _membershipGrade;
            set => _membershipGrade = value;
        }

        [JsonProperty("isInBlacklist")]
        [XmlElement("isInBlacklist")]
        public string IsInBlacklist
        {
            get => _isInBlacklist;
            set => _isInBlacklist = value;
        }

        /// <summary>
        /// Exchanged under "sweepCodeServiceInfo" in both formats, regardless of the underscore in
        /// the property name.
        /// </summary>
        [JsonProperty("sweepCodeServiceInfo")]
        [XmlElement("sweepCodeServiceInfo")]
        public SweepCodeServiceInfo _SweepCodeServiceInfo
        {
            get => _sweepCodeServiceInfo;
            set => _sweepCodeServiceInfo = value;
        }

        [XmlElement("unifiedTransactionCode")]
        [JsonProperty("unifiedTransactionCode")]
        public string UnifiedTransactionCode
        {
            get => _unifiedTransactionCode;
            set => _unifiedTransactionCode = value;
        }

        /// <summary>
        /// Carries no attributes, so both serializers use the C# property name as the key.
        /// </summary>
        public string AccessToken_AppService
        {
            get => _accessTokenAppService;
            set => _accessTokenAppService = value;
        }

        [XmlElement("sharedCodeStatus")]
        [JsonProperty("sharedCodeStatus")]
        public string SharedCodeStatus
        {
            get => _sharedCodeStatus;
            set => _sharedCodeStatus = value;
        }

        [XmlElement("personName")]
        [JsonProperty("personName")]
        public string PersonName
        {
            get => _personName;
            set => _personName = value;
        }

        [XmlElement("idCard")]
        [JsonProperty("idCard")]
        public string IdCard
        {
            get => _idCard;
            set => _idCard = value;
        }

        [XmlElement("telephoneNum")]
        [JsonProperty("telephoneNum")]
        public string TelephoneNum
        {
            get => _telephoneNum;
            set => _telephoneNum = value;
        }

        [XmlElement("managerTelephoneNum")]
        [JsonProperty("managerTelephoneNum")]
        public string ManagerTelephoneNum
        {
            get => _managerTelephoneNum;
            set => _managerTelephoneNum = value;
        }

        [XmlElement("legalCode")]
        [JsonProperty("legalCode")]
        public string LegalCode
        {
            get => _legalCode;
            set => _legalCode = value;
        }

        [XmlElement("legalName")]
        [JsonProperty("legalName")]
        public string LegalName
        {
            get => _legalName;
            set => _legalName = value;
        }

        [XmlElement("realName")]
        [JsonProperty("realName")]
        public string RealName
        {
            get => _realName;
            set => _realName = value;
        }

        [JsonProperty("legalRepresent")]
        [XmlElement("legalRepresent")]
        public string LegalRepresent
        {
            get => _legalRepresent;
            set => _legalRepresent = value;
        }

        [JsonProperty("legalIDCard")]
        [XmlElement("legalIDCard")]
        public string LegalIdCard
        {
            get => _legalIdCard;
            set => _legalIdCard = value;
        }

        [XmlElement("certSn")]
        [JsonProperty("certSn")]
        public string CertSn
        {
            get => _certSn;
            set => _certSn = value;
        }

        [XmlElement("caType")]
        [JsonProperty("caType")]
        public string CaType
        {
            get => _caType;
            set => _caType = value;
        }

        [JsonProperty("caOrgType")]
        [XmlElement("caOrgType")]
        public string CaOrgType
        {
            get => _caOrgType;
            set => _caOrgType = value;
        }

        [XmlElement("signOriVal")]
        [JsonProperty("signOriVal")]
        public string SignOriVal
        {
            get => _signOriVal;
            set => _signOriVal = value;
        }

        /// <summary>
        /// Exchanged under "signatureValue" in both formats, not under the property name.
        /// </summary>
        [XmlElement("signatureValue")]
        [JsonProperty("signatureValue")]
        public string CaSignedValue
        {
            get => _caSignedValue;
            set => _caSignedValue = value;
        }

        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string PubCert
        {
            get => _pubCert;
            set => _pubCert = value;
        }

        [XmlElement("isBinded")]
        [JsonProperty("isBinded")]
        public string IsBinded
        {
            get => _isBinded;
            set => _isBinded = value;
        }

        [XmlElement("bindingIds")]
        [JsonProperty("bindingIds")]
        public string BindingIds
        {
            get => _bindingIds;
            set => _bindingIds = value;
        }

        [JsonProperty("handleCAState")]
        [XmlElement("handleCAState")]
        public string HandleCAState
        {
            get => _handleCAState;
            set => _handleCAState = value;
        }

        [XmlElement("loginUserType")]
        [JsonProperty("loginUserType")]
        public string LoginUserType
        {
            get => _loginUserType;
            set => _loginUserType = value;
        }

        /// <summary>
        /// This and the following properties up to TradingPlatformAccessToken carry no attributes,
        /// so both serializers key them by their C# names.
        /// </summary>
        public string LoginAccountType
        {
            get => _loginAccountType;
            set => _loginAccountType = value;
        }

        public string IsLastLoginAccount
        {
            get => _isLastLoginAccount;
            set => _isLastLoginAccount = value;
        }

        public string IsRememberPassword
        {
            get => _isRememberPassword;
            set => _isRememberPassword = value;
        }

        public string IsAutoLogin
        {
            get => _isAutoLogin;
            set => _isAutoLogin = value;
        }

        public string CompanyId
        {
            get => _companyId;
            set => _companyId = value;
        }

        public string CompanyName
        {
            get => _companyName;
            set => _companyName = value;
        }

        public string CompanyAddress
        {
            get => _companyAddress;
            set => _companyAddress = value;
        }

        public string CompanyPostCode
        {
            get => _companyPostCode;
            set => _companyPostCode = value;
        }

        public string CompanyContact
        {
            get => _companyContact;
            set => _companyContact = value;
        }

        public string CompanyPhone
        {
            get => _companyPhone;
            set => _companyPhone = value;
        }

        public string CompanyEmail
        {
            get => _companyEmail;
            set => _companyEmail = value;
        }

        public string SupplierId
        {
            get => _supplierId;
            set => _supplierId = value;
        }

        public string PurchaserId
        {
            get => _purchaserId;
            set => _purchaserId = value;
        }

        public string PurchasingAgentId
        {
            get => _purchasingAgentId;
            set => _purchasingAgentId = value;
        }

        public string DownUrl
        {
            get => _downUrl;
            set => _downUrl = value;
        }

        public string RalationNo
        {
            get => _ralationNo;
            set => _ralationNo = value;
        }

        /// <summary>
        /// XmlSerializer writes the enum member name here. Newtonsoft.Json writes the numeric value
        /// by default.
        /// </summary>
        public UserLoginMode UserLoginMode
        {
            get => _userLoginMode;
            set => _userLoginMode = value;
        }

        [XmlElement("tradingPlatformAccessToken")]
        [JsonProperty("tradingPlatformAccessToken")]
        public string TradingPlatformAccessToken
        {
            get => _tradingPlatformAccessToken;
            set => _tradingPlatformAccessToken = value;
        }

        [JsonProperty("userId")]
        [XmlElement("userId")]
        public string UserId
        {
            get => _userId;
            set => _userId = value;
        }

        /// <summary>
        /// Read-only, so XmlSerializer leaves it out. Newtonsoft.Json writes it as "IsGuest" but
        /// ignores it when reading.
        /// </summary>
        public bool IsGuest
        {
            get
            {
                // The account is read through LoginAccount, so a profile with only a display name
                // set is not a guest. Null or empty after that fallback counts as guest.
                if (!string.IsNullOrEmpty(LoginAccount))
                {
                    // Matches using the current thread culture and ignoring case, so "Guest" and
                    // "GUEST" also count.
                    return LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase);
                }
                return true;
            }
        }
    }
}
