/*
 * Holds one digital-envelope entry: its key, its payload string, a decryption status with its
 * message, and the interaction id. GetZZDecryptEnvelope returns a list of these. Every property is
 * a plain string, so status values are read and compared as text.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV3.Model
{
    public  class DecEnvelope
    {
        ///数字信封的密钥
        [JsonProperty("decryptKey")]
        public string DecryptKey
        {
            get;
            set;
        }
        //数字信封的信息字符串
        [JsonProperty("decryptStr")]
        public string DecryptStr
        {
            get;
            set;
        }
        ///标段的解密状态0-成功|1-失败|2-不存在|3-重复提交|4-长度过长
        [JsonProperty("decryptStatus")]
        public string DecryptStatus
        {
            get;
            set;
        }
        ///解密状态信息
        [JsonProperty("decryptStatusInfo")]
        public string DecryptStatusInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Bound to the lowercase key tid, while QRCodeInfo and UserCertInfo use TId.
        /// </summary>
        [JsonProperty("tid")]
        public string TId
        {
            get;
            set;
        }     
    }
}
