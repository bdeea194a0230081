using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 候选人公示公告
    /// </summary>
    public class ListCandidateBulletinPagesVo : ListTenderBulletinPagesVo
    {
        #region 列表数据

        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("bulletinStartTime")]
        public string BulletinStartTime { get; set; }

        /// <summary>
        /// 截至时间
        /// </summary>
        [JsonProperty("bulletinEndTime")]
        public string BulletinEndTime { get; set; }

        /// <summary>
        /// 发布媒介 00：深招采网
        /// </summary>
        [JsonProperty("bulletinPublishMethod")]
        public string BulletinPublishMethod { get; set; }

        /// <summary>
        /// 模板Id号
        /// </summary>
        [JsonProperty("bulletinTemplateId")]
        public string BulletinTemplateId { get; set; }

        /// <summary>
        /// 公示内容，公示公告信息表json数据串
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 文本格式公告内容
        /// </summary>
        [JsonProperty("contentText")]
        public string ContentText { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 创建人Id
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }

        /// <summary>
        /// 公示公告ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 制作方式 00：供应商制作公告  01：GXT异步开启计划  02：代理机构制作公告
        /// </summary>
        [JsonProperty("makeWay")]
        public string MakeWay { get; set; }

        /// <summary>
        /// 选择标包ID集合
        /// </summary>
        [JsonProperty("packIds")]
        public string PackIds { get; set; }

        /// <summary>
        /// 发布状态
        /// </summary>
        [JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }


        /// <summary>
        /// 说明备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 选择阶段ID集合
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 项目Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        /// <summary>
        /// Id of the user who last updated the notice. As with every field in this list row, times
        /// and the packIds and stageIds collections are single strings, and Content is itself a
        /// JSON string. Nothing here splits or parses them.
        /// </summary>
        [JsonProperty("updateUser")]
        public string UpdateUser { get; set; }
        #endregion
    }
}
