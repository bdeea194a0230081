/*
 * Save-side variant of the bail price model: the per-pack list goes out under
 * tenderBailPriceInfoDto, and BailPrice is a double, so an absent amount stays 0.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderBailPriceBasicInfoForSave : TenderBailPriceBasicInfoBase
    {
        /// <summary>
        /// 标段保证金金额集合
        /// </summary>
        [JsonProperty("tenderBailPriceInfoDto")]
        public List<TenderBailPriceInfoVo> TenderBailPriceInfoVoList { get; set; }

        /// <summary>
        /// 保证金金额
        /// </summary>
        [JsonProperty("bailPrice")]
        public double BailPrice { get; set; }
    }
}
