using WELRITEC.BidPrice.Common;


namespace WELRITEC.BidPrice.Model
{
    /// <summary>
    /// Plain holder for a currency's name, code and unit, with no validation.
    /// </summary>
    public class CurrencyData
    {
        /// <summary>
        /// 币种名称
        /// </summary>
        public string CurrencyName { get; set; }
        /// <summary>
        /// 币种代码
        /// </summary>
        public string CurrencyCode { get; set; }
        /// <summary>
        /// 币种单位
        /// </summary>
        public string CurrencyUnit { get; set; }
    }
}
