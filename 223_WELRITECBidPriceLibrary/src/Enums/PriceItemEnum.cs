/*
 * Item kinds: Normal text is 0, and three price-related kinds are numbered 1 to 3.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum PriceItemEnum
    {
        //普通的字符串
        Normal = 0,

        //价格列
        BidPrice = 1,

        //价格列
        BidCurrency = 2,

        //价格列
        BidDeposit = 3
    }
}
