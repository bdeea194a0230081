/*
 * Builds the JSON shape for one purchased item in an order from a shopping cart entry.
 */
using WELRITEC.ShoppingCartAndOrderService;
using Newtonsoft.Json;


namespace WELRITEC.ShoppingCartAndOrderV2.Model
{
    /// <summary>
    /// 订单购买商品列表序列化实体
    /// </summary>
    public class OrderGoodsInfo
    {
        /// <summary>
        /// Public fields are serialized by Json.NET through their JsonProperty names just as
        /// properties would be.
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId;
        [JsonProperty("stageId")]
        public string StageId;
        [JsonProperty("isSellByProject")]
        public string IsSellByProject;
        [JsonProperty("packId")]
        public string PackId;

        /// <summary>
        /// Only the first PackInfoList entry supplies StageId and PackId; a null or empty list
        /// leaves both null, while TenderId and IsSellByProject are always copied.
        /// </summary>
        public OrderGoodsInfo(ShoppingCartGoods scg)
        {
            TenderId = scg.TenderId;
            if (scg.PackInfoList != null&&scg.PackInfoList.Count>0)
            {
                StageId = scg.PackInfoList[0].StageId;
                PackId = scg.PackInfoList[0].PackId;
            }
            IsSellByProject = scg.IsSellByProject;
        }
    }
}
