using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.BatchPacksBidOpeningV4.Model
{
    /// <summary>
    /// The volumes chosen for decryption by phone: each pack stage and bid type, sent to the
    /// scan-code service as a JSON array (decPackInfoStageIdBidTypeList). Declared by no part;
    /// written from CtrlDecryptContainer, which fills and serialises the list.
    /// </summary>
    public class DecPackInfoStageIdBidTypeList
    {
        public List<DecPackInfoStageIdBidType> _packStageIdBidTypeList;
    }

    public class DecPackInfoStageIdBidType
    {
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        [JsonProperty("bidType")]
        public string BidType { get; set; }
    }
}
