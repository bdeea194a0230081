using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 根据标段id获取中标结果
    /// </summary>
   public class ListTenderBulletinByTenderIdPagesVo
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
        ///  bulletinId--中标结果id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bulletinId")]
        public string BulletinId { get; set; }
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
        /// Same codes and labels as AuditStatusDesc in ListTenderInvitationByTenderIdPagesVo.
        /// Change both together so the two lists stay consistent.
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
                    // Null, empty and unlisted codes all read as 草稿, so an unknown status looks
                    // the same as a draft.
                    default:
                        return "草稿";
                }
            }
        }
    }
   /// <summary>
   /// 邀请书对应未有中标结果的包件
   /// </summary>
   public class ListUnmarkedBulletinPackageParamater
   {
       /// <summary>
       /// 中标结果id
       /// </summary>
       public string bulletinId;
       /// <summary>
       /// 中标结果类型
       /// </summary>
       public string bulletinType;
       /// <summary>
       /// 包件集合
       /// </summary>
       public List<string> packIds;
       /// <summary>
       /// 标段id
       /// </summary>
       public string tenderId;
   }
}
