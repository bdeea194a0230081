/*
 * Groups bid details as plain, unvalidated strings; each property stays null until set.
 */
namespace WELRITEC.FillBidFile.Model
{
    public class SystemDataValue
    {
        public string BidderName { get; set; }
        public string BidAmount_LowerCase { get; set; }
        public string BidAmount_UpperCase { get; set; }
        public string BidDate { get; set; }
        public string TenderName { get; set; }
        public string BidStartTime { get; set; }
    }
}
