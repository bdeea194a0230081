/*
 * Builds the signing-service client by reflection from its full type name in this assembly.
 * CreateInstance returns null if that name stops matching.
 */
using System.Reflection;


namespace WELRITEC.SweepCodeSignService.Package
{
    /// <summary>
    /// 扫码工厂
    /// </summary>
    public class SweepCodeSignServiceFactory
    {
        public static ISweepCodeSignService GetSweepCodeSignService()
        {
            return (ISweepCodeSignService)Assembly.GetExecutingAssembly()
                .CreateInstance("WELRITEC.SweepCodeSignService.Package.SweepCodeSignService");
        }
    }
}
