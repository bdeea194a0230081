using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 获取开标确认信息vo
    /// </summary>
    public class ListOpeningTenderPackagePagesVo
    {
        /// <summary>
        /// 是否展开开标一览表
        /// </summary>
        [JsonProperty("isShowDetail")]
        public string IsShowDetail { get; set; }

        /// <summary>
        /// 开标阶段类型
        /// </summary>
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }

        /// <summary>
        /// 标包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 阶段id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 项目id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 有效投标单位数
        /// </summary>
        [JsonProperty("validBidderNumber")]
        public int ValidBidderNumber { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }
    }
}
