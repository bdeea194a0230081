using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 开标详情数据对象
    /// </summary>
    public class BidOpeningDetailInfo
    {
        /// <summary>
        /// 表头数据
        /// </summary>
        [JsonProperty("bidtOpenTenderOpeningBidFactor")]
        public List<BidtOpenTenderOpeningBidFactor> BidtOpenTenderOpeningBidFactorList { get; set; }

        /// <summary>
        /// 表格数据
        /// </summary>
        [JsonProperty("supplierDetailInfo")]
        public List<SupplierDetailInfo> SupplierDetailInfoList { get; set; }
    }

    /// <summary>
    /// 投标供应商开标确认表抬头Dto
    /// </summary>
    public class BidtOpenTenderOpeningBidFactor
    {
        /// <summary>
        /// 因素名称
        /// </summary>
        [JsonProperty("factorName")]
        public string FactorName { get; set; }
    }

    /// <summary>
    /// 开标确认表投标人因素内容
    /// </summary>
    public class BidtOpenTenderOpeningBidSupplierItem
    {
        /// <summary>
        /// 因素名称
        /// </summary>
        [JsonProperty("factorName")]
        public string FactorName { get; set; }
        /// <summary>
        /// 因素值
        /// </summary>
        [JsonProperty("factorValue")]
        public string FactorValue { get; set; }
    }
}
