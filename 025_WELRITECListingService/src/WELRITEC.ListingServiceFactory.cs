/*
 * Creates the internal ListingService by its full type name through reflection and returns it as
 * IListingService.
 */
using System.Reflection;

namespace WELRITEC.ListingService
{
    public class ListingServiceFactory
    {
        public static IListingService GetListingService()
        {
            return (IListingService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ListingService.ListingService");
        }
    }
}
