using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WELRITEC.BidWinNoticeService.Model
{
    /// <summary>
    /// The older names of BidNoticeInfo (BidNoticeInfo.WireProperties.cs holds the fuller class and its wire
    /// names): stageId, accountId, accountNo, bailAmount and totalBalance are the same values as
    /// StageId, AccountId, AccountNo, BailAmount and TotalBalance, so they are not written to XML
    /// or JSON themselves.
    /// </summary>
    public partial class BidNoticeInfo
    {
        [XmlIgnore]
        [JsonIgnore]
        public string stageId { get { return StageId; } set { StageId = value; } }

        [XmlIgnore]
        [JsonIgnore]
        public string accountId { get { return AccountId; } set { AccountId = value; } }

        [XmlIgnore]
        [JsonIgnore]
        public string accountNo { get { return AccountNo; } set { AccountNo = value; } }

        [XmlIgnore]
        [JsonIgnore]
        public string bailAmount { get { return BailAmount; } set { BailAmount = value; } }

        [XmlIgnore]
        [JsonIgnore]
        public string totalBalance { get { return TotalBalance; } set { TotalBalance = value; } }
    }

}
