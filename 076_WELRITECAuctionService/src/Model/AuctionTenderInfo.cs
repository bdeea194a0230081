/*
 * Describes one auction project from the auctionTenderInfoList reply. Every value, including
 * prices, dates and flags, stays as the server's raw string, and nothing here parses or checks it.
 * The JsonProperty and XmlElement attributes pin the wire names, so renaming a property does not
 * change what is read or written.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.AuctionService.Model
{
    public class AuctionTenderInfo
    {

        /// <summary>
        /// Read under the packId key; AuctionService's per-package calls take a packId argument of
        /// the same name, as they do for tenderNo.
        /// </summary>
        private string packId;
        private string packCode;
        private string tenderNo;
        private string tenderName;
        private string auctionDate;
        private string limitTimeInterval;
        /// <summary>
        /// Kept as a string; unlike AuctionRecordInfo.Price, no helper here scales it to another
        /// unit.
        /// </summary>
        private string startingPrice;//起始价
        private string auctionRange;
        private string auctionStatus;

        private string freeBiddingDuration;//自由竞价时长

        private string tenderee;

        private string auctionType;

        private string tenderNoNumber; //本次参加项目数量限制

        /// <summary>
        /// Held as a raw string; this class does not decide which values count as yes or as paid.
        /// </summary>
        private string isSaleBidServicefee; //参加本次竞价是否需要支付竞标服务费

        private string bidServicePayStatus; //参加本次竞价是否已支付竞标服务费 
         

        /// <summary>
        /// Each property pairs JsonProperty for Json.NET with XmlElement for XmlSerializer under
        /// the same key, and the order of the two attributes has no effect.
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        [XmlElement("tenderNoNumber")]
        public string TenderNoNumber
        {
            get { return tenderNoNumber; }
            set { tenderNoNumber = value; }
        }
         
        [JsonProperty("isSaleBidServicefee")]
        [XmlElement("isSaleBidServicefee")]
        public string IsSaleBidServicefee
        {
            get { return isSaleBidServicefee; }
            set { isSaleBidServicefee = value; }
        }
        
        [XmlElement("bidServicePayStatus")]
        [JsonProperty("bidServicePayStatus")]
        public string BidServicePayStatus
        {
            get { return bidServicePayStatus; }
            set { bidServicePayStatus = value; }
        }
        [JsonProperty("tenderee")]
        [XmlElement("tenderee")]
        public string Tenderee
        {
            get { return tenderee; }
            set { tenderee = value; }
        }
        [JsonProperty("packCode")]
        [XmlElement("packCode")]
        public string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }
        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId
        {
            get { return packId; }
            set { packId = value; }
        }

        /// <summary>
        /// A string, so any unit or number conversion is left to the code that reads it.
        /// </summary>
        [JsonProperty("freeBiddingDuration")]
        [XmlElement("freeBiddingDuration")]
        public string FreeBiddingDuration
        {
            get { return freeBiddingDuration; }
            set { freeBiddingDuration = value; }
        }

        [JsonProperty("tenderNo")]
        [XmlElement("tenderNo")]
        public string TenderNo
        {
            get { return tenderNo; }
            set { tenderNo = value; }
        }
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName
        {
            get { return tenderName; }
            set { tenderName = value; }
        }
        [JsonProperty("auctionDate")]
        [XmlElement("auctionDate")]
        public string AuctionDate
        {
            get { return auctionDate; }
            set { auctionDate = value; }
        }
        [XmlElement("limitTimeInterval")]
        [JsonProperty("limitTimeInterval")]
        public string LimitTimeInterval
        {
            get { return limitTimeInterval; }
            set { limitTimeInterval = value; }
        }
        [JsonProperty("startingPrice")]
        [XmlElement("startingPrice")]
        public string StartingPrice
        {
            get { return startingPrice; }
            set { startingPrice = value; }
        }
        [XmlElement("auctionRange")]
        [JsonProperty("auctionRange")]
        public string AuctionRange
        {
            get { return auctionRange; }
            set { auctionRange = value; }
        }
        [JsonProperty("auctionType")]
        [XmlElement("auctionType")]
        public string AuctionType
        {
            get { return auctionType; }
            set { auctionType = value; }
        }
        /// <summary>
        /// Status as it stands in the project list; AuctionService.GetAuctionStatus fetches status
        /// separately through its own call.
        /// </summary>
        [XmlElement("auctionStatus")]
        [JsonProperty("auctionStatus")]
        public string AuctionStatus
        {
            get { return auctionStatus; }
            set { auctionStatus = value; }
        }
    }
}
