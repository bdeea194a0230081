/*
 * Builds file paths and key names once, as static readonly strings, when the class is first used:
 * the address list XML under the configured work path, the application config file, and a version
 * file beside the startup path.
 */
using System.IO;

namespace WELRITEC.BaseLibrary
{
    public class ProxyConst
    {
        public static readonly string ADDRESS_LIST_FILE_PATH = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "addressList.xml"); //XML文件路径
        public static readonly string CONFIG_FILE_PATH = Application.GetConfigFile();
        public static readonly string UPDATE_FILE_PATH = Path.Combine(Application.GetApplicationStarupPath(), "version.client");
        /// <summary>
        /// Key names that proxy settings are stored and read under.
        /// </summary>
        public static readonly string KEY_PROXYTYPE = "type";
        public static readonly string KEY_HOST = "host";
        public static readonly string KEY_PORT = "port";
        public static readonly string KEY_USERNAME = "userName";
        public static readonly string KEY_PASSWORD = "password";
    }
}
