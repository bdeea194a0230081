/*
 * Holds the bail price fields shared by the read model TenderBailPriceBasicInfo and the save model
 * TenderBailPriceBasicInfoForSave. These are the tender and business ids, the collection channel,
 * the receive flag, the media partner, the collection method and its change flag, the mode id and
 * the request source. Every value is a string holding the code as sent, with no validation or
 * label mapping here. The two subclasses add the per-pack list and the amount under their own keys
 * and types.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderBailPriceBasicInfoBase
    {
        //招标标段Id
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        //业务基础id
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 保证金收取渠道:1-银银平台保证金;2-特殊保证金
        /// </summary>
        [JsonProperty("bailPriceReceiveChannel")]
        public string BailPriceReceiveChannel { get; set; }

        /// <summary>
        /// 是否接收保证金
        /// </summary>
        [JsonProperty("isReceiveTenderBailPrice")]
        public string IsReceiveTenderBailPrice { get; set; }

        //媒体合作方
        [JsonProperty("mediaPartners")]
        public string MediaPartners { get; set; }

        /// <summary>
        /// 保证金收取方式：00-银行;01:银行(特殊保证金);02:媒体合作方;03-工程类;04-平台
        /// </summary>
        [JsonProperty("receiveBailPriceMethod")]
        public string ReceiveBailPriceMethod { get; set; }

        /// <summary>
        /// 接受保证金方式变更
        /// </summary>
        [JsonProperty("receiveBailPriceMethodChange")]
        public string ReceiveBailPriceMethodChange { get; set; }

        /// <summary>
        /// 保证金收取方式id
        /// </summary>
        [JsonProperty("bailCollectMode")]
        public string BailCollectMode { get; set; }

        /// <summary>
        /// 调用来源
        /// </summary>
        [JsonProperty("requestSource")]
        public string RequestSource { get; set; }
    }
}
