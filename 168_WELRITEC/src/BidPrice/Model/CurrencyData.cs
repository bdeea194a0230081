/*
 * Holds a currency's name, code and unit as plain settable strings, with no checks.
 */
namespace WELRITEC.BidPrice.Model
{
    public class CurrencyData
    {
        public string CurrencyName { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencyUnit { get; set; }
    }
}
