/*
 * Unit kinds: rate is 0 and currency is 1, so a default value reads as Rate.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum PriceUnitTypeEnum
    {
        //费率类
        Rate = 0,
        //货币类
        Currency = 1
    }
}
