/*
 * Holds shared settings for the help module: the startup path, plugin host, busy flag, navigation
 * file names, a lazily built language helper and a membership accessor. The path helpers build
 * locations under StartupPath, so StartupPath has to be set before GetHelpHtmlFilePath or
 * GetHelpRootPath is called.
 */
using System;
using System.Xml;
using System.IO;
using WELRITEC.Internationalized;
using WELRITEC.AppFrame;
using WELRITEC.Membership;

namespace WELRITEC.HomePageHelp.Common
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Created on the first call to GetLangHelperInstance and then reused; its creation takes
        /// no lock.
        /// </summary>
        private static LangHelper langHelper = null;
        #region singleton
        private static readonly object obj = new object();
        private static Consts instance = null;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test keeps two threads that both saw null from each creating one.
        /// </summary>
        public static Consts Instance
        {
            get
            {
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
        #endregion

        public static ISmartPluginContainer Host { get; set; }
        public static IMemberShip MeberShip
        {
            get
            {
                return Membership.Membership.GetIMemberShip();
            }
        }
        public static bool IsBusy { get; set; }

        public static string MainNaviFile { get { return "MainFormNavi.xml"; } }
        public static string MainNaviFileRootName { get { return "mainNaviList"; } }

        public static string StartupPath { get; set; }
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BiddingAndProcurementProject");
            return langHelper;
        }

        public static string LoadingStr
        {
            get
            {
                // Looks up the key through the shared LangHelper on every read, passing the
                // Chinese loading text as the second argument.
                return Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Loading", "加载中...");
            }
        }
        /// <summary>
        /// 获取帮助文件路径
        /// </summary>
        /// <param name="fileCom">帮助文件所属的父控件名称</param>
        /// <param name="pluginPath">帮助文档</param>
        /// <returns></returns>
        public string GetHelpHtmlFilePath(string fileCom, string pluginPath)
        {
            string fileDic = Consts.StartupPath + Path.DirectorySeparatorChar + @"HelpHtmlFiles" + Path.DirectorySeparatorChar + fileCom + Path.DirectorySeparatorChar;
            if (!Directory.Exists(fileDic)) Directory.CreateDirectory(fileDic);
            // pluginPath is appended with no separator; for example, StartupPath C:\App, fileCom
            // Home and pluginPath a.html give C:\App\HelpHtmlFiles\Home\a.html on Windows. Only
            // the folder is created, not the file.
            fileDic = fileDic + pluginPath;
            return fileDic;
        }
        public static string GetHelpRootPath(string strValue)
        {
            XmlDocument xml = new XmlDocument();
            string HtmlFilesFile = Consts.StartupPath + Path.DirectorySeparatorChar + @"Config" + Path.DirectorySeparatorChar + "HtmlFiles.config";
            xml.Load(HtmlFilesFile);
            // strValue is appended right after htmlFile, so it has to complete the XPath itself.
            // Load throws if the config file is missing.
            XmlNode xn = xml.SelectSingleNode("/configuration/helpHtmlFiles/htmlFile" + strValue);
            if (xn != null)
            {
                string filePath = xn.InnerText.Trim();
                return filePath;
            }
            return "";
        }
    }
}
