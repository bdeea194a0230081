using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using WELRITEC.BaseModel;

namespace WELRITEC.SecondBidPriceService.Model
{
    /// <summary>
    /// 多轮报价项（一个标段的一轮报价）
    /// </summary>
    public class SecondBidPriceItem
    {
        /// <summary>
        /// 招标编号
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 标段代码号
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 是否分标段：01是
        /// </summary>
        [JsonProperty("isHasPack")]
        public string IsHasPack { get; set; }

        /// <summary>
        /// 分阶段代码值
        /// </summary>
        [JsonProperty("stageType")]
        public string StageType { get; set; }

        /// <summary>
        /// 分组别代码值
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 报价说明
        /// </summary>
        [JsonProperty("offerContent")]
        public string OfferContent { get; set; }

        /// <summary>
        /// 报价标题
        /// </summary>
        [JsonProperty("offerTitle")]
        public string OfferTitle { get; set; }

        /// <summary>
        /// 报价发起时间
        /// </summary>
        [JsonProperty("offerCreateDateTime")]
        public string OfferCreateDateTime { get; set; }

        /// <summary>
        /// 报价时间
        /// </summary>
        [JsonProperty("offerDateTime")]
        public string OfferDateTime { get; set; }

        /// <summary>
        /// 报价截止时间
        /// </summary>
        [JsonProperty("offerEndDateTime")]
        public string OfferEndDateTime { get; set; }

        /// <summary>
        /// 状态 00：未报价 01：已报价
        /// </summary>
        [JsonProperty("offerState")]
        public string OfferState { get; set; }

        /// <summary>
        /// 报价次数
        /// </summary>
        [JsonProperty("offerTimes")]
        public string OfferTimes { get; set; }

        /// <summary>
        /// 报价表（BidPrice.xml 的内容）
        /// </summary>
        [JsonProperty("bidPriceItemXML")]
        public string BidPriceItemXML { get; set; }

        /// <summary>
        /// 多轮报价附件模板
        /// </summary>
        [JsonProperty("secondBidPriceAttFiles")]
        public List<AttachmentFile> SecondBidPriceAttFiles { get; set; }

        /// <summary>
        /// 去掉文件名中不能出现的字符后的标段代码号（用于目录名）
        /// </summary>
        [JsonIgnore]
        public string PackCodeWithOutSpecialCharacters
        {
            get { return PackCode == null ? null : Regex.Replace(PackCode, "[\\\\/:*?\"<>|]", ""); }
        }
    }
}
