/*
 * Holds the project-manager plugin's shared settings and lookups: static slots for the host,
 * membership and startup path, fixed navigation file and plugin names, a language helper built on
 * first request, and a reader for the plugin's config file. In this class the static getConfigFile
 * reader is assigned only by NewConfigFileClass, which the private constructor calls.
 * Consts.Instance must therefore be reached at least once before getConfigFile is used.
 * HasClickClarifyFunction and HasDarkLimitFuction read app settings through that reader. Each of
 * them logs a failure and falls back to a default value.
 */
using System;
using System.IO;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.CommonMessage;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.UserService;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.ProjectService.Model;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.Internationalized;

namespace WELRITEC.ProjectManager.Common
{
    /// <summary>
    /// Singleton holder. The instance part only owns the config-file setup and the two settings
    /// checks, and everything else is static.
    /// </summary>
    class Consts
    {

        /// <summary>
        /// 标段消息
        /// </summary>
        public static BroadcastMsg _msg = null;

        public static GetConfigFile getConfigFile = null;
        private GetConfigFile getTopUpConfigFile = null;

        public static ISmartPluginContainer Host { get; set; }
        /// <summary>
        /// Calls Membership.GetIMemberShip on every access rather than caching the result.
        /// </summary>
        public static IMemberShip MeberShip { get { return Membership.Membership.GetIMemberShip(); } }
        public static string StartupPath { get; set; }

        #region 国际化
        private static LangHelper langHelper;
        /// <summary>
        /// Creates the helper on the first call and returns that same object on later calls.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.ProjectManager");
            return langHelper;
        }
        /// <summary>
        /// Asks SettingConfig for the language on every read, so a changed setting is seen on the
        /// next access.
        /// </summary>
        public static string language { get { return SettingConfig.SystemConfigManager().GetLanguage();}}
        #endregion

        /// <summary>
        /// 招标方式导航配置
        /// </summary>
        public static string TenderMethodsRootName { get { return "projectDetailInfoNaviList"; } }
        /// <summary>
        /// 导航文件名
        /// </summary>
        public static string TenderMethodsConfigFile { get { return "tenderMethods.xml"; } }
        
        /// <summary>
        /// 开标导航配置文件名
        /// </summary>
        public static string OpenTenderConfigFile { get { return "openTender.xml"; } }

        /// <summary>
        /// 投标导航插件名称
        /// </summary>
        public static string BidReponseStr { get { return "BidReponse"; } }

        /// <summary>
        /// 项目类型导航名称
        /// </summary>
        public static string TenderTypeConfigFile { get { return "tenderType.xml"; } }

        /// <summary>
        /// 开标右键菜单插件名称
        /// </summary>
        public static string OpeningPluginStr { get { return "RemoteOpening"; } }

        /// <summary>
        /// 投标右键菜单插件名称
        /// </summary>
        public static string BidResponsePluginStr { get { return "BidReponseV2"; } }

        /// <summary>
        /// Keeps the raw value from the last HasClickClarifyFunction call. It is only set after
        /// that method has run.
        /// </summary>
        public string needClickClarify;

        #region 单实例
        private static readonly object _obj = new object();
        private static Consts instance = null;
        public static Consts Instance
        {
            get
            {
                // The null check is repeated inside the lock, so two racing callers still build
                // only one Consts and load the config file only once.
                if (instance == null)
                {
                    lock (_obj)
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

        private Consts() 
        {
            // Assigns the static reader, so creating the singleton is what makes getConfigFile
            // usable.
            NewConfigFileClass();
        }
        #endregion

        public void NewConfigFileClass()
        {
            // Resolves Config\projectManager.config next to the folder that holds this assembly,
            // not the process working directory.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\projectManager.config"));
        }

        /// <summary>
        /// 引用的插件是否支持澄清功能
        /// </summary>
        /// <returns></returns>
        public bool HasClickClarifyFunction()
        {
            try
            {
                needClickClarify = getConfigFile.GetAppSettingsKeyValue("needClickClarify");
                // A missing or empty setting means no clarify support.
                if (string.IsNullOrEmpty(needClickClarify))
                {
                    return false;
                }
                else if (needClickClarify == "00")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any read failure, including a reader that has not been set yet, is logged and
                // treated as no support.
                Comm.Library.Log.LogHelper.WriteLog("读取配置发生错误",ex);
                return false;
            }
        }

        public string HasDarkLimitFuction()
        {
            try
            {
                // Returns the raw setting text unchanged. The caller interprets it.
                return getConfigFile.GetAppSettingsKeyValue("hasDarkLimitFuction");
                
            }
            catch (System.Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("读取配置发生错误",ex);
                // On failure it returns an empty string, so callers cannot tell a read error from
                // an empty setting.
                return "";
            }
        }
    }

    /// <summary>
    /// 导航类型
    /// </summary>
    public enum EnumNaviType
    {
        /// <summary>
        /// 没有
        /// </summary>
        None,
        /// <summary>
        /// 资格预审
        /// </summary>
        Qualification,
        /// <summary>
        /// 招标
        /// </summary>
        Tender
    }
}
