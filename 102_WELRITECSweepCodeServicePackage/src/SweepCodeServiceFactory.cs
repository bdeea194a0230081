/*
 * Creates SweepCodeService by its full type name from the executing assembly; if that name no
 * longer resolves, CreateInstance returns null and so does this method.
 */
using System.Reflection;

namespace WELRITEC.SweepCodeService.Package
{
    //创建工厂类
    /// <summary>
    /// 扫码服务工厂
    /// </summary>
    public class SweepCodeServiceFactory
    {
        //创建工厂类方法
        public static ISweepCodeService GetSweepCodeService()
        {
            object s = Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeService.Package.SweepCodeService");

            return (ISweepCodeService)s;
        }
    }
}
