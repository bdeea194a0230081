/*
 * Creates ServerCertService by its full type name through reflection on the executing assembly and
 * returns it as IServerCertService.
 */
using System.Reflection;

namespace WELRITEC.ServerCertService
{
    public class ServiceCertFactory
    {
        public static IServerCertService GetServerCertService()
        {
            // 取得当前dll对象的程序集
            Assembly assembly = Assembly.GetExecutingAssembly();
            return (IServerCertService)assembly.CreateInstance("WELRITEC.ServerCertService.ServerCertService");
        }
    }
}
