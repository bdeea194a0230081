/*
 * Carries the current state of a reverse auction for the caller, read from one data key of the
 * server reply. It holds the lowest bid so far with its currency and exchange rate, the caller's
 * latest bid, the ranking, the auction base settings and the subjects involved. Every value is a
 * plain string or list, filled by Newtonsoft through JsonProperty names, and the class has no
 * logic of its own.
 */
using System.Collections.Generic;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;

namespace WELRITEC.InquireComparePriceService.Model
{
    /// <summary>
    /// 逆向竞拍竞价信息 获取当前竞价信息返回结果
    /// </summary>
    public class ReverseAuctionBidPriceinfo
    {

        /// <summary>
        /// The lowest bid and its currency are separate strings, and nothing here converts between
        /// currencies using CurrentExchangeRate.
        /// </summary>
        private string currentMinimumBidPrice;
        /// <summary>
        /// CurrentMinimumBidPrice
        /// </summary>
        [JsonProperty("currentMinimumBidPrice")]
        public string CurrentMinimumBidPrice
        {
            get { return currentMinimumBidPrice; }
            set { currentMinimumBidPrice = value; }
        }

        private string currentMinimumCurrency;
        /// <summary>
        /// CurrentMinimumCurrency
        /// </summary>
        [JsonProperty("currentMinimumCurrency")]
        public string CurrentMinimumCurrency
        {
            get { return currentMinimumCurrency; }
            set { currentMinimumCurrency = value; }
        }

        private string currentExchangeRate;
        /// <summary>
        /// CurrentExchangeRate
        /// </summary>
        [JsonProperty("currentExchangeRate")]
        public string CurrentExchangeRate
        {
            get { return currentExchangeRate; }
            set { currentExchangeRate = value; }
        }

        /// <summary>
        /// Holds the caller's own latest bid; its currency is in the next property.
        /// </summary>
        private string myNewBidPrice;
        /// <summary>
        /// MyNewBidPrice
        /// </summary>
        [JsonProperty("myNewBidPrice")]
        public string MyNewBidPrice
        {
            get { return myNewBidPrice; }
            set { myNewBidPrice = value; }
        }

        private string myNewBidPriceCurrency;
        /// <summary>
        /// MyNewBidPriceCurrency
        /// </summary>
        [JsonProperty("myNewBidPriceCurrency")]
        public string MyNewBidPriceCurrency
        {
            get { return myNewBidPriceCurrency; }
            set { myNewBidPriceCurrency = value; }
        }

        private string bidPriceStatus;
        /// <summary>
        /// BidPriceStatus
        /// </summary>
        [JsonProperty("bidPriceStatus")]
        public string BidPriceStatus
        {
            get { return bidPriceStatus; }
            set { bidPriceStatus = value; }
        }

        private string bidPriceType;

        /// <summary>
        /// This property has no attribute, so deserialization fills it from a matching name;
        /// Newtonsoft matches names without regard to case.
        /// </summary>
        public string BidPriceType
        {
            get { return bidPriceType; }
            set { bidPriceType = value; }
        }

        private string auctionPriceType;
        /// <summary>
        /// AuctionPriceType
        /// </summary>
        [JsonProperty("auctionPriceType")]
        public string AuctionPriceType
        {
            get { return auctionPriceType; }
            set { auctionPriceType = value; }
        }

        private string auctionBase;
        /// <summary>
        /// AuctionBase
        /// </summary>
        [JsonProperty("auctionBase")]
        public string AuctionBase
        {
            get { return auctionBase; }
            set { auctionBase = value; }
        }

        /// <summary>
        /// The ranking is kept as text, so any ordering by it needs a numeric conversion first.
        /// </summary>
        private string currentRanking;
        /// <summary>
        /// CurrentRanking
        /// </summary>
        [JsonProperty("currentRanking")]
        public string CurrentRanking
        {
            get { return currentRanking; }
            set { currentRanking = value; }
        }

        private string auctionBasePrice;
        /// <summary>
        /// AuctionBasePrice
        /// </summary>
        [JsonProperty("auctionBasePrice")]
        public string AuctionBasePrice
        {
            get { return auctionBasePrice; }
            set { auctionBasePrice = value; }
        }

        /// <summary>
        /// The backing field for IsAuctionBasePrice is declared here. The SubjectType property just
        /// below uses the subjectType field declared near the end of the class. Field order in a C#
        /// class does not affect which property uses which field.
        /// </summary>
        private string isAuctionBasePrice;

        [JsonProperty("subjectType")]
        public string SubjectType
        {
            get { return subjectType; }
            set { subjectType = value; }
        }
        [JsonProperty("isAuctionBasePrice")]
        public string IsAuctionBasePrice
        {
            get { return isAuctionBasePrice; }
            set { isAuctionBasePrice = value; }
        }

        private string isAuctionBase;
        /// <summary>
        /// IsAuctionBase
        /// </summary>
        [JsonProperty("isAuctionBase")]
        public string IsAuctionBase
        {
            get { return isAuctionBase; }
            set { isAuctionBase = value; }
        }

        private List<SubjectInfo> subjectInfoList;
        private string subjectType;

        /// <summary>
        /// SubjectInfo is the ProjectService model type, also used by InquireCompareBidPriceInfo.
        /// </summary>
        [JsonProperty("subjectInfoList")]
        public List<SubjectInfo> SubjectInfoList
        {
            get { return subjectInfoList; }
            set { subjectInfoList = value; }
        }
      
      

    }
}
