/*
 * Carries the certificate and identity data returned for authentication and encryption steps by
 * GetEncSignInfoV3, GetAuthEncCertInfo, GetEncryptCert, GetZZEncryptCert and
 * GetZSCEncryptBaseInfo. Each stored property has the same wire name in XML and JSON, so one
 * object can be filled from either format. Replies fill different fields, so three read-only
 * properties merge pairs of them. PhoneNum, OrgCodeStr and OrgNameStr each return the first field
 * of a pair when it is non-empty and fall back to the second otherwise. Callers that want
 * whichever value arrived should read the merged properties.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV3.Model
{
    /// <summary>
    /// 认证加密证书信息
    /// </summary>
    public class QRCodeEncSignInfo
    {
        /// <summary>
        /// Each XmlElement and JsonProperty pair shares one name; changing only one of them breaks
        /// binding for that format alone.
        /// </summary>
        [XmlElement("appUserId")]
        [JsonProperty("appUserId")]
        public string AppUserId
        {
            get;
            set;
        }

        /// <summary>
        /// Preferred source for PhoneNum.
        /// </summary>
        [XmlElement("telephoneNum")]
        [JsonProperty("telephoneNum")]
        public string TelephoneNum
        {
            get;
            set;
        }

        [XmlElement("encOrgCode")]
        [JsonProperty("encOrgCode")]
        public string EncOrgCode
        {
            get;
            set;
        }

        [XmlElement("encOrgName")]
        [JsonProperty("encOrgName")]
        public string EncOrgName
        {
            get;
            set;
        }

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

        [XmlElement("signPubCert")]
        [JsonProperty("signPubCert")]
        public string SignPubCert
        {
            get;
            set;
        }

        [XmlElement("algorithm")]
        [JsonProperty("algorithm")]
        public string Algorithm
        {
            get;
            set;
        }

        [XmlElement("caOrgType")]
        [JsonProperty("caOrgType")]
        public string CaOrgType
        {
            get;
            set;
        }

        [XmlElement("signCertSn")]
        [JsonProperty("signCertSn")]
        public string SignCertSn
        {
            get;
            set;
        }

        [XmlElement("signOriVal")]
        [JsonProperty("signOriVal")]
        public string SignOriVal
        {
            get;
            set;
        }

        [XmlElement("encPubCert")]
        [JsonProperty("encPubCert")]
        public string EncPubCert
        {
            get;
            set;
        }

        [XmlElement("encCertSn")]
        [JsonProperty("encCertSn")]
        public string EncCertSn
        {
            get;
            set;
        }

        [XmlElement("algorithmType")]
        [JsonProperty("algorithmType")]
        public string AlgorithmType
        {
            get;
            set;
        }

        /// <summary>
        /// 电话号码，优先取TelephoneNum
        /// </summary>
        public string PhoneNum
        {
            // PhoneNum is read-only, so XmlSerializer skips it; Json.NET can write it out but
            // never sets it when reading.
            get
            {
                // Null and empty both count as missing. For example, with TelephoneNum empty and
                // Phone set, Phone's value is returned. If both are empty, Phone is returned
                // unchecked, so the result can still be null or empty.
                if (!string.IsNullOrEmpty(TelephoneNum))
                {
                    return TelephoneNum;
                }
                else
                {
                    return Phone;
                }
            }
        }

        /// <summary>
        /// 机构编码，优先取EncOrgCode
        /// </summary>
        public string OrgCodeStr
        {
            get
            {
                // If EncOrgCode is null or empty, OrgCode is returned as it stands, even when it
                // is empty too.
                if (!string.IsNullOrEmpty(EncOrgCode))
                {
                    return EncOrgCode;
                }
                else
                {
                    return OrgCode;
                }
            }
        }

        /// <summary>
        /// 机构名称，优先取EncOrgName
        /// </summary>
        public string OrgNameStr
        {
            get
            {
                // Same fallback as OrgCodeStr, applied to EncOrgName and OrgName.
                if (!string.IsNullOrEmpty(EncOrgName))
                {
                    return EncOrgName;
                }
                else
                {
                    return OrgName;
                }
            }
        }

        [XmlElement("loginUserType")]
        [JsonProperty("loginUserType")]
        public string LoginUserType
        {
            get;
            set;
        }

        [XmlElement("idCardMD5")]
        [JsonProperty("idCardMD5")]
        public string IdCardMD5
        {
            get;
            set;
        }

        [XmlElement("currentUserType")]
        [JsonProperty("currentUserType")]
        public string CurrentUserType
        {
            get;
            set;
        }

        /// <summary>
        /// Fallback for PhoneNum, used only when TelephoneNum is null or empty.
        /// </summary>
        [XmlElement("phone")]
        [JsonProperty("phone")]
        public string Phone
        {
            get;
            set;
        }

        [XmlElement("realName")]
        [JsonProperty("realName")]
        public string RealName
        {
            get;
            set;
        }

        [XmlElement("idNumberMD5")]
        [JsonProperty("idNumberMD5")]
        public string IdNumberMD5
        {
            get;
            set;
        }

        /// <summary>
        /// Fallback for OrgCodeStr.
        /// </summary>
        [XmlElement("orgCode")]
        [JsonProperty("orgCode")]
        public string OrgCode
        {
            get;
            set;
        }

        /// <summary>
        /// Fallback for OrgNameStr.
        /// </summary>
        [XmlElement("orgName")]
        [JsonProperty("orgName")]
        public string OrgName
        {
            get;
            set;
        }

        [XmlElement("certCode")]
        [JsonProperty("certCode")]
        public string CertCode
        {
            get;
            set;
        }

        [XmlElement("pubCert")]
        [JsonProperty("pubCert")]
        public string PubCert
        {
            get;
            set;
        }

        [XmlElement("legalName")]
        [JsonProperty("legalName")]
        public string LegalName
        {
            get;
            set;
        }

        [XmlElement("userType")]
        [JsonProperty("userType")]
        public string UserType
        {
            get;
            set;
        }

        [XmlElement("legalCode")]
        [JsonProperty("legalCode")]
        public string LegalCode
        {
            get;
            set;
        }

        [XmlElement("personName")]
        [JsonProperty("personName")]
        public string PersonName
        {
            get;
            set;
        }
    }
}
