namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 从网页拆解出来的文件html值
    /// </summary>
    public class HtmlItem
    {
        /// <summary>
        /// 该项目的id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 该项目的key,比如小写，大写等
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 该项目的值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 原始Value值
        /// </summary>
        public string ContentValue { get; set; }
        /// <summary>
        /// 选币种时带的CurrencyCode
        /// </summary>
        public string CurrencyCode { get; set; }
        /// <summary>
        /// 选币种时带的CurrencyUnit
        /// </summary>
        public string CurrencyUnit { get; set; }
        /// <summary>
        /// 选币种时带的币种名称
        /// </summary>
        public string CurrencyName { get; set; }
    }
}
