/*
 * Summary of one tender bulletin, bound from camelCase JSON keys. Every stored field is a string,
 * ProjectMoney included. TenderMethodDesc is not stored: it turns the TenderMethod code into a
 * display label each time it is read.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 基本招标公告信息
    /// </summary>
    public class BaseTenderBulletinInfo
    {
        /// <summary>
        /// 招标项目名称 自加
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
         
        /// <summary>
        /// 招标公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 创建应用ID
        /// </summary>
        [JsonProperty("invitationId")]
        public string InvitationId { get; set; }

        /// <summary>
        /// 公告标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 采购单位名称
        /// </summary>
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }

        /// <summary>
        /// 公告类型
        /// </summary>
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 项目金额
        /// </summary>
        [JsonProperty("projectMoney")]
        public string ProjectMoney { get; set; }


        /// <summary>
        /// 公告类型（招标方式）描述 自己增加
        /// </summary>
        public string TenderMethodDesc
        {
            // Has no setter, so deserialization never assigns it and it always follows the current
            // TenderMethod.
            get
            {
                // Matching is exact and case-sensitive on two-character codes. "02" yields 竞争性谈判,
                // while "2", " 02", an empty string or null all fall to default and yield 未知.
                switch (TenderMethod)
                {
                    case "00":
                        return "公开招标";
                    case "01":
                        return "邀请招标";
                    case "02":
                        return "竞争性谈判";
                    case "03":
                        return "询价";
                    case "04":
                        return "单一来源";
                    default:
                        return "未知";
                }
            }
        }

    }
}
