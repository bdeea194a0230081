namespace WELRITEC.BidPriceLibrary.Enums
{
    /// <summary>
    /// 价格表类型枚举
    /// </summary>
    public enum PriceTableTypeEnum
    {
        /// <summary>
        /// Zero, so an unset PriceTableTypeEnum field reads as Default.
        /// </summary>
        Default = 0,

        /// <summary>
        /// 单项价格
        /// </summary>
        SinglePrice = 1,
        MulPriceSum = 2,

        MasterDetail = 3,
    }
}
