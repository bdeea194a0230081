using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 标书递交渠道级联基础类
    /// </summary>
    public class BiddingOrganization
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 招标机构Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 机构代码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty("departName")]
        public string DepartName { get; set; }

        /// <summary>
        /// 招标人名称
        /// </summary>
        [JsonProperty("linkerName")]
        public string LinkerName { get; set; }

        /// <summary>
        /// 招标人手机号
        /// </summary>
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }

        /// <summary>
        /// 招标人邮箱
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }
    }
}
