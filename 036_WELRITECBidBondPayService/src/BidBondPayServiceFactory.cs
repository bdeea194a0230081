/*
 * Creates the bid-bond service by reflection from its full type name; the result is null if that
 * type is missing.
 */
using System.Reflection;

namespace WELRITEC.BidBondPayService
{
    public class BidBondPayServiceFactory
    {
		public static IBidBondPayService GetBidBondPayService()
		{

            Assembly item = Assembly.GetExecutingAssembly();
            return (IBidBondPayService)item.CreateInstance("WELRITEC.BidBondPayService.BidBondPayService");
		}
    }
}
