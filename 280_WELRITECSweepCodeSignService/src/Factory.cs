/*
 * Hands callers a new SWeepCodeSignService typed as ISWeepCodeSignService, so calling code depends
 * only on the interface.
 */
using WELRITEC.SweepCodeSignService;
using WELRITEC.SweepCodeSignService.Model;

namespace WELRITEC.SweepCodeSignService
{
    /// <summary>
    /// 创建工厂
    /// </summary>
    public class Factory
    {
        /// <summary>
        ///  晒码签章服务接口
        /// </summary>
        /// <returns></returns>
        public static ISWeepCodeSignService SWeepCodeSignService()
        {
            return new SWeepCodeSignService();
        }
    }
}
