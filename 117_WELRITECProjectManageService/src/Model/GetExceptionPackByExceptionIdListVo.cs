/*
 * Carries an exception record fetched for editing: its id, tender id, old and new procurement
 * methods, reason and pack list, with NewProcurementMethodDesc deriving a label from the new
 * method code on each read. Its JSON names match those of SaveExceptionDto. Its pack list holds
 * PackInfo items, not ExceptionPackInfo, so that list cannot be handed to
 * SaveExceptionDto.PackInfoList as is.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 修改异常，查询GetExceptionPackByExceptionIdListVo
    /// </summary>
    public class GetExceptionPackByExceptionIdListVo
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
        /// 新采购方式
        /// </summary>
        public string NewProcurementMethodDesc
        {
            // Uses the same mapping as GetExceptionListVo.NewProcurementMethodDesc; codes other
            // than "02" and "04", and null, give an empty string.
            get
            {
                switch (NewProcurementMethod)
                {
                    case "02":
                        return "竞争性谈判";
                    case "04":
                        return "单一来源";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 老采购方式
        /// </summary>
        [JsonProperty("oldProcurementMethod")]
        public string OldProcurementMethod { get; set; }

        /// <summary>
        /// 申请原因
        /// </summary>
        [JsonProperty("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// 招标ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 标段信息
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<PackInfo> PackInfoList { get; set; }

    }

}
