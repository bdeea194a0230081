/*
 * Two tender modes, Fill as 0 and Drop as 1, so a default value reads as Fill.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum TenderTypeEnum
    {
        //发标的编辑
        Fill = 0,

        //发标的查看
        Drop = 1
    }
}
