/*
 * Builds one goods entry for an order from a ShoppingCartGoods item. It copies the item's
 * identifiers into public fields that Json.NET maps to camel-case keys.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using WELRITEC.ShoppingCartAndOrderService;
    using Newtonsoft.Json;

    public class OrderGoodsInfo
    {
        [JsonProperty("goodsType")]
        public string GoodsType;
        [JsonProperty("isSellByProject")]
        public string IsSellByProject;
        [JsonProperty("packId")]
        public string PackId;
        [JsonProperty("stageId")]
        public string StageId;
        [JsonProperty("tenderId")]
        public string TenderId;

        public OrderGoodsInfo(ShoppingCartGoods scg)
        {
            this.TenderId = scg.TenderId;
            // Only the first pack supplies StageId and PackId, and GoodsType is copied only when a
            // pack exists. With a null or empty list, all three stay null.
            if ((scg.PackInfoList != null) && (scg.PackInfoList.Count > 0))
            {
                this.StageId = scg.PackInfoList[0].StageId;
                this.PackId = scg.PackInfoList[0].PackId;
                this.GoodsType = scg.GoodsType;
            }
            this.IsSellByProject = scg.IsSellByProject;
        }
    }
}
