/*
 * Acts as the plug-in entry point that a host container uses to embed the shopping cart and order
 * module. Fixed values come back from LaunchMode, IsEmbed, FileFullName, GetPluginName,
 * GetPluginIntro and GetPluginIcon. PluginName, AppId, Version, Type and Path are plain stored
 * strings, and GetPluginVersion and GetPluginPath read the same backing fields. The host calls
 * Mount with itself and the membership object, and sends messages through ReceiveBroadcast, which
 * branches on the message's Action string. OnLoginStatusChangeByPlugin raises
 * LoginStatusChangedByPlugin so listeners learn of login or logout switches.
 */
using System;

using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using System.Drawing;
using System.Diagnostics;

namespace WELRITEC.ShoppingCartAndOrderV2.Interface
{
    public class ISmartPluginShoppingCartAndOrder:ISmartPlugin
    {   
        /// <summary>
        /// Form handed to the host as MainControl; ReceiveBroadcast treats it as absent when it is
        /// null or already disposed.
        /// </summary>
        private FrmMain homePageForm;

        /// <summary>
        /// Always Embed, which matches IsEmbed returning true; the two should stay in step.
        /// </summary>
        public SmartPluginLaunchMode LaunchMode
        {
            get 
            { 
                return SmartPluginLaunchMode.Embed; 
            }
        }

        public bool IsEmbed
        {
            get
            {
                return true;
            }
        }

        public string FileFullName
        {
            get 
            {
                return "WELRITEC.ShoppingCartAndOrderV2.exe";
            }
        }

        public Control MainControl
        {
            get 
            {
                if (this.homePageForm == null)
                {

                }
                return homePageForm;
            }
        }

        /// <summary>
        /// Starts false and is only read in Mount.
        /// </summary>
        private bool isLaunch = false;

        private string pluginName = string.Empty;
        public string PluginName
        {
            get
            {
                return pluginName;
            }
            set
            {
                pluginName = value;
            }
        }

        private string appId = string.Empty;
        public string AppId
        {
            get
            {
                return appId;
            }
            set
            {
                appId = value;
            }
        }

        string version = string.Empty;
        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        string type = string.Empty;
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        string path = string.Empty;
        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }

        /// <summary>
        /// Debug.Assert only runs in debug builds, so a null host is not stopped in release builds;
        /// membership is not read, and the result is true on every path.
        /// </summary>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");

            if (this.isLaunch)
            {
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

        public void Launch<T>(T t)
        {

        }

        /// <summary>
        /// Returns a fixed display name, not the pluginName field set through PluginName.
        /// </summary>
        public string GetPluginName()
        {
            return "首页";
        }

        /// <summary>
        /// Returns the field written by the Version setter, so it is empty until a caller assigns
        /// Version.
        /// </summary>
        public string GetPluginVersion()
        {
            return this.version;
        }

        public string GetPluginPath()
        {
            return this.path;
        }

        /// <summary>
        /// Returns null, so a caller that shows the icon must handle a missing image.
        /// </summary>
        public Image GetPluginIcon()
        {
            return null;
        }

        public string GetPluginIntro()
        {
            return "桌面";
        }

        /// <summary>
        /// The Action checks are separate ifs compared with ordinal, case-sensitive string
        /// equality, so "refresh" would not match "Refresh"; "detailBackTo" returns early and skips
        /// the later checks. A null msg throws NullReferenceException on the first Action read.
        /// </summary>
        public void ReceiveBroadcast(BroadcastMsg msg)    
        {

            if (msg.Action == "action_loggedOn")
            {

                if (this.homePageForm == null || this.homePageForm.IsDisposed)
                {

                }
            }

            if (msg.Action == "loginFinsh")
            {
                if (this.homePageForm == null || this.homePageForm.IsDisposed)
                {
                }
            }

            if (msg.Action == "detailBackTo")
            {
                return;
            }

            if (msg.Action == "Refresh")
            {
            }

            if (msg.Action == "jump")
            {
                if (msg.Extras == "detailBack")
                {
                }
            }
        }

        /// <summary>
        /// 皮肤改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HomePage_SkinChange(object sender, EventArgs e)
        {
            
        }


        #region 主页面登录/退出切换接口
        /// <summary>
        /// 登录退出状态改变事件
        /// </summary>
        public event EventHandler LoginStatusChangedByPlugin;

        /// <summary>
        /// The null check skips the call when no handler is attached; handlers receive this plug-in
        /// as sender.
        /// </summary>
        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            if (LoginStatusChangedByPlugin != null)
            {
                LoginStatusChangedByPlugin(this, e);
            }
        }
        #endregion

    }
}
