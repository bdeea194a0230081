/*
 * Creates the login implementation by reflection from a fixed full type name in the executing
 * assembly and returns it as ILogin.
 */
using System.Reflection;
using WELRITEC.Membership.Interface;

namespace WELRITEC.Membership.Controller
{
    public class LoginFactory
    {
        /// <summary>
        /// 获取登录接口
        /// </summary>
        /// <returns></returns>
        public static ILogin GetLogin()
        {
            string uuid = "WELRITEC.Membership.Controls.CtrLogin_V3";

            // Assembly.CreateInstance returns null when the type is not found, so the caller then
            // gets null.
            return (ILogin)(Assembly.GetExecutingAssembly().CreateInstance(uuid));
        }
    }
}
