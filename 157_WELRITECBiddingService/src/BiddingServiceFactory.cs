/*
 * Builds the bidding service by reflection from its full type name in the executing assembly,
 * returning null if no such type exists there.
 */
using System.Reflection;

namespace WELRITEC.BiddingService
{
    public class BiddingServiceFactory
    {
        
        public static IBiddingService GetBiddingService()
        {
            return (IBiddingService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BiddingService.BiddingService");
        }

    }


}
