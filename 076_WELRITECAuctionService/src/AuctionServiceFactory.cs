/*
 * Creates the internal AuctionService by its full type name, so callers see only IAuctionService.
 */
using System.Reflection;

namespace WELRITEC.AuctionService
{
    public class AuctionServiceFactory
    {
        public static IAuctionService GetAuctionService()
        {
            // CreateInstance returns null if this name stops matching a type.
            return (IAuctionService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.AuctionService.AuctionService");
        }
    }
}
