/*
 * Serves the home page's start-up checks through a lazily built singleton: whether a user is
 * logged in, whether value-added services should show, and the subscription window supplied by a
 * plugin. Building the instance also creates a configuration-file reader for
 * Config\Subscribe.config, located beside this assembly. That reader is held in a private field.
 */
using WELRITEC.BaseLibrary.Common;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase;
using WELRITEC.GlobalTimer;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.Controller;
using WELRITEC.Internationalized;
using WELRITEC.ProjectService;
using WELRITEC.Res.xmlRes;
using WELRITEC.ServiceProxy;
using WELRITEC.UserService;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using ObjectListViewEx;
using Comm.Library.Security;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.GetProjectConfigFile;

namespace WELRITEC.HomePage.Controller
{
    /// <summary>
    /// 首页初始化控制器
    /// </summary>
    internal class InitController
    {
        /// <summary>
        /// Set by NewConfigFileClass. Calling that method again replaces the reader.
        /// </summary>
        private GetConfigFile getConfigFile;

        private static readonly object _obj = new object();

        private static InitController instance = null;
        public static InitController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The null check is repeated inside the lock, so only one instance is built.
                        if (instance == null)
                        {
                            instance = new InitController();
                        }
                    }
                }
                return instance;
            }
        }

        private InitController()
        {
            NewConfigFileClass();
        }
        /// <summary>
        /// 未登陆点击一系查看推广信息则直接先登录
        /// </summary>
        /// <returns></returns>
        public bool IsLogin()
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取一键订阅窗口控件
        /// </summary>
        /// <returns></returns>
        internal Form ShowSubscribeForm()
        {
            // Asks the plugin container for the entry registered as "Subscribe". When it returns
            // null, this method returns null and callers must handle a missing form.
            IPluginMain iPluginMain = PluginsContainer.ResolvePlugin<IPluginMain>("Subscribe");
            if (iPluginMain != null)
            {
                return iPluginMain.MainForm;
            }
            return null;
        }

        
        internal bool GetIsShowValueAddedServices()
        {
            string value = SettingConfig.SystemConfigManager().GetIsShowValueAddedServices();
            // Only the text "true", in any letter case, enables the services. Null, empty or any
            // other text gives false.
            if (value != null && value.ToLower() == "true")
            {
                return true;
            }
            return false;
        }
        
        public void NewConfigFileClass()
        {
            // The path comes from this assembly's own location, not the working directory, so it
            // resolves the same whichever folder the host starts in.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\Subscribe.config"));
        }
    }
}
