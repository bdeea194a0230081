/*
 * Holds the app service's decryption response: the JSON array decryptInfoList maps to
 * _decryptInfoList, whose entries pair a pack key with its decrypted key string or a failure code.
 */
namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    using WELRITEC.BidOpeningService.DecryptInfoList;
    using WELRITEC.BidOpeningService.Tender;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Web;

    public class DecryptInfoList
    {
        private List<DecryptInfo> _decryptInfos;

        [JsonProperty("decryptInfoList")]
        public List<DecryptInfo> _decryptInfoList
        {
            get
            {
                return _decryptInfos;
            }
            set
            {
                _decryptInfos = value;
            }
        }
    }
}
