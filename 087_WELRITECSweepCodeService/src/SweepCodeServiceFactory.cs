/*
 * Builds the service by reflection from its full type name in this assembly, so renaming the class
 * yields null.
 */
using System.Reflection;

namespace WELRITEC.SweepCodeService
{
    /// <summary>
    /// 操作工厂类
    /// </summary>
    public class SweepCodeServiceFactory
    {
        public static ISweepCodeService GetSweepCodeService() {
            return (ISweepCodeService)(Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeService.SweepCodeService"));
        }
    }
}
