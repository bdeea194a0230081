/*
 * Groups one pack's id and price unit with its list of GoodsInfo lines, read from the
 * "subjectMatterInfos" JSON array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace WELRITEC.BiddingService.Model
{
    public class PackDetailInfo
    {
        [JsonProperty("packId")]
        public string PackId { get; set; }
        [JsonProperty("priceUnit")]
        public string PriceUnit
        {
            get; set;
        }

        [JsonProperty("subjectMatterInfos")]
        public List<GoodsInfo> goodsInfoList { get; set; }
    }


}
