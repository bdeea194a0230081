/*
 * Hands out the multi-round bid price service through its interface, creating a new
 * SecondBidPriceService object on each call.
 */
using WELRITEC.SecondBidPriceService.Model;

namespace WELRITEC.SecondBidPriceService
{
    /// <summary>
    /// 实例工厂
    /// </summary>
    public class Factory
    {
        /// <summary>
        /// 创建业务接口
        /// </summary>
        /// <returns></returns>
        public static ISecondBidPriceService GetSecondBidPrice()
        {
            return new SecondBidPriceService();
        }
    }
}
