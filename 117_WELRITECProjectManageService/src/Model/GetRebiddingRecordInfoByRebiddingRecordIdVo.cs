/*
 * Shapes a rebidding record as it is read back by id. The record holds its reason, tender id and
 * change-document flag, and a list of packs. Each pack extends PackInfo with purchase and bidder
 * counts and lists the suppliers for that round. Every JSON-bound value is a string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class GetRebiddingRecordInfoByRebiddingRecordIdVo
    {
        /// <summary>
        /// 是否修改招标文件
        /// </summary>
        [JsonProperty("isChangeDoc")]
        public string IsChangeDoc { get; set; }

        /// <summary>
        /// 重新招标的原因
        /// </summary>
        [JsonProperty("rebiddingRecord")]
        public string RebiddingRecord { get; set; }

        /// <summary>
        /// 重新招标记录id
        /// </summary>
        [JsonProperty("rebiddingRecordId")]
        public string RebiddingRecordId { get; set; }

        /// <summary>
        /// 标段id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 重新招标标段基本信息Dto
        /// </summary>
        [JsonProperty("packInfoList")]
        public List<RebiddingRecordPackInfo> PackInfoList { get; set; }
    }

    /// <summary>
    /// Adds two per-pack counts to the inherited PackInfo members. Both counts are strings, so they
    /// need parsing before any arithmetic. SupplierInfoList is a field, not a property, and starts
    /// as an empty list, so a pack whose JSON lacks rebiddingSupplierInfo gets an empty list rather
    /// than null.
    /// </summary>
    public class RebiddingRecordPackInfo : PackInfo
    {
        /// <summary>
        /// 购买标书数量
        /// </summary>
        [JsonProperty("buydocnumber")]
        public string Buydocnumber { get; set; }

        /// <summary>
        /// 本轮投标供应商数量
        /// </summary>
        [JsonProperty("usersuppliernumber")]
        public string Usersuppliernumber { get; set; }

        /// <summary>
        /// 重新招标供应商基本信息Dto
        /// </summary>
        [JsonProperty("rebiddingSupplierInfo")]
        public List<RebiddingSupplierInfo> SupplierInfoList = new List<RebiddingSupplierInfo>();
    }

    public class RebiddingSupplierInfo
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
        /// Order and IsSelected have no JsonProperty attribute and no logic here; on a new object
        /// they start at 0 and false until code sets them.
        /// </summary>
        public int Order { get; set; }

        public bool IsSelected { get; set; }
    }
}
