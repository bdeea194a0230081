using System.Diagnostics;
using System.Reflection;

namespace TalreRex
{
    /// <summary>
    /// 签章辅助控件的版本（关于对话框）
    /// </summary>
    internal static class UTCInfo
    {
        /// <summary>程序文件的文件版本</summary>
        internal static string GetFileVer()
        {
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        /// <summary>程序集版本</summary>
        internal static string GetAssemblyVer()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
