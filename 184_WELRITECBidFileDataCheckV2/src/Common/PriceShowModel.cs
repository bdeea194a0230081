namespace WELRITEC.BidFileDataCheckV2.Common
{
    /// <summary>
    /// 界面显示
    /// </summary>
    public class PriceShowModel
    {
        /// <summary>
        /// 行号
        /// </summary>
        public string SortNo { get; set; }
        /// <summary>
        /// 标题名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否报价项
        /// </summary>
        public bool IsPriceItem { get; set; }
        /// <summary>
        /// 报价
        /// </summary>
        public string Value { get; set; }
    }
}
