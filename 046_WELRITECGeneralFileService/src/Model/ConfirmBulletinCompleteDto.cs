using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 预发布公告Dto
    /// </summary>
    public class ConfirmBulletinCompleteDto
    {
        /// <summary>
        /// 模式
        /// </summary>
        [JsonProperty("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// 原文件名称
        /// </summary>
        [JsonProperty("sourceFileName")]
        public string SourceFileName { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        [JsonProperty("stageType")]
        public string StageType { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 招标项目编号
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 审批流程实体
        /// </summary>
        [JsonProperty("processToolInitDto")]
        public ProcessToolInitDto ProcessToolInit = new ProcessToolInitDto();
        /// <summary>
        /// 文件关联Id
        /// </summary>
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }
    }

    /// <summary>
    /// 发布预发布的中标（成交）结果公告Dto
    /// </summary>
    public class ConfirmResultNoticeCompleteDto : ConfirmBulletinCompleteDto
    {
        /// <summary>
        /// 公告类型
        /// </summary>
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }
        /// <summary>
        /// 中标（成交）结果通知书Id
        /// </summary>
        [JsonProperty("noticeId")]
        public string NoticeId { get; set; }
    }

    /// <summary>
    /// 发布预发布的招标文件的Dto
    /// </summary>
    public class ConfirmInvitationCompleteDto : ConfirmBulletinCompleteDto
    {
        /// <summary>
        /// 文件关联Id
        /// </summary>
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }
    }

    /// <summary>
    /// 发布预发布的变更书Dto
    /// </summary>
    public class ConfirmChangeBulletinCompleteDto : ConfirmBulletinCompleteDto
    {
        /// <summary>
        /// 文件关联Id
        /// </summary>
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }

        /// <summary>
        /// 变更书Id
        /// </summary>
        [JsonProperty("changeBulletinId")]
        public string ChangeBulletinId { get; set; }
    }

    /// <summary>
    /// 发布预发布的补遗书Dto
    /// </summary>
    public class ConfirmAddendumClarificationCompleteDto : ConfirmBulletinCompleteDto
    {
        /// <summary>
        /// 文件关联Id
        /// </summary>
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }

        /// <summary>
        /// 补遗书Id
        /// </summary>
        [JsonProperty("clarificationId")]
        public string ClarificationId { get; set; }
    }

    /// <summary>
    /// 发布预发布的合同Dto
    /// </summary>
    public class ConfirmContractCompleteDto : ConfirmBulletinCompleteDto
    {
        /// <summary>
        /// 合同Id
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }
    }

    /// <summary>
    /// 工作流参数
    /// </summary>
    public class ProcessToolInitDto
    {
        /// <summary>
        /// 审核人的名称
        /// </summary>
        [JsonProperty("auditUserNames")]
        public string AuditUserNames { get; set; }

        /// <summary>
        /// 流程名称
        /// </summary>
        [JsonProperty("processDefinitionKey")]
        public string ProcessDefinitionKey { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }
    }
}
