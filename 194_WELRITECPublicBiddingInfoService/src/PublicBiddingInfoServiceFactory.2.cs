/*
 * Builds the service by reflection, creating the named PublicBiddingInfoService type from this
 * assembly and casting it to the interface.
 */
using System.Reflection;

namespace WELRITEC.PublicBiddingInfoService
{
    public class PublicBiddingInfoServiceFactory
    {
        public static IPublicBiddingInfoService GetProjectService()
        {
            return (IPublicBiddingInfoService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.PublicBiddingInfoService.PublicBiddingInfoService");
        }
    }
}
