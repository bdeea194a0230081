namespace WELRITEC.BidPriceLibrary.Enums
{
}
