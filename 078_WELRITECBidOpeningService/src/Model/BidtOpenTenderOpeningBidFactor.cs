/*
 * Models the opening-bid table read from JSON. BidtOpenTenderOpeningBidFactor names one factor.
 * Each SupplierDetailInfo holds a supplier's id, name and manager, plus items that pair a
 * factorName with that supplier's factorValue, all as strings.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    public class BidtOpenTenderOpeningBidFactor
    {
        [JsonProperty("factorName")]
        public string FactorName { get; set; }
    }

    public class BidtOpenTenderOpeningBidSupplierItem
    {
        [JsonProperty("factorName")]
        public string FactorName { get; set; }
        [JsonProperty("factorValue")]
        public string FactorValue { get; set; }
    }

    public class SupplierDetailInfo
    {
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }
        [JsonProperty("managerName")]
        public string ManagerName { get; set; }
        [JsonProperty("bidtOpenTenderOpeningBidSupplierItem")]
        public List<BidtOpenTenderOpeningBidSupplierItem> BidtOpenTenderOpeningBidSupplierItemList { get; set; }
    }

}
