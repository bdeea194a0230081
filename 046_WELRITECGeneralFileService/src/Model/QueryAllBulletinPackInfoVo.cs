/*
 * Models one pack of a bulletin: its identifiers, its prices as strings, and two lists of
 * BidtBulletinTenderQualificationEntityVo qualification entries that Newtonsoft.Json fills from
 * nested arrays.
 */
using System.Collections.Generic;

namespace WELRITEC.GeneralFileService.Model
{
    public class QueryAllBulletinPackInfoVo
    {
        [Newtonsoft.Json.JsonProperty("bailPrice")]
        public string BailPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }


        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }


        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }


        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// This key repeats the one QueryAllBulletinInfoVo uses for its pack list, but at this
        /// depth the array items are read as qualification entries. A missing key leaves the list
        /// null, not empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("queryAllBulletinPackInfoVos")]
        public List<BidtBulletinTenderQualificationEntityVo> BidtBulletinTenderQualificationEntityVoList { get; set; }

        [Newtonsoft.Json.JsonProperty("queryAllInvitationQualificationInfoVoList")]
        public List<BidtBulletinTenderQualificationEntityVo> QueryAllInvitationQualificationInfoVoList { get; set; }

    }
}
