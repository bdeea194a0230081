using Newtonsoft.Json;

namespace WELRITEC.ApplyModels
{
    /// <summary>
    /// 获取投标人联合人请求Model
    /// </summary>
    public class JointUserListModel
    {
        /// <summary>
        /// 用于表格控件选择
        /// </summary>
        public bool IsCheck { get; set; }

        /// <summary>
        /// 用于表格控件删除
        /// </summary>
        public string IsDelete { get { return "删除"; } }

        /// <summary>
        /// 单位ID
        /// </summary>
        [JsonProperty("departId")]
        public string DepartId { get; set; }

        /// <summary>
        /// 人员姓名
        /// </summary>
        [JsonProperty("realName")]
        public string RealName { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        [JsonProperty("departName")]
        public string DepartName { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        [JsonProperty("mobilePhone")]
        public string MobilePhone { get; set; }

        /// <summary>
        /// 机构代码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

    }
}
