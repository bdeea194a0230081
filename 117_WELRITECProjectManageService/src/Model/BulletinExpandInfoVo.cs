using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 招标公告扩展实体
    /// </summary>
    public class BulletinExpandInfoVo
    {
        /// <summary>
        /// 招标公告ID
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 招商邀请书Id
        /// </summary>
        [JsonProperty("invitationId")]
        public string InvitationId { get; set; }
        /// <summary>
        /// 建设地点code
        /// </summary>
        [JsonProperty("buildAddressCode")]
        public string BuildAddressCode { get; set; }

        /// <summary>
        /// 建设地点
        /// </summary>
        [JsonProperty("buildAddress")]
        public string BuildAddress { get; set; }

        /// <summary>
        /// 详细建设地点
        /// </summary>
        [JsonProperty("buildDetailAddress")]
        public string BuildDetailAddress { get; set; }

        /// <summary>
        /// 计划工期
        /// </summary>
        [JsonProperty("planConstructionPeriod")]
        public string PlanConstructionPeriod { get; set; }

        /// <summary>
        /// 招标规模，及标段数量和内容
        /// </summary>
        [JsonProperty("tenderScale")]
        public string TenderScale { get; set; }

        /// <summary>
        /// 招标区域
        /// </summary>
        [JsonProperty("tenderingArea")]
        public string TenderingArea { get; set; }

        /// <summary>
        /// 发布媒介
        /// </summary>
        [JsonProperty("bulletinPublishMethod")]
        public string BulletinPublishMethod { get; set; }

        /// <summary>
        /// 发布媒介
        /// </summary>
        [JsonProperty("invitationPublishMethod")]
        public string InvitationPublishMethod { get; set; }

        /// <summary>
        /// 变更公告发布媒介
        /// </summary>
        [JsonProperty("bulletinPublishMethodChange")]
        public string BulletinPublishMethodChange { get; set; }
        /// <summary>
        /// 变更招商邀请书发布媒介
        /// </summary>
        [JsonProperty("invitationPublishMethodChange")]
        public string invitationPublishMethodChange { get; set; }

        /// <summary>
        /// 是否公告中发布招标规模
        /// </summary>
        [JsonProperty("isPublishTenderScale")]
        public string IsPublishTenderScale { get; set; }

        /// <summary>
        /// 项目包数量
        /// </summary>
        [JsonProperty("projectPackageNum")]
        public string ProjectPackageNum { get; set; }

        /// <summary>
        /// 投标人须知中注时间，勘察现场时间
        /// </summary>
        [JsonProperty("tenderSurvey")]
        public string TenderSurvey { get; set; }

        /// <summary>
        /// 标段信息List
        /// </summary>
        [JsonProperty("listMarkedBulletinPackage")]
        public List<PackageInfo> ListMarkedBulletinPackageVo { get; set; }

        /// <summary>
        /// 标段信息List
        /// </summary>
        [JsonProperty("listMarkedInvitationPackage")]
        public List<PackageInfo> listMarkedInvitationPackage { get; set; }
    }
}
