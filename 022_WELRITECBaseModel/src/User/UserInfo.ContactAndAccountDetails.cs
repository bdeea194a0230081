/*
 * Holds a user's contact, identity, scan-login and account details as plain strings, each mapped
 * to a camel-case JSON key by Newtonsoft attributes. Only HandleCAState also has an XmlElement
 * name for XmlSerializer. No property checks or converts its value, so status codes pass through
 * exactly as serialized text.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User
{
    /// <summary>
    /// The rest of UserInfo (UserInfo.cs holds the other members and the fallback getters).
    /// </summary>
    public partial class UserInfo
    {
        /// <summary>
        /// Backing field for Telphone, which reads and writes it directly, so a null value stays
        /// null.
        /// </summary>
        private string _telphone;

        private string _idNumber;

        private string _handleCAState;

        /// <summary>
        /// The JSON key keeps the spelling telphone, so renaming it would stop payloads that use
        /// that key from binding.
        /// </summary>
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

        /// <summary>
        /// Under XmlSerializer the other public properties use their property names as element
        /// names, while this one uses handleCAState.
        /// </summary>
        [JsonProperty("handleCAState")]
        [XmlElement("handleCAState")]
        public string HandleCAState
        {
            get => _handleCAState;
            set => _handleCAState = value;
        }

        /// <summary>
        /// 个人交易码（扫码认证后得到）
        /// </summary>
        [JsonProperty("personalTransactionCode")]
        public string PersonalTransactionCode { get; set; }

        /// <summary>
        /// 扫码登录状态（01：已登录，02：待绑定）
        /// </summary>
        [JsonProperty("loginStatusCode")]
        public string LoginStatusCode { get; set; }

        /// <summary>
        /// 手机绑定状态（01：已绑定）
        /// </summary>
        [JsonProperty("bindingStatus")]
        public string BindingStatus { get; set; }

        /// <summary>
        /// 单位联系人
        /// </summary>
        [JsonProperty("linkname")]
        public string Linkname { get; set; }

        /// <summary>
        /// 银行账号（保证金转账提示）
        /// </summary>
        [JsonProperty("bankAccount")]
        public string BankAccount { get; set; }

        /// <summary>
        /// 单位联系电话
        /// </summary>
        [JsonProperty("linktel")]
        public string Linktel { get; set; }

        /// <summary>
        /// 所属平台
        /// </summary>
        [JsonProperty("platform")]
        public string Platform { get; set; }

        /// <summary>
        /// 公共服务平台分配的客户端编码（公告的clientCode）
        /// </summary>
        [JsonProperty("clientCode")]
        public string ClientCode { get; set; }
    }
}
