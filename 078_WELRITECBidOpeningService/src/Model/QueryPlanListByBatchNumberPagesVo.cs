/*
 * Holds one package row of a batch extraction plan as Newtonsoft.Json deserializes it, with each
 * attribute naming the JSON key that fills the property beside it. Every value except Order is a
 * string, including the three selected-expert counts, so a caller doing arithmetic must parse them
 * and handle null when a key is absent.
 */
using Newtonsoft.Json;

namespace WELRITEC.BidOpeningService.Model
{
    /// <summary>
    /// One instance per package in the list that QueryPlanListByBatchNumberPages returns; the type
    /// has no logic, so its data is exactly what the JSON carried.
    /// </summary>
    public class QueryPlanListByBatchNumberPagesVo
    {
    
        /// <summary>
        /// Order has no JsonProperty attribute, so Newtonsoft.Json binds it by its own name, and it
        /// stays 0 when no matching key arrives.
        /// </summary>
        public int Order { get; set; }


        /// <summary>
        /// 商务专家已选人数
        /// </summary>
        [JsonProperty("businessExpertsSelectedNumber")]
        public string BusinessExpertsSelectedNumberP { get; set; }

        /// <summary>
        /// 采购人名称
        /// </summary>
        [JsonProperty("department")]
        public string Department { get; set; }

        /// <summary>
        /// 分标段专家已选人数
        /// </summary>
        [JsonProperty("expertsSelectedNumber")]
        public string ExpertsSelectedNumber { get; set; }


        /// <summary>
        /// 分组是否完成标志
        /// </summary>
        [JsonProperty("judgesGroupedStatus")]
        public string JudgesGroupedStatus { get; set; }


        /// <summary>
        /// 采购人联系电话
        /// </summary>
        [JsonProperty("linkPhone")]
        public string LinkPhone { get; set; }

        /// <summary>
        /// 包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }


        /// <summary>
        /// 包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }


        /// <summary>
        /// 抽取计划标识
        /// </summary>
        [JsonProperty("planId")]
        public string PlanId { get; set; }


        /// <summary>
        /// 技术专家已选人数
        /// </summary>
        [JsonProperty("technicalExpertsSelectedNumber")]
        public string TechnicalExpertsSelectedNumber { get; set; }


        /// <summary>
        /// 采购人员
        /// </summary>
        [JsonProperty("tenderManager")]
        public string TenderManager { get; set; }


        /// <summary>
        /// 采购项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }


        /// <summary>
        /// 采购项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
    }


}
