/*
 * Reads and writes the application's Setting.config under the Config folder of a root directory,
 * which it works out from the executable's name and location. Static helpers build paths without
 * needing an instance. Config values come through a lazily created singleton from
 * SystemConfigManager, which loads the XML once and keeps it in memory. Getters look up
 * appSettings, LanguageTypes and services nodes in that document and fall back to defaults when a
 * key is missing. SetLanguageSelectType edits the document in memory and then saves it back to
 * disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Log;
using System.Xml;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using System.Resources;

namespace WELRITEC.Res
{
    /// <summary>
    /// Static fields are initialized in textual order the first time the type is touched, and this
    /// includes QuaSaveFolder and BidQuaDirectoryPath, which are read from SettingConfig; an
    /// exception in any initializer makes every later use of the type throw
    /// TypeInitializationException.
    /// </summary>
    public class ResSystemConfig
    {

        /// <summary>
        /// 应用程序名称
        /// </summary>
        public static string ApplicationName;
        /// <summary>
        /// Computed once at type initialization and lowercased, so every root and resource path
        /// built from it is lowercase as well.
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();

        /// <summary>
        /// 设置config配置文件名称。
        /// </summary>
        private const string ConfigFileName = "Setting.config";
        /// <summary>
        /// SystemConfigManager sets this on its first call and never replaces it afterwards.
        /// </summary>
        private static ResSystemConfig systemConfigInstance = null;

        public static string GetConfigFile()
        {
            return GetFullResConfigPath(ConfigFileName);
        }

        public static string GetApplicationStarupPath()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath.ToLower();
            return startupPath;
        }

        public static string GetFullResConfigPath(string path)
        {
            return Path.Combine(GetApplicationResConfigPath(), path);
        }

        public static string GetApplicationResConfigPath()
        {
            // Built by plain string concatenation: root c:\app gives c:\app\Config, and
            // GetConfigFile then yields c:\app\Config\Setting.config.
            return GetApplicationStartupRootPath() + "\\Config";
        }

        public static string  GetApplicationStartupRootPath()
        {

            string name =  GetAppName();
            // This is an exact, case-sensitive comparison with the name GetAppName returns; when
            // it matches, the startup folder is the root.
            if (name=="WELRITEC.MainV3")
            {

                return StartupPath;

            }

            string parent = System.IO.Path.GetDirectoryName(StartupPath);
           
                //判断是否为Utils目录如果是则取Utils的上一个目录为应用启动目录
            if (Path.GetFileName(parent).ToLower() == "utils")
            {
                parent = System.IO.Path.GetDirectoryName(parent);
                return parent;
            }
            return StartupPath;
        }

        #region 公共方法
        /// <summary>
        /// 取配置文件中的应用程序名称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsAppName()
        {
            // Falls back to the built-in name both when the key is absent and when its value is
            // empty.
            string strAppSettingKeyValue = GetAppSettingsKeyValue("AppName");
            if(string.IsNullOrEmpty(strAppSettingKeyValue))
            {
                return "投标管家";
            }
            return strAppSettingKeyValue;
        }
        /// <summary>
        /// 取配置文件appSettings中指定key的值。
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>配置文件appSettings中指定key的值。</returns>
        public string GetAppSettingsKeyValue(string key)
        {
            string value = "";
            // Scans every appSettings add element and takes the first whose key matches exactly,
            // case included; an absent key yields an empty string, not null.
            XmlNodeList nodes = xmlDocument.SelectNodes("/configuration/appSettings/add");
            foreach (XmlNode node in nodes)
            {
                XmlAttribute keyAttribute = node.Attributes["key"];
                if (keyAttribute != null && keyAttribute.Value == key)
                {
                    // A matching element that has no value attribute makes this line throw
                    // NullReferenceException.
                    value = node.Attributes["value"].Value;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// 获取应用程序的Res路径
        /// </summary>
        /// <returns></returns>
        public string GetApplicationStartupRootResPath()
        {
            // Example: root c:\app gives c:\app\res, and ImageRes appends the platform folder and
            // the file name to this.
            return System.IO.Path.Combine(GetApplicationStartupRootPath(), "res");
        }

        /// <summary>
        /// 返回语言路径
        /// </summary>
        /// <returns></returns>
        public string GetLanguageResourcesPath()
        {
            return Path.Combine(GetApplicationStartupRootPath(), @"res\LanguageResources"); 
        }

        /// <summary>
        /// 取默认语言配置
        /// </summary>
        /// <returns></returns>
        public string GetLanguageCurrentType()
        {
            string currentLanguage = "";

            // The first LanguageType whose isSelected is exactly "true" supplies the code; an
            // empty result means no entry is selected.
            XmlNodeList list= xmlDocument.SelectNodes("/configuration/LanguageTypes/LanguageType");
            foreach(XmlNode node in list)
            {

                if(!string.IsNullOrEmpty(node.Attributes["isSelected"].Value))
                {
                    string selectType = node.Attributes["isSelected"].Value;

                    if(selectType =="true")
                    {
                        currentLanguage = node.Attributes["LanguageCode"].Value;
                        break;
                    }
                }
            }
            return currentLanguage;
        }

        /// <summary>
        /// 取支持的语言列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetLanguageSupportType()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();

            XmlNodeList list = xmlDocument.SelectNodes("/configuration/LanguageTypes/LanguageType");
            foreach (XmlNode node in list)
            {
                // Maps LanguageCode to LanguageName; a repeated code makes Dictionary.Add throw
                // ArgumentException, which this method does not catch.
                dict.Add(node.Attributes["LanguageCode"].Value, node.Attributes["LanguageName"].Value);
            }
            return dict;
        }

        /// <summary>
        /// 设置默认语言
        /// </summary>
        /// <param name="languageCode">语言 CODE</param>
        /// <returns></returns>
        public bool SetLanguageSelectType(string languageCode)
        {
            try
            { 
                XmlNodeList list = xmlDocument.SelectNodes("/configuration/LanguageTypes/LanguageType");
                // Marks only an exact match as selected and every other LanguageType as
                // unselected, so an unknown code leaves none selected.
                foreach (XmlNode node in list)
                {
                    string code = node.Attributes["LanguageCode"].Value; 
                    if (languageCode == code)
                    {
                        node.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        node.Attributes["isSelected"].Value = "false"; 
                    }
                }

                // The edits stay in the in-memory document even if saving fails, so later reads in
                // this process see the new selection either way.
                if (SaveConfigFile())
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                // Exceptions raised by missing attributes arrive here after any earlier nodes have
                // already been changed in memory.
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }

        }

        /// <summary>
        /// 保存config配置文件。
        /// </summary>
        /// <returns>
        /// true：保存config配置文件成功
        /// false：保存config配置文件失败
        /// </returns>
        public bool SaveConfigFile()
        {
            try
            {
                // Writes the whole in-memory document over Setting.config under the computed root,
                // without reloading from disk first.
                xmlDocument.Save(GetConfigFile());
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(@"保存配置文件失败。", ex);
                return false;
            }
        }
        #endregion

        #region 获取应用名        
        /// <summary>
        /// 取应用程序名称。
        /// </summary>
        /// <returns>应用程序名称。</returns>
        public static string GetAppName()
        {
            // Takes the file name of the running executable, so renaming the exe changes which
            // root-folder rule applies.
            string appPath = System.IO.Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
            if (System.IO.Path.HasExtension(appPath))
            {
                // Example: "WELRITEC.MainV3.exe" becomes "WELRITEC.MainV3", the name checked in
                // GetApplicationStartupRootPath.
                appPath = appPath.Replace(System.IO.Path.GetExtension(appPath), "");
            }
            return appPath;
        } 
        #endregion

        #region 构造
        private XmlDocument xmlDocument = null;
        /// <summary>
        /// Unlike StartupPath, this keeps the original letter case.
        /// </summary>
        private string CurrentStartupPath = System.Windows.Forms.Application.StartupPath;
        private ResSystemConfig()
        {
            xmlDocument = new XmlDocument();
            // With no resolver set, loading does not fetch external resources, such as DTDs, that
            // the file refers to.
            xmlDocument.XmlResolver = null;
            XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDocument.AppendChild(xmldecl); 
        }

        /// <summary>
        /// 加载config配置文件。
        /// </summary>
        private void LoadConfigFile()
        {
            // ApplicationName is assigned only after Load succeeds, so a failed load leaves it
            // unset.
            xmlDocument.Load(GetConfigFile());
            //应用程序名称
            ApplicationName = GetAppSettingsAppName();
        }
        #endregion
        #region 单例
        /// <summary>
        /// 返回一个ResSystemConfig对象(单件模式)
        /// </summary>
        /// <returns></returns>
        public static ResSystemConfig SystemConfigManager()
        {
            // The config is loaded only once: if loading throws, the error is just logged, the
            // instance is still cached and returned, and later calls never retry the load.
            if (systemConfigInstance == null)
            {
                systemConfigInstance = new ResSystemConfig();
                try
                {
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

        /// <summary>
        /// 是否支持中英文校验
        /// </summary>
        /// <returns></returns>
        public bool GetIsSupportLanguage()
        {
            string v = GetAppSettingsKeyValue("IsSupportLanguage");
            if (!String.IsNullOrEmpty(v))
            {
                // The check ignores case, so True or TRUE also count; any other value, and an
                // empty or missing one, gives false.
                if (v.ToLower() == "true")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取语言版本
        /// </summary>
        /// <returns></returns>
        public string GetLanguage()
        {
            // GetAppSettingsKeyValue already returns an empty string for a missing key, so this
            // method returns either the value or an empty string.
            string value = GetAppSettingsKeyValue("Language");
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            return "";
        }

        /// <summary>
        /// 获取平台类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsPlatformType()
        {
          string  strAppSettingKeyValue = GetAppSettingsKeyValue("PlatformType");
            // Example: with no PlatformType key, or with an empty value, this gives
            // WELRITECService, which is the folder ImageRes then reads images from.
            return string.IsNullOrEmpty(strAppSettingKeyValue)?"WELRITECService": strAppSettingKeyValue;
        }

        /// <summary>
        /// 服务节点名称
        /// </summary>
        private string serviceNodeName = "service";

        public string GetAppIntroduceUrl()
        {

            // Looks up /configuration/services/service/httpWebRequest/appIntroduceUrl.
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
            // Debug.Assert runs only in debug builds; in release builds, empty arguments go
            // straight into the XPath query.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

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
                        // Only one leading slash is dropped: "/intro.html" becomes "intro.html",
                        // while "//intro.html" keeps one slash.
                        serverUrl = serverUrl.Remove(0, 1);
                    }
                    return serverUrl;
                }
            }
            string error = string.Format("没有找到[{0}]的配置信息", xPath);
            LogHelper.WriteLog(error);
            // Null, not an empty string, signals a missing node or empty text, after the miss has
            // been logged.
            return null;
        }

        /// <summary>
        /// 图片资源所在路径目录名
        /// </summary>
        static public readonly string ImageResourcePath = "";

        /// <summary>
        /// 用于保存资质文件的上级主文件夹的名称
        /// </summary>
        static public string QuaSaveFolder = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
        /// <summary>
        /// 用于保存资质文件的所在文件夹目录名
        /// </summary>
        static public string BidQuaDirectoryPath = System.IO.Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), QuaSaveFolder);
    }
}
