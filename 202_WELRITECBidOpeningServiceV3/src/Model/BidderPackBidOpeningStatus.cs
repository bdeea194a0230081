/*
 * Mirrors one pack entry of the bidder opening status returned by GetBidderBidOpeningInfo. Each
 * field is mapped to a camelCase JSON name so Json.NET can fill it from the response. The codes
 * stay as strings, and no helper methods interpret them.
 */
using Newtonsoft.Json;

namespace WELRITEC.BidOpeningServiceV3.Model
{
    public class BidderPackBidOpeningStatus
    {
        private string packCode;
        /// <summary>
        /// 包件编码
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }
        private string tenderBidOpeningStatus;
        /// <summary>
        /// 标书开标状态（01已开标，02待开标）
        /// </summary>
        [JsonProperty("tenderBidOpeningStatus")]
        public string TenderBidOpeningStatus
        {
            get { return tenderBidOpeningStatus; }
            set { tenderBidOpeningStatus = value; }
        }
        private string bidderBidOpeningStatus;
        /// <summary>
        /// 投标人开标状态(01已完成上传投标文件，02待解密投标文件)
        /// </summary>
        [JsonProperty("bidderBidOpeningStatus")]
        public string BidderBidOpeningStatus
        {
            get { return bidderBidOpeningStatus; }
            set { bidderBidOpeningStatus = value; }
        }

        /// <summary>
        /// Unlike the two-digit status codes above, this flag uses single digits: 0 means uploaded,
        /// 1 not uploaded and 2 no upload required.
        /// </summary>
        private string isUploadPlaintextBidFile;
        /// <summary>
        /// 是否已上传开标一览表信息（0是，1否,2不需上传）
        /// </summary>
        [JsonProperty("isUploadPlaintextBidFile")]
        public string IsUploadPlaintextBidFile
        {
            get { return isUploadPlaintextBidFile; }
            set { isUploadPlaintextBidFile = value; }
        }
    }
}
