using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 供应商详情
    /// </summary>
    public class SupplierDetailInfo
    {
        /// <summary>
        /// 供应商Id
        /// </summary>
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 授权代表
        /// </summary>
        [JsonProperty("managerName")]
        public string ManagerName { get; set; }

        /// <summary>
        /// 供应商因素内容
        /// </summary>
        [JsonProperty("bidtOpenTenderOpeningBidSupplierItem")]
        public List<BidtOpenTenderOpeningBidSupplierItem> BidtOpenTenderOpeningBidSupplierItemList { get; set; }
    }
}
