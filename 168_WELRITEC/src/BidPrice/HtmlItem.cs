/*
 * Holds one entry taken from a price-table cell: element id, label, value, full cell text and
 * chosen currency details.
 */
namespace WELRITEC.BidPrice
{
    public class HtmlItem
    {
        public string Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string ContentValue { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencyUnit { get; set; }
        public string CurrencyName { get; set; }
    }
}
