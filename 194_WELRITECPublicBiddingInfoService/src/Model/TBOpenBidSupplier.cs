using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 开标单位
    /// </summary>
    public class TBOpenBidSupplier
    {
        /// <summary>排序</summary>
        public int Order { get; set; }
        /// <summary>供应商ID</summary>
        [JsonProperty("supplierid")]
        public string Supplierid { get; set; }
        /// <summary>供应商名称</summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
    }
}
