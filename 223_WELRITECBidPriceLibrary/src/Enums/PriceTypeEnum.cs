/*
 * Price kinds Rate (0) and Currency (1), so a default value reads as Rate.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum PriceTypeEnum
    {
        Rate = 0,
        Currency = 1
    }
}
