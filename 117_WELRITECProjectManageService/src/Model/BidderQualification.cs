using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{ 
    /// <summary>
    /// 投标人资格条件
    /// </summary>
    public class BidderQualification
    {
        /// <summary>
        /// 易从模版名称(自己增加)
        /// </summary>
        public string QualificationName { get; set; }

        /// <summary>
        /// 主键id 
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
         
        /// <summary>
        /// 标段id 自增加
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 资格条件要求
        /// </summary>
        [JsonProperty("qualificationRequirement")]
        public string QualificationRequirement { get; set; }
         
        /// <summary>
        /// 资格条件模板主键id 
        /// </summary>
        [JsonProperty("qualificationTemplateId")]
        public string QualificationTemplateId { get; set; }

        /// <summary>
        /// 资格条件 1资格条件 2供货条件 3其他条件
        /// </summary>
        [JsonProperty("qualificationType")]
        public string QualificationType { get; set; }
         
        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("sortNo")]
        public string SortNo { get; set; }

        /// <summary>
        /// 阶段主键ID
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 标段主键ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }
    }
}
