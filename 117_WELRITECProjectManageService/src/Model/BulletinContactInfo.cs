using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 招标公告实体类
    /// </summary>
    public class BulletinContactInfo
    {
        /// <summary>
        /// 代理机构代码
        /// </summary>
        [JsonProperty("agentCode")]
        public string AgentCode { get; set; }

        /// <summary>
        /// 代理机构ID
        /// </summary>
        [JsonProperty("agentId")]
        public string AgentId { get; set; }

        /// <summary>
        /// 代理机构联系地址
        /// </summary>
        [JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress { get; set; }

        /// <summary>
        /// 代理机构联系邮箱
        /// </summary>
        [JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get; set; }

        /// <summary>
        /// 代理机构联系人名
        /// </summary>
        [JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get; set; }

        /// <summary>
        /// 代理机构联系电话
        /// </summary>
        [JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get; set; }

        /// <summary>
        /// 代理机构名称
        /// </summary>
        [JsonProperty("agentName")]
        public string AgentName { get; set; }

        /// <summary>
        /// 招标公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 招商邀请书Id
        /// </summary>
        [JsonProperty("invitationId")]
        public string InvitationId { get; set; }

        /// <summary>
        /// 招标人代码
        /// </summary>
        [JsonProperty("buyersCode")]
        public string BuyersCode { get; set; }

        /// <summary>
        /// 招标人ID
        /// </summary>
        [JsonProperty("buyersId")]
        public string BuyersId { get; set; }

        /// <summary>
        /// 招标人联系地址
        /// </summary>
        [JsonProperty("buyersLinkerAddress")]
        public string BuyersLinkerAddress { get; set; }

        /// <summary>
        /// 招标人联系邮箱
        /// </summary>
        [JsonProperty("buyersLinkerEmail")]
        public string BuyersLinkerEmail { get; set; }

        /// <summary>
        /// 招标人联系人名
        /// </summary>
        [JsonProperty("buyersLinkerName")]
        public string BuyersLinkerName { get; set; }

        /// <summary>
        /// 招标人联系电话
        /// </summary>
        [JsonProperty("buyersLinkerTel")]
        public string BuyersLinkerTel { get; set; }

        /// <summary>
        /// 招标人名称
        /// </summary>
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        /// <summary>
        /// 招标组织形式
        /// </summary>
        [JsonProperty("tenderOrgMethod")]
        public string TenderOrgMethod { get; set; }

        /// <summary>
        /// 是否委托招标
        /// </summary>
        public bool IsEntrustedBidding
        {
            // Derived on every read, with no setter, so it is never filled from JSON. Newtonsoft
            // still writes it out under its own name when the object is serialized.
            get
            {
                // True only for the exact, case-sensitive code "01". Null, empty, "00" or any
                // other value means the bidding is not entrusted, so a missing TenderOrgMethod
                // reads as false.
                return TenderOrgMethod == "01";
            }
        }
    }
}
