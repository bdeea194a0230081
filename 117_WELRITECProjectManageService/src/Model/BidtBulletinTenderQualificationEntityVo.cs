using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{

    /// <summary>
    /// 资格要求实体
    /// </summary>
    public class BidtBulletinTenderQualificationEntityVo
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 包ID
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 资格要求
        /// </summary>
        [JsonProperty("qualificationRequirement")]
        public string QualificationRequirement { get; set; }

        /// <summary>
        /// 资格要求模板ID
        /// </summary>
        [JsonProperty("qualificationTemplateId")]
        public string QualificationTemplateId { get; set; }

        /// <summary>
        /// 分类 QUALIFICATIONREQUIREMENT("00","公告页 资格要求"),事项单元:(00资格要求,01开标,02评标,03评标专家)
        /// </summary>
        [JsonProperty("qualificationType")]
        public string QualificationType { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        [JsonProperty("sortNo")]
        public string SortNo { get; set; }

        /// <summary>
        /// 阶段ID
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 招标ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [JsonProperty("updateUser")]
        public string UpdateUser { get; set; }

    }
}
