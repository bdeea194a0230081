/*
 * Creates the service by reflection: it looks up InquireComparePriceService by full name in this
 * assembly and casts it to the interface.
 */
using System.Reflection;

namespace WELRITEC.InquireComparePriceService
{
    public class InquireComparePriceServiceFactory
    {
        public static IInquireComparePriceService GetInquireCompareService()
        {
            return (IInquireComparePriceService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.InquireComparePriceService.InquireComparePriceService");
        }
    }
}
