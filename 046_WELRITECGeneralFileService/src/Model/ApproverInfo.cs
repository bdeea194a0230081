using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 申请人信息
    /// </summary>
    public class ApproverInfo
    {

        /// <summary>
        /// 申请人ID
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// 申请人姓名
        /// </summary>
        [JsonProperty("realName")]
        public string RealName { get; set; }

        /// <summary>
        /// 申请人电话
        /// </summary>
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }

        /// <summary>
        /// 申请人部门
        /// </summary>
        [JsonProperty("departName")]
        public string DepartName { get; set; }

        /// <summary>
        /// 申请人单位ID
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }


    }
    /// <summary>
    /// 区分哪方的申请人实体
    /// </summary>
    public class TUser
    {
        /// <summary>
        /// 申请人列表
        /// </summary>
        [JsonProperty("records")]
        public List<ApproverInfo> ApproverList { get; set; }

        /// <summary>
        /// 申请人总数
        /// </summary>
        [JsonProperty("total")]
        public string Total { get; set; }
    }
}
