namespace WELRITEC.BidPriceLibrary.Enums
{
    /// <summary>
    /// 标段价格表详细类型
    /// </summary>
    public enum PriceSourceGridEnum
    {
        /// <summary>
        /// 默认库中查
        /// </summary>
        DEFAULT,

        /// <summary>
        /// 单项价格
        /// </summary>
        SINGLE_PRICE,

        /// <summary>
        /// 合价
        /// </summary>
        TOTAL_PRICE
    }
}
