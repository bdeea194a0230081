namespace WELRITEC.TableLibManager.Enums
{

    #region using
    #endregion

    /// <summary>
    /// 价格项
    /// </summary>
    public enum PriceItemEnum
    {
        /// <summary>
        /// 普通项
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 投标价格
        /// </summary>
        BidPrice = 1,
        /// <summary>
        /// 币种
        /// </summary>
        BidCurrency = 2,
        /// <summary>
        /// 投标保证金
        /// </summary>
        BidDeposit = 3

    }
}
