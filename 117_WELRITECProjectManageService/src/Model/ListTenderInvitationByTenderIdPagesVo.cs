using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{ /// <summary>
    ///邀请供应商信息
    /// </summary>
    public class InvitationSupplierInfo
    {
        /// <summary>
        /// Order
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// supplierName
        /// </summary>
        [Newtonsoft.Json.JsonProperty("supplierName")]
        public string SupplierName { get; set; }
        /// <summary>
        /// email
        /// </summary>
        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }
        /// <summary>
        /// invitationId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationId")]
        public string InvitationId { get; set; }
        /// <summary>
        /// linkName
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkName")]
        public string LinkName { get; set; }
        /// <summary>
        /// linkTel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkTel")]
        public string LinkTel { get; set; } 
        /// <summary>
        /// packId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// stageId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
        /// <summary>
        /// supplierId 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("supplierId")]
        public string SupplierId { get; set; }
        /// <summary>
        /// linkerId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkerId")]
        public string LinkerId { get; set; }
        /// <summary>
        /// invitationStageType 接收状态 转为中文提供给用户展示
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationStageType")]
        public string invitationStageType { get; set; }
        /// <summary>
        /// Label for the raw invitationStageType field. The two names differ only in case, and this
        /// one has no setter, so deserialization fills only the raw field while serializing writes
        /// both.
        /// </summary>
        public string InvitationStageType
        {
            get 
            {
                // Codes here run 00 拒绝, 01 接受, 02 待接受. That order differs from the one documented
                // for invitationStateType in AddTenderInvitationSupplierDetailedVo, so the two
                // mappings cannot be shared.
                switch (invitationStageType)
                {
                    case "00":
                        return "拒绝";
                    case "01":
                        return "接受";
                    case "02":
                        return "待接受";
                    default:
                        // Null or any other code shows as an empty string.
                        return "";
                }
            }
        }
        /// <summary>
        /// orgCode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// linkPostCode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkPostCode")]
        public string LinkPostCode { get; set; }
        /// <summary>
        /// 标段id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// departInfoId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("departInfoId")]
        public string DepartInfoId { get; set; }
        /// <summary>
        /// 供应商地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("address")]
        public string Address { get; set; }
    }
    /// <summary>
    /// 根据标段id获取招标邀请书
    /// </summary>
   public class ListTenderInvitationByTenderIdPagesVo
    {
        /// <summary>
        /// Order
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// packNos
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNos")]
        public string PackNos { get; set; }
        /// <summary>
        /// invitationId--招标邀请书id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationId")]
        public string InvitationId { get; set; }
        /// <summary>
        /// title--标题
        /// </summary>
        [Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }
        /// <summary>
        /// useStatus-- 发布状态：临时 00 发布 01
        /// </summary>
        [Newtonsoft.Json.JsonProperty("useStatus")]
        public string UseStatus { get; set; }
        /// <summary>
        /// auditStatus -- 00 待审核   01 审核通过  02 审核不通过
        /// </summary>
        [Newtonsoft.Json.JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }
        /// <summary>
        /// ListTenderInvitationPagesVo inherits this too. The codes 00–02 follow the auditStatus
        /// comment above. QueryTenderInvitationNumByTenderIdVo documents its auditStatus as 01–03,
        /// so this switch does not fit that class.
        /// </summary>
        public string AuditStatusDesc
        {
            get
            {
                switch (AuditStatus)
                {
                    case "00":
                        return "待审核";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                    // Null, empty and any unlisted code read as 草稿, the same label the bulletin
                    // list uses.
                    default:
                        return "草稿";
                } 
            }
        }
        /// <summary>
        /// 是否超出确认时间 超出 01  未超出 02
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isBeyondConfirmEndTime")]
        public string IsBeyondConfirmEndTime { get; set; }

    }
    /// <summary>
    /// 查询招标邀请列表返回值
    /// </summary>
    public class ListTenderInvitationPagesVo : ListTenderInvitationByTenderIdPagesVo
    {
        /// <summary>
        /// invitationPublishTime
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationPublishTime")]
        public string InvitationPublishTime { get; set; }
        /// <summary>
        /// tenderId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        ///  标段名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderName")]
        public string TenderName { get; set; }
    }
    /// <summary>
    /// 邀请书对应未有邀请书的包件
    /// </summary>
    public class ListUnmarkedInvitationPackageParamater
    {
        /// <summary>
        /// 邀请函id
        /// </summary>
	    public string invitationId;
        /// <summary>
        /// 邀请书类型
        /// </summary>
	    public string invitationType;
        /// <summary>
        /// 包件集合
        /// </summary>
	    public List<string> packIds;
        /// <summary>
        /// 标段id
        /// </summary>
	    public string tenderId;
    }
    /// <summary>
    /// 查询标段 邀请数量和最新状态
    /// </summary>
    public class QueryTenderInvitationNumByTenderIdVo
    {
        /// <summary>
        /// 审批状态  01 待审核   02 审核通过  03 审核不通过
        /// </summary>
        [Newtonsoft.Json.JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }
        /// <summary>
        /// invitationId
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationId")]
        public string InvitationId { get; set; }
        /// <summary>
        /// invitationNum
        /// </summary>
        [Newtonsoft.Json.JsonProperty("invitationNum")]
        public int InvitationNum { get; set; }
        /// <summary>
        /// 是否为空邀请书 
        /// 空 false
        /// </summary>
        [Newtonsoft.Json.JsonProperty("display")]
        public string Display { get; set; }
        /// <summary>
        /// 视频会议接口  查看列表是否跳转及再次获取接口
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isJumpList")]
        public string IsJumpList { get; set; }
    }
   /// <summary>
   /// 保存邀请供应商参数
   /// </summary>
    public class InvitationSupplierSaveParamater
    {
        /// <summary>
        /// 邀请函id
        /// </summary>
        public string invitationId { get; set; }
        /// <summary>
        /// 供应商集合
        /// </summary>
        public List<InvitationSupplierInfo> invitationSupplierInfoDtos { get; set; }
    }
    /// <summary>
    /// 按包件显示的供应商信息，包含邀请函中的信息
    /// </summary>
    public class PackSupplierInfo
    {
        /// <summary>
        /// Order
        /// </summary>
        public int Order { get; set; }
	   /// <summary>
		/// 包件id
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }
	   /// <summary>
		/// 包件编号
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }
	   /// <summary>
		/// 包件名称
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }
	   /// <summary>
		/// 阶段ID
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }
	   /// <summary>
		/// 供应商数量
		/// </summary>
    	[Newtonsoft.Json.JsonProperty("supplierSize")]
        public string SupplierSize { get; set; }

        /// <summary>
        /// 供应商集合
        /// </summary>
        public List<InvitationSupplierInfo> InvitationSupplierInfoList { get; set; }
    }
}
