using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 变更公告实体Vo
    /// </summary>
    public class ChangeBulletinInfo
    {
        /// <summary>
        /// 变更公告主键
        /// </summary>
        [JsonProperty("changeBulletinId")]
        public string ChangeBulletinId { get; set; }

        /// <summary>
        /// 修改内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 是否调整投标时间（00-否 01-是）
        /// </summary>
        [JsonProperty("isChangeTime")]
        public string IsChangeTime { get; set; }

        /// <summary>
        /// 是否调整投标时间（true-是 false-否）
        /// </summary>
        public bool IsChangeTimeDesc
        {
            // Derived from IsChangeTime on each read and never set from JSON. It is still written
            // out as IsChangeTimeDesc when the object is serialized.
            get
            {
                // Matches the two-digit code only. "01" gives true, while "00", null, empty or a
                // one-digit "1" all give false.
                if (IsChangeTime == "01")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// （0：提交代理机构 1：提交交易中心，目前不需要审核（默认0））
        /// </summary>
        [JsonProperty("isSubmit")]
        public string IsSubmit { get; set; }

        /// <summary>
        /// 新的接收答疑截至时间
        /// </summary>
        [JsonProperty("newAcceptAnsweringQuestionsEndTime")]
        public string NewAcceptAnsweringQuestionsEndTime { get; set; }

        /// <summary>
        /// 新的开标时间
        /// </summary>
        [JsonProperty("newOpenBidStartTime")]
        public string NewOpenBidStartTime { get; set; }

        /// <summary>
        /// 修改后领取/购买结束时间
        /// </summary>
        [JsonProperty("newTenderDocumentReceiveEndTime")]
        public string NewTenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 修改后领取/购买招标文件开始时间
        /// </summary>
        [JsonProperty("newTenderDocumentReceiveStartTime")]
        public string NewTenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// 发布状态（00待发布01已发布）
        /// </summary>
        [JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }

        /// <summary>
        /// 资审方式
        /// </summary>
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }

        /// <summary>
        /// 变标段信息
        /// </summary>
        [JsonProperty("packInfo")]
        public List<PackInfo> PackInfoList { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// 招标ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }

        /// <summary>
        /// 招标名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 招标编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 审核状态(00待审核，01审核通过，02审核不通过)
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }

}
