/*
 * Two edit modes, where Fill is 0, so a default value reads as Fill.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum EditTypeEnum
    {
        Fill = 0,

        Drop = 1
    }
}
