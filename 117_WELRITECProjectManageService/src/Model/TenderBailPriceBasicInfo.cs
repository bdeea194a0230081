/*
 * Read model for bail price settings: the shared base fields, a per-pack list read from
 * tenderBailPriceInfoVo, and the total BailPrice kept as a string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderBailPriceBasicInfo : TenderBailPriceBasicInfoBase
    {
        /// <summary>
        /// 标段保证金金额集合
        /// </summary>
        [JsonProperty("tenderBailPriceInfoVo")]
        public List<TenderBailPriceInfoVo> TenderBailPriceInfoVoList { get; set; }

        /// <summary>
        /// 保证金金额
        /// </summary>
        [JsonProperty("bailPrice")]
        public string BailPrice { get; set; }
    }
}
