/*
 * Five form steps numbered 0 to 4, and SelectStyleForm is the default value.
 */
namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum PriceStepType
    {
        SelectStyleForm = 0,
        BidOpeningListForm = 1,
        MulBidOpeningListEditForm = 2,
        MulBidOpeningListViewForm = 3,
        MasterDetailsViewForm = 4
    }
}
