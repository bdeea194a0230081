/*
 * Adds a bidding file ID to the pack-bulletin fields and supports a shallow copy through
 * ICloneable.
 */
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class PackBiddingFile : PackBulletin,System.ICloneable
    {
        [JsonProperty("biddingFileId")]
        public string BiddingFileId { get; set; }

        /// <summary>
        /// MemberwiseClone copies every property from both classes, and all of them are strings, so
        /// assigning a property on the copy leaves the original unchanged.
        /// </summary>
        public object Clone() {
            return (PackBiddingFile)this.MemberwiseClone();
        }
    }
}
