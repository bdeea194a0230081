/*
 * Declares ProjectData in the test-data namespace with no members.
 */
namespace WELRITEC.SecondBidPrice.TestData
{
    class ProjectData
    {
    }
}
