using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 通过角色名获取区划下的供应商信息的参数
    /// </summary>
    public class GetDepartListByDepartRoleNameParamater
    {
        /// <summary>
        /// departRoleName
        /// </summary>
        public string departRoleName { get; set; }
        /// <summary>
        /// ids
        /// </summary>
        public List<string> ids { get; set; }
        /// <summary>
        /// pageNo
        /// </summary>
        public int pageNo { get; set; }
        /// <summary>
        /// pageSize
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string departName { get; set; }
        /// <summary>
        /// packId
        /// </summary>
        public string packId { get; set; }
    }
    /// <summary>
    /// 投标人投标邀请书详情接口返回数据
    /// </summary>
    public class BidderTenderInvitationDetailedVo
    {

        /// <summary>
        /// bidtTenderInvitationSupplierListVos
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bidtTenderInvitationSupplierListVos")]
        public List<AddTenderInvitationSupplierDetailedVo> SupplierDetailedList;

        /// <summary>
        /// getTendeStageTimeRulVo
        /// </summary>
        public TendeStageTimeRulVo GetTendeStageTimeRulVo;


        /// <summary>
        /// 交标地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("buildAddress")]
        public string BuildAddress { get; set; }
        /// <summary>
        /// 邀请函内容
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contentText")]
        public string ContentText { get; set; }
        /// <summary>
        /// 邀请函id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationId")]
        public string InvitationId { get; set; }
        /// <summary>
        /// 邀请函标题
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationTitle")]
        public string InvitationTitle { get; set; }
        /// <summary>
        /// 包件名字
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 包件编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 资格审查方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        /// <summary>
        /// 标段阶段id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// 招标方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
    }
    /// <summary>
    /// 添加招标邀请供应商 bidt_tender_invitation_supplier详细信息
    /// </summary>
    public class AddTenderInvitationSupplierDetailedVo
    {
        /// <summary>
        /// Order
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// email
        /// </summary>
        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }


        /// <summary>
        /// 邀请状态名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationStateName")]
        public string InvitationStateName { get; set; }
        /// <summary>
        /// 邀请状态 等待：00 接受：01 拒绝：02
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationStateType")]
        public string InvitationStateType { get; set; }
        /// <summary>
        /// 点击接受或者拒绝按钮调用接口时发送给后台的字段值
        /// </summary>
        public string AcceptStatus;
        /// <summary>
        /// 联系人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkName")]
        public string LinkName { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkTel")]
        public string LinkTel { get; set; }
        /// <summary>
        /// 包件名字
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 包件编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 邀请接受时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("receiveTime")]
        public string ReceiveTime { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("supplierId")]
        public string SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("supplierName")]
        public string SupplierName { get; set; }
    }
    /// <summary>
    /// 标段阶段日期返回信息
    /// </summary>
    public class TendeStageTimeRulVo
    {
        /// <summary>
        /// 答疑截止时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get; set; }
        
        /// <summary>
        /// 开标时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        /// <summary>
        /// 递交投标文件截至时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }
        /// <summary>
        /// 招标文件领取截至时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }
        /// <summary>
        /// 招标文件领取开始时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }
    }
}
