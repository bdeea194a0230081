/*
 * Hands out the bid result notice service by creating its implementation through reflection from
 * this assembly, so callers only ever depend on IBidResultService.
 */
using WELRITEC.BaseLibrary;
using System.Reflection;

namespace WELRITEC.BidResultService
{
    /// <summary>
    /// 中标结果通知书接口
    /// </summary>
    public class BidResultServiceFactory
    {
       

        /// <summary>
        /// 工厂方法，得到中标结果通知书
        /// 说明：
        ///     1、该方法IBidResultService实现的驱动（只需在本工程实现IBidResultService），不需要在外部引用
        /// </summary>
        /// <returns></returns>
        public static IBidResultService GetBidResultService()
        {
            // Returns null rather than throwing if no type has exactly this full name here, so
            // renaming or moving the class makes callers get null.
            return (IBidResultService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.BidResultService.BidResultService");
        }
    }
}
