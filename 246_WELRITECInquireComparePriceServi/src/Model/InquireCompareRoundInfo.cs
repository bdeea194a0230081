/*
 * Describes one round of an inquiry/compare or bidding project, as deserialized from the
 * round-list reply. Status, time and flag values are kept as the server's raw strings without
 * parsing. Each round nests the list of bids placed in it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.BaseModel;

namespace WELRITEC.InquireComparePriceService.Model
{
    /// <summary>
    /// 询比价竞价信息 获取一个询比价或竞价项目下的所有轮次信息返回结果
    /// </summary>
    public class InquireCompareRoundInfo
    {

        private string roundCode;
        /// <summary>
        /// RoundCode
        /// </summary>
        [JsonProperty("roundCode")]
        public string RoundCode
        {
            get { return roundCode; }
            set { roundCode = value; }
        }

        private string roundStatus;
        /// <summary>
        /// RoundStatus
        /// </summary>
        [JsonProperty("roundStatus")]
        public string RoundStatus
        {
            get { return roundStatus; }
            set { roundStatus = value; }
        }

        private string bidExplain;
        /// <summary>
        /// BidExplain
        /// </summary>
        [JsonProperty("bidExplain")]
        public string BidExplain
        {
            get { return bidExplain; }
            set { bidExplain = value; }
        }

        /// <summary>
        /// Start and end times stay as strings; nothing in this class parses or compares them.
        /// </summary>
        private string bidStartTime;
        /// <summary>
        /// BidStartTime
        /// </summary>
        [JsonProperty("bidStartTime")]
        public string BidStartTime
        {
            get { return bidStartTime; }
            set { bidStartTime = value; }
        }

        private string bidEndTime;
        /// <summary>
        /// BidEndTime
        /// </summary>
        [JsonProperty("bidEndTime")]
        public string BidEndTime
        {
            get { return bidEndTime; }
            set { bidEndTime = value; }
        }

        private string resultStatus;
        /// <summary>
        /// ResultStatus
        /// </summary>
        [JsonProperty("resultStatus")]
        public string ResultStatus
        {
            get { return resultStatus; }
            set { resultStatus = value; }
        }

        /// <summary>
        /// This flag is kept as the server's string; no conversion to bool is done here.
        /// </summary>
        private string isFinishBidPrice;
        /// <summary>
        /// IsFinishBidPrice
        /// </summary>
        [JsonProperty("isFinishBidPrice")]
        public string IsFinishBidPrice
        {
            get { return isFinishBidPrice; }
            set { isFinishBidPrice = value; }
        }

        private string bidPriceType;

        /// <summary>
        /// Even without a JsonProperty attribute, Newtonsoft fills this property from a JSON member
        /// with the same name, because its name matching ignores case when deserializing.
        /// </summary>
        public string BidPriceType
        {
            get { return bidPriceType; }
            set { bidPriceType = value; }
        }

        private string isRate;

        [JsonProperty("isRate")]
        public string IsRate
        {
            get { return isRate; }
            set { isRate = value; }
        }

        private string subjectType;

        /// <summary>
        /// This property is mapped by name in the same way as BidPriceType.
        /// </summary>
        public string SubjectType
        {
            get { return subjectType; }
            set { subjectType = value; }
        }

        private List<InquireCompareBidPriceInfo> inquireCompareBidPriceInfoList;

        /// <summary>
        /// The JSON key bidPriceInfoList differs from the property name, so this attribute is what
        /// links them. The items are the same type that the my-bids call returns.
        /// </summary>
        [JsonProperty("bidPriceInfoList")]
        public List<InquireCompareBidPriceInfo> InquireCompareBidPriceInfoList
        {
            get { return inquireCompareBidPriceInfoList; }
            set { inquireCompareBidPriceInfoList = value; }
        }


    }
}
