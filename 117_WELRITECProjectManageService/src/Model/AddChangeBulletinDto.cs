using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 新增变更文件入参
    /// </summary>
    public class AddChangeBulletinDto
    {
        /// <summary>
        /// 修改文件ID
        /// </summary>
        [JsonProperty("changeBulletinId")]
        public string ChangeBulletinId { get; set; }
        /// <summary>
        /// 修改内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 是否调整投标时间 00 否 01 是
        /// </summary>
        [JsonProperty("isChangeTime")]
        public string IsChangeTime { get; set; }

        /// <summary>
        /// 0：提交代理机构 1：提交交易中心，目前不需要审核（默认0）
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
        /// 标题    
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

    }
    /// <summary>
    /// 标段信息
    /// </summary>
    public class PackInfo
    {
        /// <summary>
        /// 变标段id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 变标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 是否选择
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
