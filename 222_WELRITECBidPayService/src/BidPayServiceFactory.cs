/*
 * Gives callers a new IBidPayService on each call, built by reflection from a type name, so they
 * depend only on the interface.
 */
namespace WELRITEC.BidPayService
{
    public  class BidPayServiceFactory
    {


        /// <summary>
        /// 获取一个投标费用相关功能实例
        /// </summary>
        /// <returns>实现了接口IBidPayService的对象实例</returns>
         public  static IBidPayService GetBidPayService()
        {
            // The type is looked up in this assembly by full name; if it is missing the result is
            // null, and if it does not implement IBidPayService the cast throws
            // InvalidCastException.
            return (IBidPayService)System.Reflection.Assembly.GetExecutingAssembly(). CreateInstance("WELRITEC.BidPayService.BidPayService");
        }
    }
}
