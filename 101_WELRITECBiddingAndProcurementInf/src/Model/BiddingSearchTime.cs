/*
 * Declares an internal class with no members.
 */
namespace WELRITEC.BiddingAndProcurementInfo.Model
{
    class BiddingSearchTime
    {
    }
}
