namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 价格单位类型，费率或币种
    /// </summary>
    public enum PriceUnitTypeEnum
    {
        /// <summary>
        /// 费率
        /// </summary>
        Rate,
        /// <summary>
        /// 币种
        /// </summary>
        Currency
    }
}
