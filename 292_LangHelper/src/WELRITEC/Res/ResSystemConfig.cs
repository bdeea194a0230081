/*
 * Reads application settings from Setting.config, which sits in a Config folder under a root
 * directory derived from the executable. SystemConfigManager lazily creates one shared instance,
 * and its first call loads the file. Instance methods then query the loaded document with XPath,
 * reading either appSettings add entries by key or elements under configuration/services. Static
 * helpers resolve paths: the executable's name, without its extension, decides whether the startup
 * directory or a directory above it is the root. Loading also sets the static ApplicationName.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Comm.Library;

namespace WELRITEC.Res
{
    public class ResSystemConfig
    {

        #region 公共字段
        /// <summary>
        /// 资源根目录路径
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();
        public static readonly string ImageResourcePath = "";

        /// <summary>
        /// 资源配置管理器实例
        /// </summary>
        private static ResSystemConfig systemConfigInstance = null;

        /// <summary>
        /// 获取系统中应用程序的名称
        /// </summary>
        public static string ApplicationName;
        /// <summary>
        /// 获得资源配置管理器
        /// </summary>
        /// <returns></returns>
        public static ResSystemConfig SystemConfigManager()
        {
            // Only the first call creates and loads the instance, so Setting.config is read once
            // and later edits to it are not seen.
            if (systemConfigInstance == null)
            {
                systemConfigInstance = new ResSystemConfig();
                try
                {
                    // LoadConfigFile logs and absorbs its own exceptions, so on a missing or bad
                    // Setting.config every setting read afterwards returns its default.
                    systemConfigInstance.LoadConfigFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }
            return systemConfigInstance;
        }
        #endregion

        #region Res配置文件
        private XmlDocument xmlDocument = null;//资源配置文件
        private const string ConfigFileName = "Setting.config";//全局资源配置文件名


        #endregion 成员字段
        /// <summary>
        /// 当前资源的启动路径  
        /// </summary>
        private String CurrentStartupPath = Application.StartupPath;
        /// <summary>
        /// 服务节点名称
        /// </summary>
        private string serviceNodeName = "service";
        #region 构造
        /// <summary>
        /// 资源配置管理器构造函数
        /// </summary>
        private ResSystemConfig()
        {
            xmlDocument = new XmlDocument();
            XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDocument.AppendChild(xmldecl);
        }
        #endregion
        #region 内部方法
        /// <summary>
        /// 加载资源配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            try
            {
                xmlDocument.Load(GetConfigFile());
                // 初始化应用程序名称
                ApplicationName = GetAppSettingsAppName();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 初始化配置文件
        /// </summary>        
        public static string GetConfigFile()
        {

            // Example: with root "c:\app" this yields "c:\app\Config\Setting.config".
            return GetFullResConfigPath(ConfigFileName);
        }
        /// <summary>
        /// 获取当前应用程序的启动路径(这里取得是资源项目的启动目录)
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStarupPath()
        {
            //当前应用程序的启动路径
            string startupPath = Application.StartupPath.ToLower();
            return startupPath;
        }
        /// <summary>
        /// 获取完整的资源配置文件路径
        /// </summary>
        /// <param name="path">相对路径</param>
        /// <returns>资源配置文件路径</returns>
        public static string GetFullResConfigPath(string path)
        {
            return Path.Combine(GetApplicationResConfigPath(), path);
        }
        /// <summary>
        /// 获得应用程序资源配置 文件夹 路径
        /// </summary>
        /// <returns>路径</returns>
        public static string GetApplicationResConfigPath()
        {
            return GetApplicationStartupRootPath() + "\\Config";
        }
        /// <summary>
        /// 获得应用程序启动根目录
        /// </summary>
        /// <returns>启动根目录</returns>
        public static string GetApplicationStartupRootPath()
        {
            string canModuleName = GetAppName();
            // Case-sensitive comparison with the executable name minus extension; these three
            // programs take the startup directory itself as root.
            if (canModuleName == "WELRITEC.Main" || canModuleName == "WELRITEC.BiddingFileMakerV2" || canModuleName == "WELRITEC.BiddingFileMaker") //主程序读取的位置应该是在资源根目录
            {
                return StartupPath;
            }
            else
            {
                //如果是在Utils目录下，就到上级目录中读取配置文件
                string appPath = Path.GetDirectoryName(StartupPath);
                if (Path.GetFileName(appPath).ToLower() == "utils")
                {
                    appPath = Path.GetDirectoryName(appPath);
                    return appPath;
                }
            }
            // Any other layout uses the startup directory as root.
            return StartupPath;
        }
        #endregion
        #region 全局资源配置文件的部分
        /// <summary>
        /// 获取应用名称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsAppName()
        {
            // 应用程序使用品
            string value = GetAppSettingsKeyValue("AppName");
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Default name returned when AppName is absent or empty.
            return "投标管家";
        }
        /// <summary>
        /// 根据值获取配置节点的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetAppSettingsKeyValue(string key)
        {
            string result = "";
            // For key "Language" the query is /configuration/appSettings/add[@key='Language']; the
            // first match's value attribute is returned, or "" when no entry exists.
            XmlNode node = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (node != null)
            {
                result = node.Attributes["value"].Value;
            }
            return result;
        }
        /// <summary>
        /// 获得资源根目录( StartupPath+"\Res" )
        /// </summary>
        /// <returns></returns>
        public string GetApplicationStartupRootResPath()
        {
            // Example: root "c:\app" gives "c:\app\res".
            return Path.Combine(GetApplicationStartupRootPath(), "res");
        }
        /// <summary>
        /// 获取程序集的名称
        /// </summary>
        /// <returns></returns>
        public static string GetAppName()
        {
            // ExecutablePath is a full path, so "C:\x\Tool.exe" gives "Tool.exe", and removing
            // ".exe" leaves "Tool".
            string appName = Path.GetFileName(Application.ExecutablePath);
            if (Path.HasExtension(appName))
            {
                //去掉后缀
                appName = appName.Replace(Path.GetExtension(appName), "");
            }
            return appName;
        }
        /// <summary>
        /// 获取语言版本
        /// </summary>
        /// <returns></returns>
        public string GetLanguage()
        {
            // 应用程序使用品
            string value = GetAppSettingsKeyValue("Language");
            // LangHelper treats this "" fallback, like any value other than "en-US", as
            // translation off.
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            return "";
        }

        /// <summary>
        /// 获取应用程序类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsPlatformType()
        {
            // 应用程序使用品
            string value = GetAppSettingsKeyValue("PlatformType");

            // An absent or empty PlatformType falls back to "WELRITECService".
            return string.IsNullOrEmpty(value) ? "WELRITECService" : value;
        }

        public string GetAppIntroduceUrl()
        {

            // Reads /configuration/services/service/httpWebRequest/appIntroduceUrl; the result is
            // null when it is missing or empty.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/appIntroduceUrl");
        }

        /// <summary>
        /// 从Service节点中获取在XML中的位置
        /// </summary>
        /// <param name="service">节点配置名称相当于ID</param>
        /// <param name="xPath">当前节点XPath</param>
        /// <returns></returns>
        private string GetServiceNodeValue(string service, string xPath)
        {
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

            //找到配置的节点
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            //获取节点下的子节点
            XmlNode selNode = serviceNode == null ? null : serviceNode.SelectSingleNode(xPath);
            if (selNode != null)
            {
                string serverUrl = selNode.InnerText;
                if (!string.IsNullOrEmpty(serverUrl))
                {
                    //判断首位不为空并且是”/“去掉
                    if (serverUrl.StartsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        serverUrl = serverUrl.Remove(0, 1);
                    }
                    return serverUrl;
                }
            }
            // A missing node and empty text both reach here, are logged, and return null, so
            // callers must handle null.
            string error = string.Format("没有找到[{0}]的配置信息", xPath);
            LogHelper.WriteLog(error);
            return null;
        }
        #endregion
    }
}
