/*
 * Describes the bidding template maker to a plugin host through ISmartPlugin. It reports a direct
 * launch of a separate executable rather than an embedded control, and it gives fixed strings for
 * the plugin id, name and intro. Path, version and app id are plain settable properties, and the
 * matching Get methods hand them back. Mount is the only member with an effect: it stores the host
 * in Consts.HostApp and logs the master login account when there is one.
 */
using System;
using WELRITEC.AppFrame;
using WELRITEC.BiddingTemplateMaker;
using System.Windows.Forms;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.Membership;

namespace WELRITEC.BiddingTemplateMaker
{
    public class IBiddingTemplateMakerSmartPlugin : ISmartPlugin
    {
        #region ISmartPlugin成员

        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.DirectLaunch; }
        }

        public bool IsEmbed
        {
            get { return false; }
        }

        public string FileFullName
        {
            get { return "WELRITEC.BiddingTemplateMaker.exe"; }
        }

        /// <summary>
        /// Guards the host assignment in Mount, which stores the host only while this flag is
        /// false.
        /// </summary>
        bool isLaunch = false;

        #region 插件属性
        string pluginName = string.Empty;
        public string PluginName
        {
            get
            {
                return this.pluginName;
            }
            set
            {
                this.pluginName = value;
            }
        }

        string path = string.Empty;
        public string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        string type = string.Empty;
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        string version = string.Empty;
        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        string appId = string.Empty;
        public string AppId
        {
            get
            {
                return this.appId;
            }
            set
            {
                this.appId = value;
            }
        }
        #endregion
        /// <summary>
        /// Always null, which matches IsEmbed returning false.
        /// </summary>
        public System.Windows.Forms.Control MainControl
        {
            get { return null; }
        }

        /// <summary>
        /// Stores the host, even a null one, in the shared Consts.HostApp. The account is logged
        /// only when both the host and its MasterAccountInfo are non-null, so a null host causes no
        /// error. Always reports success.
        /// </summary>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            if (!isLaunch)
            {
                Consts.HostApp = host;
                if (host != null && host.MasterAccountInfo != null)
                {
                    Comm.Library.LogHelper.WriteLog("mountAccountInfo:" + host.MasterAccountInfo.LoginAccount);
                }
            }
            return true;
        }

        public bool UnMount()
        {
            return true;

        }

        public void Launch()
        {
        }

        #region 启动插件
        /// <summary>
        /// 启动插件
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="t">传入的参数</param>
        public void Launch<T>(T t)
        {



        }
        #endregion

        public string GetPluginId()
        {
            return "WELRITEC.BiddingTemplateMaker{2C7C5158-CE02-4333-838D-5B20365D7F1C}";
        }

        public string GetPluginName()
        {
            return "招标范本文件制作";
        }

        public System.Drawing.Image GetPluginIcon()
        {
            return null;
        }

        /// <summary>
        /// Returns whatever was assigned through the Path property, or an empty string until then.
        /// GetPluginVersion and GetPluginAppId work the same way with Version and AppId.
        /// </summary>
        public string GetPluginPath()
        {
            return path;
        }

        public string GetPluginIntro()
        {
            return "招标文件范本制作工具";
        }

        public string GetPluginVersion()
        {
            return version;
        }

        public string GetPluginAppId()
        {
            return appId;
        }

        public void ReceiveBroadcast(BroadcastMsg msg)
        {

        }



        #region ISmartPlugin成员


        public event EventHandler LoginStatusChangedByPlugin;


        #endregion

        #endregion


    }
}
