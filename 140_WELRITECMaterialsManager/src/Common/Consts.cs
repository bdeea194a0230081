using System.IO;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MaterialsManager.Common
{
    /// <summary>
    /// All paths below are computed once, when the type is first used, so later changes to the work
    /// path or startup root are not seen. If any path lookup throws, every member of Consts then
    /// throws TypeInitializationException.
    /// </summary>
    public partial class Consts
    {
        #region 宿主

        /// <summary>
        /// 当前宿主应用程序(对象)。
        /// </summary>
        private static ISmartPluginContainer bi;
        /// <summary>
        /// 当前宿主应用程序(对象)。 注意：实际是宿主应用程序自动赋值，不需要手动修改。
        /// </summary>
        public static ISmartPluginContainer HostApp
        {
            // Null until the host assigns it at plugin load.
            set
            {
                bi = value;
            }
            get
            {
                return bi;
            }
        }
        #endregion 宿主

    }
}
