/*
 * Creates the service by looking up the implementation's full type name in the executing assembly
 * through reflection; Assembly.CreateInstance gives null if that name no longer matches a type.
 */
using System.Reflection;

namespace WELRITEC.BiddingService
{
    /// <summary>
    /// 标书下载操作功能类工厂类
    /// </summary>
    public class BiddingServiceFactory
    {
        /// <summary>
        /// 获取标书操作功能接口类
        /// </summary>
        /// <returns>标书操作功能接口</returns>
        public static IBiddingService GetBiddingService()
        {
            return (IBiddingService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BiddingService.BiddingService");
        }
    }
}
