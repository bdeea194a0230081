/*
 * Describes a tender's document-price settings: the receiving window, methods, address and payment
 * mode, plus one TenderDocumentPriceInfoVo per pack. Each pack entry keeps its price in a private
 * JSON-bound property and exposes it through DocumentPrice, which reports "0" when nothing was
 * sent. The same pack type is the list element of SaveTenderDocumentPriceInfoParamater.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class QueryTenderDocumentPriceInfoVoModel
    {
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 标书接收开始时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// 标书接收结束时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 标书接收方式
        /// </summary>
        [JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get; set; }

        /// <summary>
        /// 是否接收标书
        /// </summary>
        [JsonProperty("isReceiveTenderDocumentPrice")]
        public string IsReceiveTenderDocumentPrice { get; set; }

        /// <summary>
        /// 标书领取方式
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }

        /// <summary>
        /// 标书领取方式变更
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethodChange")]
        public string TenderDocumentSaleMethodChange { get; set; }

        /// <summary>
        /// 标书接收地点编号
        /// </summary>
        [JsonProperty("tenderDocumentReceiveAddressCode")]
        public string TenderDocumentReceiveAddressCode { get; set; }

        /// <summary>
        /// 标书接收地点
        /// </summary>
        [JsonProperty("tenderDocumentReceiveAddress")]
        public string TenderDocumentReceiveAddress { get; set; }

        /// <summary>
        /// 标书接收详细地址
        /// </summary>
        [JsonProperty("tenderDocumentReceiveDetailAddress")]
        public string TenderDocumentReceiveDetailAddress { get; set; }

        /// <summary>
        /// 标书接收金额
        /// </summary>
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }

        /// <summary>
        /// 标段价格集合
        /// </summary>
        [JsonProperty("tenderDocumentPriceInfoVo")]
        public List<TenderDocumentPriceInfoVo> TenderDocumentPriceInfoVo { get; set; }

        /// <summary>
        /// 付款方式ID
        /// </summary>
        [JsonProperty("payModeCode")]
        public string PayModeCode { get; set; }

        /// <summary>
        /// PayModeId is a separate key from payModeCode; both are plain strings with no link
        /// checked between them.
        /// </summary>
        [JsonProperty("payModeId")]
        public string PayModeId { get; set; }
    }

    public class TenderDocumentPriceInfoVo
    {
        /// <summary>
        /// Order here is a string, not the int Order used by the other row types, and it has no
        /// JsonProperty attribute.
        /// </summary>
        public string Order { get; set; }

        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        [JsonProperty("packName")]
        public string PackName { get; set; }

        [JsonProperty("packId")]
        public string PackId { get; set; }

        [JsonProperty("stageId")]
        public string StageId { get; set; }

        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// Json.NET reads and writes this private property because the JsonProperty attribute opts
        /// it in. The public DocumentPrice wraps it for code.
        /// </summary>
        [JsonProperty("documentPrice")]
        private string documentPrice { get; set; }

        public string DocumentPrice
        {
            get
            {
                // Null or empty maps to "0", so a pack without a price shows 0. Any other text,
                // including whitespace or a non-number, is returned unchanged. Setting null stores
                // null, and the getter again reports "0".
                if (string.IsNullOrEmpty(documentPrice))
                    return "0";
                else
                    return this.documentPrice;
            }
            set
            {
                this.documentPrice = value;
            }
        }
    }
}
