/*
 * Builds QRCodeService by reflection from its full type name. Renaming the class or its namespace
 * makes CreateInstance return null.
 */
using System.Reflection;

namespace WELRITEC.QRCodeService
{
    /// <summary>
    /// 二维码签章服务 工厂类
    /// </summary>
    public class QRCodeServiceFactory
    {
        public static IQRCodeService GetQRCodeService()
        {
            return (IQRCodeService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.QRCodeService.QRCodeService");
        }
    }
}
