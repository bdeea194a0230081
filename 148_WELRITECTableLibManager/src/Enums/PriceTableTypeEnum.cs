namespace WELRITEC.TableLibManager.Enums
{
    #region using

    #endregion

    /// <summary>
    /// 报价表类型
    /// </summary>
    public enum PriceTableTypeEnum
    {

        /// <summary>
        /// 默认
        /// </summary>
        Default=0,


        /// <summary>
        /// 单控件--单报价
        /// </summary>
        SinglePrice=1,

        /// <summary>
        /// 多样式报价
        /// </summary>
        MulPriceSum = 2,

        /// <summary>
        /// 多样式--多报价
        /// </summary>
        MulItemPrice=3
    }
}
