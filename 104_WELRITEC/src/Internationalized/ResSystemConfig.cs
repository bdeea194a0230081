/*
 * Process-wide holder of the XML settings file Config\Setting.config, created on first use by
 * SystemConfigManager and shared by LangHelper. The first call builds the instance, loads the file
 * and stores the AppName entry in the static ApplicationName; later calls reuse the instance
 * without reloading. Paths come from the executable's name and startup folder, appSettings entries
 * are read by key, and the LanguageTypes list supplies the available languages and the selected
 * one. SetLanguageSelectType edits the loaded document and writes it back to the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Comm.Library.Log;

namespace WELRITEC.Internationalized
{
    public class ResSystemConfig
    {
        /// <summary>
        /// Stays null until a load succeeds, because it is assigned only after the document has
        /// loaded.
        /// </summary>
        public static string ApplicationName;

        private const string ConfigFileName = "Setting.config";

        public static ResSystemConfig SystemConfigManager()
        {
            // A load failure is only logged. The half-built instance is still cached and never
            // reloaded, so every later lookup runs against a document that holds only the XML
            // declaration and returns empty results.
            if (systemConfigInstance == null)
            {
                systemConfigInstance = new ResSystemConfig();
                try
                {
                    systemConfigInstance.LoadConfigFile();
                }
                catch (System.Exception e)
                {
                    LogHelper.WriteLog("异常", e);

                }
            }
            return systemConfigInstance;
        }

        private static ResSystemConfig systemConfigInstance = null;

        /// <summary>
        /// XML配置文件
        /// </summary>
        private XmlDocument xmlDocument = null;

        /// <summary>
        /// Application当前的路径
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();

        /// <summary>
        /// Application当前的路径
        /// </summary>
        private string CurrentStartupPath = System.Windows.Forms.Application.StartupPath;


        /// <summary>
        /// 资源文件（录制业务）存储的目录
        /// </summary>
        public static readonly string ImageResourcePath = "";

        /// <summary>
        /// 构造器函数
        /// </summary>
        private ResSystemConfig()
        {
            //1.创建XmlDocument对象，用来加载XML
            xmlDocument = new XmlDocument();

            //2.创建一个XmlDeclaration对象
            XmlDeclaration XmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");


            //3.把XmlDeclaration对象添加到XmlDocument对象中，成为它的子节点
            xmlDocument.AppendChild(XmlDeclaration);
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            //1.加载配置文档           
            xmlDocument.Load(GetConfigFile());

            //3\取应用程序的名称
            ApplicationName = GetAppSettingsAppName();
        }
        #region 基本信息功能
        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFile()
        {
            // Example: root c:\app gives c:\app\Config\Setting.config.
            return GetFullResConfigPath(ConfigFileName);
        }

        //获取应用程序启动路径
        public static String GetApplicationStarupPath()
        {
            // The result is lower-cased, and the static StartupPath field stores it once when the
            // type is initialized.
            string dir = System.Windows.Forms.Application.StartupPath.ToLower();
            return dir;
        }



        /// <summary>
        /// 获取完整Config配置文件路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFullResConfigPath(string path)
        {
            return Path.Combine(GetApplicationResConfigPath(), path);
        }

        /// <summary>
        /// 返回应用程序配置目录
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResConfigPath()
        {
            // Joins with a literal backslash instead of Path.Combine, so a Windows-style path is
            // assumed.
            return (GetApplicationStartupRootPath() + @"\Config");
        }
        /// <summary>
        /// 获取应用程序的启动目录
        /// </summary>
        /// <returns></returns>
        public static String GetApplicationStartupRootPath()
        {
            //获取当前应用程序类型
            string strAppName = GetAppName();
            //获取投标文件制作全局配置信息
            if (strAppName == "WELRITEC.Main" || strAppName == "WELRITEC.BiddingFileMakerV2" || strAppName == "WELRITEC.BiddingFileMaker")
            {
                // The three listed executables use their own startup folder as the root.
                return ResSystemConfig.StartupPath;
            }
            else//文件制作栏目
            {
                string strRootPath = Path.GetDirectoryName(ResSystemConfig.StartupPath);
                if (Path.GetFileName(strRootPath).ToLower() == "utils")
                {
                    strRootPath = Path.GetDirectoryName(strRootPath);
                    return strRootPath;
                }//2.0文件制作
                else
                {
                    return ResSystemConfig.StartupPath;
                }
            }
        }
        /// <summary>
        /// 获取系统设置中-AppName的值
        /// </summary>
        public String GetAppSettingsAppName()
        {
            String val = this.GetAppSettingsKeyValue("AppName");
            if (!String.IsNullOrEmpty(val))
            {
                return val;
            }
            // Falls back to a fixed Chinese name when AppName is missing or empty.
            return "投标管家";
        }

        /// <summary>
        /// 获取appSettings中的项Key对应的Value值，如果项Key不存在，则返回空字符串
        /// </summary>
        /// <param name="key">项Key</param>
        /// <returns>值</returns>
        public String GetAppSettingsKeyValue(string key)
        {
            string strTitle = "";
            // 选择匹配空间名称的项
            XmlNode node = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']"); ;
            if (node != null)
            {
                strTitle = node.Attributes["value"].Value;
            }
            return strTitle;
        }

        //获取资源的根路径
        public string GetApplicationStartupRootResPath()
        {
            return Path.Combine(GetApplicationStartupRootPath(), "res");
        }

        //获取语言资源路径
        public string GetLanguageResourcesPath()
        {
            // Both resource paths sit under the same root as the Config folder, for example
            // c:\app\res\LanguageResources.
            return Path.Combine(GetApplicationStartupRootPath(), @"res\LanguageResources");
        }

        //获取启动应用程序名称
        public static string GetAppName()
        {
            // Takes the executable's file name and strips its extension, so a file named X.exe
            // gives X. This name decides which root-folder rule applies above.
            string appName = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
            if (Path.HasExtension(appName))
            {
                appName = appName.Replace(Path.GetExtension(appName), "");
            }
            return appName;
        }
        #endregion

        #region  国际化功能
        public String GetLanguage()
        {
            // 选择匹配空间名称的项
            String vv = this.GetAppSettingsKeyValue("Language");
            if (!String.IsNullOrEmpty(vv))
            {
                return vv;
            }
            return "";
        }

        //是否支持国际化
        public bool GetIsSupportLanguage()
        {
            String vv = this.GetAppSettingsKeyValue("IsSupportLanguage");
            if (!String.IsNullOrEmpty(vv))
            {
                // The comparison ignores case, so True and TRUE also turn support on; any other
                // text, or no entry at all, means false.
                if (vv.ToLower() == "true")
                    return true;
            }
            return false;
        }

        //获取当前选择的语言类型
        public String GetLanguageCurrentType()
        {
            string strCurrentCode = "";
            XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/configuration/LanguageTypes/LanguageType");



            // Returns the LanguageCode of the first entry whose isSelected is exactly the
            // lower-case text true, or an empty string if there is none. Every entry must have an
            // isSelected attribute, because a missing one throws.
            foreach (XmlNode node in xmlNodeList)
            {
                if (!String.IsNullOrEmpty(node.Attributes["isSelected"].Value))
                {
                    string strIsDefault = node.Attributes["isSelected"].Value;

                    if (strIsDefault == "true")
                    {
                        strCurrentCode = node.Attributes["LanguageCode"].Value;
                        break;
                    }
                }
            }
            return strCurrentCode;
        }

        //取得语言支持类型列表,获取当前支持的语言类型
        public Dictionary<string, string> GetLanguageSupportType()
        {
            Dictionary<string, string> lanDic = new Dictionary<string, string>();
            XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/configuration/LanguageTypes/LanguageType");

            foreach (XmlNode node in xmlNodeList)
            {
                // Dictionary.Add throws on a repeated LanguageCode, and each entry needs both
                // attributes.
                lanDic.Add(node.Attributes["LanguageCode"].Value, node.Attributes["LanguageName"].Value);
            }
            return lanDic;
        }

        //修改语言类型的isSelected的值
        public bool SetLanguageSelectType(String languageCode)
        {
            try
            {
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/configuration/LanguageTypes/LanguageType");

                foreach (XmlNode node in xmlNodeList)
                {
                    string nodeLanguageCode = node.Attributes["LanguageCode"].Value;
                    // Only the matching entries are marked true and all others false, so an
                    // unknown code leaves no language selected.
                    if (languageCode == nodeLanguageCode)
                    {
                        node.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        node.Attributes["isSelected"].Value = "false";
                    }
                }

                //在这里进行保存Config文件
                if (this.SaveServiceConfigFile())
                    return true;
                // The in-memory change stays even when saving fails, so later reads in this
                // process see the new selection either way.
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
        }

        //保存文件
        public bool SaveServiceConfigFile()
        {
            try
            {
                // Writes the whole loaded document back over the file it was loaded from.
                xmlDocument.Save(GetConfigFile());
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
        }

        #endregion

        #region 获取平台类型
        //返回当前的平台的类型。WELRITECService,WELRITECTest
        public String GetAppSettingsPlatformType()
        {
            String sss = this.GetAppSettingsKeyValue("PlatformType");
            // Defaults to "WELRITECService" when PlatformType is missing or empty.
            return String.IsNullOrEmpty(sss) ? "WELRITECService" : sss;
        }
        #endregion
    }
}
