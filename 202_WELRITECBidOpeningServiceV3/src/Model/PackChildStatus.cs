/*
 * Describes one encrypted bid file inside a pack, held in
 * BidOpeningStatusInfo.PackChildStatusList. It records the envelope type, encryption method and
 * certificate details, the CA holder, the owning organization and the file's own decryption
 * status. Stored fields map to camelCase JSON names for Json.NET. BidTypeName is derived from
 * BidType, and the Is... methods read DecryptionStatus by exact string match.
 */
using Newtonsoft.Json;

namespace WELRITEC.BidOpeningServiceV3.Model
{
    /// <summary>
    /// 加密文件的状态信息
    /// </summary>
    public class PackChildStatus
    {
        private string bidType;
        /// <summary>
        /// 投标书类型
        /// </summary>
        [JsonProperty("bidType")]
        public string BidType
        {
            get { return bidType; }
            set { bidType = value; }
        }

        private string encMethod;
        /// <summary>
        /// 加密方式（01电子密钥，02：证书序列号加密，03:CA）
        /// </summary>
        [JsonProperty("encMethod")]
        public string EncMethod
        {
            get { return encMethod; }
            set { encMethod = value; }
        }

        private string certType;
        /// <summary>
        /// 证书类型
        /// </summary>
        [JsonProperty("certType")]
        public string CertType
        {
            get { return certType; }
            set { certType = value; }
        }

        /// <summary>
        /// 获取投标书类型的名称
        /// </summary>
        public string BidTypeName
        {
            // Read-only and computed on each access. Because it has no setter, Json.NET writes it
            // out under the name BidTypeName when serializing but cannot set it when reading.
            get
            {
                // Matches the whole BidType string exactly. 03 gives 价格标 and the combined value
                // 01,02 gives 商务技术标, while 02,01, a spaced 01, 02, an empty string or null all
                // fall through to the generic 投标文件.
                switch (this.BidType)
                {
                    case "01":
                        return "商务标";
                    case "02":
                        return "技术标";
                    case "03":
                        return "价格标";
                    case "01,02":
                        return "商务技术标";
                    default:
                        return "投标文件";
                }
            }
        }

        /// <summary>
        /// In the test data, CAMobilePhone is filled for the QR-code packs that use EncMethod 01
        /// and left empty for the CA packs that use EncMethod 02.
        /// </summary>
        private string caUserName;
        /// <summary>
        /// CA投标人名称
        /// </summary>
        [JsonProperty("caUserName")]
        public string CAUserName
        {
            get { return caUserName; }
            set { caUserName = value; }
        }

        private string caMobilePhone;
        /// <summary>
        /// CA投标人手机
        /// </summary>
        [JsonProperty("caMobilePhone")]
        public string CAMobilePhone
        {
            get { return caMobilePhone; }
            set { caMobilePhone = value; }
        }

        private string encCertId;
        /// <summary>
        /// 加密方式为02号码加密，这个就是加密序列号，01为二维码编号，03为null
        /// </summary>
        [JsonProperty("encCertId")]
        public string EncCertId
        {
            get { return encCertId; }
            set { encCertId = value; }
        }

        private string decryptionStatus;
        /// <summary>
        /// 文件的解密状况（00代表未解密 01 为解密成功，02代表解密失败）
        /// </summary>
        [JsonProperty("decryptionStatus")]
        public string DecryptionStatus
        {
            get { return decryptionStatus; }
            set { decryptionStatus = value; }
        }

        /// <summary>
        /// 企业名称
        /// </summary>
        [JsonProperty("encOrgName")]
        public string EncOrgName { get; set; }
        /// <summary>
        /// 企业统一社会信用代码
        /// </summary>
        [JsonProperty("encOrgCode")]
        public string EncOrgCode { get; set; }
        /// <summary>
        /// 当前登录人员的Uid
        /// </summary>
        [JsonProperty("currentUserType")]
        public string CurrentUserType { get; set; }
        /// <summary>
        /// 身份证号码Md5位数位
        /// </summary>
        [JsonProperty("idNumberMd5")]
        public string IdNumberMd5 { get; set; }
        /// <summary>
        /// 身份证类型
        /// </summary>
        [JsonProperty("loginUserType")]
        public string LoginUserType { get; set; }

        /// <summary>
        /// CaId_md5后16位
        /// </summary>
        [JsonProperty("idCardMD5")]
        public string IdCardMD5 { get; set; }

        private string failReason;
        /// <summary>
        /// 失败原因
        /// </summary>
        [JsonProperty("failReason")]
        public string FailReason
        {
            get { return failReason; }
            set { failReason = value; }
        }

        /// <summary>
        /// 投标人是否未解密
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierNoDecrypt()
        {
            // The test builder sets every child's DecryptionStatus to an empty string, so this
            // check and the other three all return false for that data.
            return decryptionStatus == "00";
        }

        /// <summary>
        /// 投标人解密是否成功
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierDecryptSucceed()
        {
            return decryptionStatus == "01";
        }

        /// <summary>
        /// 投标人解密是否失败
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierDecryptFail()
        {
            // This is the narrow check: only 02 counts, so a file with status 03 returns false
            // here but true from IsSupplierEnvelopeDecryptFail below.
            return decryptionStatus == "02";
        }

        /// <summary>
        /// 投标人是否解密失败
        /// </summary>
        /// <returns></returns>
        public bool IsSupplierEnvelopeDecryptFail()
        {
            // This wider check matches the pack-level IsSupplierDecryptFail in
            // BidOpeningStatusInfo and treats both 02 and 03 as failure.
            return decryptionStatus == "02" || decryptionStatus == "03";
        }
    }
}
