/*
 * Builds the signing service by reflection: the full type name is looked up in this assembly and
 * cast to the interface; if the name matched no type, CreateInstance returns null.
 */
using System.Reflection;

namespace WELRITEC.SweepCodeSignService
{
    public class SweepCodeSignServiceFactory
    {
        /// <summary>
        /// 获取晒码签章接口
        /// </summary>
        /// <returns></returns>
        public static ISWeepCodeSignService GetSweepCodeSignService()
        {
            return (ISWeepCodeSignService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeSignService.SWeepCodeSignService");
        }
    }
}
