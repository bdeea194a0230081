using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 工程基本信息实体
    /// </summary>
    public class ConstructionProject
    {
        /// <summary>
        /// 工程基本信息ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("order")]
        public string Order { get; set; }
        /// <summary>
        /// 立项批复单号
        /// </summary>
        [JsonProperty("approvalNo")]
        public string ApprovalNo { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("projectNo")]
        public string ProjectNo { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// 立项批复生效日期
        /// </summary>
        [JsonProperty("effectiveTime")]
        public string EffectiveTime { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        public string _auditStatus;
        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        private string _createTime;
        /// <summary>
        /// 使用状态
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 年度
        /// </summary>
        [JsonProperty("particularYear")]
        public string ParticularYear { get; set; }

        /// <summary>
        /// 工程类型编码
        /// </summary>
        [JsonProperty("constructionProjectType")]
        public string ConstructionProjectType { get; set; }
        private string _constructionProjectType;

        /// <summary>
        /// 机构ID
        /// </summary>
        [JsonProperty("projectDeptId")]
        public string Projectdeptid { get; set; }
        /// <summary>
        /// The key "projectDeptno" is written with exactly this casing on output. On read,
        /// Newtonsoft also matches it case-insensitively.
        /// </summary>
        [JsonProperty("projectDeptno")]
        public string projectDeptno { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty("projectDeptname")]
        public string ProjectDeptname { get; set; }
        /// <summary>
        /// 批复单位名称
        /// </summary>
        [JsonProperty("approvalDeptname")]
        public string ApprovalDeptname { get; set; }
        /// <summary>
        /// 工程地点
        /// </summary>
        [JsonProperty("projectLocation")]
        public string ProjectLocation { get; set; }
        /// <summary>
        /// 行业分类编码
        /// </summary>
        [JsonProperty("industryClass")]
        public string IndustryClass { get; set; }
        /// <summary>
        /// 行业分类
        /// </summary>
        [JsonProperty("industryInfo")]
        public string IndustryInfo { get; set; }
        /// <summary>
        /// 项目预算（万元）
        /// </summary>
        [JsonProperty("projectBudget")]
        public double ProjectBudget { get; set; }
        /// <summary>
        /// 资金来源
        /// </summary>
        [JsonProperty("fundingSource")]
        public string FundingSource { get; set; }


        /// <summary>
        /// Pairs with ProjectManagerid. Both keys keep the lower-case suffix used by the service,
        /// and that spelling is written unchanged when serializing.
        /// </summary>
        [JsonProperty("projectManagername")]
        public string ProjectManagername { get; set; }
        /// <summary>
        /// 工程规模
        /// </summary>
        [JsonProperty("projectScale")]
        public string ProjectScale { get; set; }

        /// <summary>
        /// 工程内容
        /// </summary>
        [JsonProperty("projectContent")]
        public string ProjectContent { get; set; }
        /// <summary>
        /// 项目负责人ID
        /// </summary>
        [JsonProperty("projectManagerid")]
        public string ProjectManagerid { get; set; }
        /// <summary>
        /// 用户权限ID
        /// </summary>
        [JsonProperty("attrationid")]
        public string Attrationid { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }
    }
}
