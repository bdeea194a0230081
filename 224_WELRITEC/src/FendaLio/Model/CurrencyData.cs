/*
 * Plain holder for a currency's name, code and unit strings.
 */
namespace WELRITEC.FendaLio.Model
{
    public class CurrencyData
    {
        public string CurrencyName { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencyUnit { get; set; }
    }
}
