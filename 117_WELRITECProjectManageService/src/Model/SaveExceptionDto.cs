using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 保存异常对象SaveExceptionDto
    /// </summary>
    public class SaveExceptionDto
    {
        /// <summary>
        /// 异常ID
        /// </summary>
        [JsonProperty("exceptionId")]
        public string ExceptionId { get; set; }

        /// <summary>
        /// 新采购方式
        /// </summary>
        [JsonProperty("newProcurementMethod")]
        public string NewProcurementMethod { get; set; }

        /// <summary>
        /// 老采购方式
        /// </summary>
        [JsonProperty("oldProcurementMethod")]
        public string OldProcurementMethod { get; set; }

        /// <summary>
        /// 理由
        /// </summary>
        [JsonProperty("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// 招标Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 标段信息
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<ExceptionPackInfo> PackInfoList { get; set; }

        /// <summary>
        /// 保存状态
        /// </summary>
        public string UseStatus { get; set; }
    }

    /// <summary>
    /// 保存异常标段信息
    /// </summary>
    public class ExceptionPackInfo
    {
        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }
    }
}
