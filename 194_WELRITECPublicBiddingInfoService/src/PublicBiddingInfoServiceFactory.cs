/*
 * Builds the service by reflection from a class name in the executing assembly; CreateInstance
 * returns null if that type is absent.
 */
using System.Reflection;
namespace WELRITEC.PublicBiddingInfoService {
    public class PublicBiddingInfoServiceFactory {
        public static IPublicBiddingInfoService GetProjectService() {
            return (IPublicBiddingInfoService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.PublicBiddingInfoService.PublicBiddingInfoService");
        }
    }
}
