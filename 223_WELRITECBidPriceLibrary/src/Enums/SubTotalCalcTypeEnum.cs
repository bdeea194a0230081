namespace WELRITEC.BidPriceLibrary.Enums
{
    /// <summary>
    /// 小计项
    /// </summary>
    public enum SubTotalCalcTypeEnum
    {
        /// <summary>
        /// 求和
        /// </summary>
        SUMMING_VALUE = 0,
        /// <summary>
        /// 取最大值
        /// </summary>
        HIGHEST_VALUE = 1
    }
}
