/*
 * Creates the bidding-info service by name through reflection on the executing assembly, returning
 * it as IBiddingInfoService.
 */
using System.Reflection;

namespace WELRITEC.BiddingInfoService
{
    public class BiddingInfoServiceFactory
    {
        public static IBiddingInfoService GetBiddingInfoService()
        {
            return (IBiddingInfoService)Assembly.GetExecutingAssembly().CreateInstance(
                "WELRITEC.BiddingInfoService.BiddingInfoService");
        }
    }
}
