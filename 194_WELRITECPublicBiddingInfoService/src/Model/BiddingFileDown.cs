/*
 * Carries one bidding file's name, path, size and download link from JSON; the key downloadUrl
 * fills BiddingFileDownURL.
 */
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class BiddingFileDown
    {
        [JsonProperty("fileName")]
        public string FileName { get; set; }
        [JsonProperty("filePath")]
        public string FilePath { get; set; }
        [JsonProperty("size")]
        public string Size { get; set; }
        [JsonProperty("downloadUrl")]
        public string BiddingFileDownURL { get; set; }
    }
}
