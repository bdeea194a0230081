/*
 * One selectable package row for starting an opening: an IsSelect flag string, the procurement
 * method, tender and package identifiers, the stage id and the valid-bidder count, all bound from
 * JSON.
 */
using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    public class ListStartOpeningTenderPackagePagesVo
    {
        /// <summary>
        /// NoneEntity
        /// </summary>
        [JsonProperty("isSelect")]
        public string IsSelect { get; set; }
        [JsonProperty("procurementMethod")]
        public string ProcurementMethod { get; set; }
        [JsonProperty("packName")]
        public string PackName { get; set; }
        [JsonProperty("packNo")]
        public string PackNo { get; set; }
        [JsonProperty("stageId")]
        public string StageId { get; set; }
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        [JsonProperty("validBidderNumber")]
        public int ValidBidderNumber { get; set; }
        /// <summary>
        /// Has no JsonProperty name, so Newtonsoft maps it as Order; it stays 0 when the payload
        /// lacks it.
        /// </summary>
        public int Order { get; set; }
    }
}
