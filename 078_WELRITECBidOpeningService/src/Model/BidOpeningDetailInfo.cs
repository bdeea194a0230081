/*
 * Carries the bid-opening detail read from JSON: the list of opening factors and the list of
 * suppliers, each holding its own values for those factors.
 */
using System.Collections.Generic;

using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    /// <summary>
    /// 开标信息
    /// </summary>
    public class BidOpeningDetailInfo
    {
        [JsonProperty("bidtOpenTenderOpeningBidFactor")]
        public List<BidtOpenTenderOpeningBidFactor> BidtOpenTenderOpeningBidFactorList { get; set; }
        [JsonProperty("supplierDetailInfo")]
        public List<SupplierDetailInfo> SupplierDetailInfoList { get; set; }
        
    }


}
