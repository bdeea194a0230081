/*
 * Holds the request body sent to the app service: _EncryptInfoList is written as the JSON array
 * encryptInfoList, with one entry per pack holding its key, certificate serial, encrypted key and
 * CA organisation type.
 */
namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    using WELRITEC.BidOpeningService.EncryptInfoList;
    using WELRITEC.BidOpeningService.Tender;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Web;


    public class EncryptInfoList
    {
        private List<EncryptInfo> _encryptInfoList;

        [JsonProperty("encryptInfoList")]
        public List<EncryptInfo> _EncryptInfoList
        {
            get
            {
                return _encryptInfoList;
            }
            set
            {
                _encryptInfoList = value;
            }
        }
    }
}
