/*
 * Hands out IBidService instances by creating BidService through reflection over the executing
 * assembly.
 */
using System.Reflection;

namespace WELRITEC.DeliveryBidService
{
    /// <summary>
    /// BidService工厂类
    /// </summary>
    public class BidServiceFactory
    {
        /// <summary>
        /// 获取真实的BidService类
        /// </summary>
        /// <returns></returns>
        public static IBidService GetBidService()
        {
            // Assembly.CreateInstance returns null when no type has this exact name, and the cast
            // then yields null.
            return (IBidService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.DeliveryBidService.BidService");
        }
    }
}
