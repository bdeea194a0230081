using System.Windows.Forms;

namespace WELRITEC.HomePage.Interface
{
    /// <summary>
    /// A trading platform the home page can log in to and read data from.
    /// </summary>
    public interface IPlatform
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T GetData<T>();


        /// <summary>
        /// 登录平台
        /// </summary>
        /// <returns></returns>
        bool RequestPlatform();
    }
}
