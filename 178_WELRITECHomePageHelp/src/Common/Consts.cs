/*
 * Holds process-wide static settings for the help plugin: the host container, a busy flag, the
 * startup directory and the navigation file names, plus a language helper created on first use for
 * localized text. Both path helpers build locations under StartupPath, so it must be set before
 * either is called. GetHelpHtmlFilePath makes sure a per-section folder under HelpHtmlFiles exists
 * and appends a file name to it. GetHelpRootPath reads a single path value from
 * Config/HtmlFiles.config.
 */
using WELRITEC.AppFrame;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using System;
using System.IO;
using System.Xml;

namespace WELRITEC.HomePageHelp.Common
{
    /// <summary>
    /// 通用变量
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 初始化操作
        /// </summary>
        /// <returns></returns>
        public static Consts Instance
        {
            get
            {
                // The outer null check skips the lock once the instance exists. The inner check at
                // the next level stops a second construction when two threads both pass the outer
                // check before either assigns.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 父容器
        /// </summary>
        public static ISmartPluginContainer Host
        {
            set;
            get;
        }
        /// <summary>
        /// 权限
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                // This is fetched again on every access; nothing here caches it.
                return Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 后台是否在执行数据
        /// </summary>
        public static bool IsBusy
        {
            get;
            set;
        }

        /// <summary>
        /// 左侧导航条配置文件
        /// </summary>
        public static string MainNaviFile
        {
            get { return "MainFormNavi.xml"; }
        }

        /// <summary>
        /// 左侧导航条区域跟节点
        /// </summary>
        public static string MainNaviFileRootName
        {
            get { return "mainNaviList"; }
        }

        /// <summary>
        /// 启动目录
        /// </summary>
        public static string StartupPath
        {
            get;
            set;
        }

        #region Lang
        private static readonly object obj = new object();
        private static Consts instance = null;

        private static LangHelper langHelper;
        public static LangHelper GetLangHelperInstance()
        {
            // The helper is created on the first call, outside any lock, and reused on later
            // calls.
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.HomePageHelp");
            return langHelper;
        }

        /// <summary>
        /// 加载中
        /// </summary>
        public static string LoadingStr
        {
            get { return GetLangHelperInstance().GetValueByKey("FrmMain_Loading", "加载中..."); }
        }
        #endregion

        /// <summary>
        /// 得到帮助文档htm文件的保存目录
        /// </summary>
        /// <param name="fileCom">帮助文档所在的子目录名称</param>
        /// <param name="pluginPath">插件名称+.html字符串</param>
        /// <returns></returns>
        public string GetHelpHtmlFilePath(string fileCom, string pluginPath)
        {
            // For example, StartupPath "C:\App" and fileCom "Guide" give
            // "C:\App\HelpHtmlFiles\Guide\" on Windows. The trailing separator lets pluginPath be
            // appended directly.
            string path = StartupPath + Path.DirectorySeparatorChar + "HelpHtmlFiles" + Path.DirectorySeparatorChar + fileCom + Path.DirectorySeparatorChar;
            // Directory.CreateDirectory also creates any missing parent folders, such as
            // HelpHtmlFiles itself.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            path = path + pluginPath;
            return path;
        }

        /// <summary>
        /// 得到配置HtmlFiles.config中的帮助路径
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns>返回路径字符串</returns>
        public static string GetHelpRootPath(string strValue)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the config
            // file refers to.
            xmlDoc.XmlResolver = null;
            string url = StartupPath + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar + "HtmlFiles.config";
            // XmlDocument.Load throws if the config file is missing or is not well-formed XML.
            xmlDoc.Load(url);
            // strValue is joined directly onto the element name, so "1" selects the htmlFile1
            // element.
            XmlNode xmlNode = xmlDoc.SelectSingleNode("/configuration/helpHtmlFiles/htmlFile" + strValue);
            if (xmlNode != null)
            {
                // Surrounding whitespace in the element text is trimmed. A missing node yields an
                // empty string instead of null.
                string path = xmlNode.InnerText.Trim();
                return path;
            }
            else
                return "";
        }
    }
}
