/*
 * Mailing-address part of the purchase request: five strings bound from camelCase keys, filled
 * when QueryDocumentDetailVo reads its queryEmailVo member.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class QueryEmailVo
    {
        /// <summary>
        /// 邮编
        /// </summary>
        [JsonProperty("emailCode")]
        public string EmailCode { get; set; }

        /// <summary>
        /// 联系电话 
        /// </summary> 
        [JsonProperty("linkerTel")]
        public string LinkerTel { get; set; }

        /// <summary>
        /// 投标人联系人邮寄地址所在部门
        /// </summary>
        [JsonProperty("postDepart")]
        public string PostDepart { get; set; }

        /// <summary>
        /// 投标人联系人姓名
        /// </summary>
        [JsonProperty("postLinker")]
        public string PostLinker { get; set; }

        /// <summary>
        /// 投标人联系人邮寄地址
        /// </summary>
        [JsonProperty("postLinkerAddress")]
        public string PostLinkerAddress { get; set; }
    }
}
