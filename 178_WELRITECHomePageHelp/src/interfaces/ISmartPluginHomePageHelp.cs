/*
 * Connects the help center to the host application as a control embedded in the host's window.
 * Mount stores the host in Consts.Host and subscribes to its SkinChange event, and UnMount removes
 * that subscription. MainControl creates the borderless FrmMain on first access, and
 * ReceiveBroadcast forwards login and "jump" messages to that form. A skin change copies the
 * host's primary color into GlobalColors.NaviActiveBackColor, which the navigation uses as its
 * active back color.
 */
using WELRITEC.AppFrame;
using WELRITEC.HomePageHelp.Common;
using WELRITEC.HomePageHelp.Views;
using WELRITEC.Membership;
using WELRITEC.Res;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.HomePageHelp.interfaces
{
    /// <summary>
    /// 帮助中心插件
    /// </summary>
    public class ISmartPluginHomePageHelp : ISmartPlugin
    {
        private bool isLaunch = false;

        #region 插件共有的属性
        private string pluginName = string.Empty;
        private string appId = string.Empty;
        /// <summary>
        /// 插件id
        /// </summary>
        public string AppId
        {
            get { return appId; }
            set { appId = value; }
        }
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get { return pluginName; }
            set { pluginName = value; }
        }


        private string version = string.Empty;
        /// <summary>
        /// 插件版本
        /// </summary>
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
        private string type = string.Empty;
        /// <summary>
        /// 插件类型
        /// </summary>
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
        private string path = string.Empty;
        /// <summary>
        /// 插件路径
        /// </summary>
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
        /// Embedded launch goes with IsEmbed returning true and with the form exposed through
        /// MainControl.
        /// </summary>
        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.EmbedSubControl; }
        }

        public bool IsEmbed
        {
            get { return true; }
        }

        public string FileFullName
        {
            get
            {
                return "WELRITEC.BiddingAndProcurementInfo.exe";
            }
        }

        #endregion

        #region 挂载和卸载

        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            // Debug.Assert only runs in debug builds. In a release build a null host is stored,
            // and the check below skips the subscription.
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");

            if (!isLaunch)
            {
                Consts.Host = host;
                if (Consts.Host != null)
                {
                    // Each Mount call adds one more subscription and each UnMount removes one.
                    // Removing works with a new delegate instance because delegates compare equal
                    // by target and method.
                    Consts.Host.SkinChange += new EventHandler(HomePage_SkinChange);
                }
            }
            return true;
        }

        public bool UnMount()
        {
            if (Consts.Host != null)
            {
                Consts.Host.SkinChange -= new EventHandler(HomePage_SkinChange);
            }
            return true;
        }

        public void Launch()
        {
        }

        public void Launch<T>(T t)
        {
        }

        #endregion

        #region 实现'无私SmartForm插件' 独有的属性

        private HomePageHelp.Views.FrmMain homePageHelpForm;
        public Control MainControl
        {
            get
            {
                // The form is built once and the same instance is returned afterwards. Broadcast
                // handling relies on this field, so broadcasts reach a form only after MainControl
                // has been read.
                if (homePageHelpForm == null)
                {
                    homePageHelpForm = new FrmMain();
                    // With no border, no taskbar entry and hidden at first, the form can be placed
                    // inside the host's container.
                    homePageHelpForm.FormBorderStyle = FormBorderStyle.None;
                    homePageHelpForm.ShowInTaskbar = false;
                    homePageHelpForm.Visible = false;
                }
                return homePageHelpForm;
            }
        }
        #endregion

        #region 实现 无私smartPlugin 必须实现的方法

        /// <summary>
        /// 获取插件名称
        /// </summary>
        /// <returns></returns>
        public string GetPluginName()
        {
            // This is a fixed name and does not depend on the PluginName property.
            return "帮助中心";
        }
        public string GetPluginVersion()
        {
            // This returns the value last assigned through the Version property, which starts as
            // an empty string.
            return version;
        }
        public string GetPluginPath()
        {
            return path;
        }
        /// <summary>
        /// 获取插件图片
        /// </summary>
        /// <returns></returns>
        public Image GetPluginIcon()
        {
            return WELRITEC.HomePageHelp.Properties.Resources.help_s;
        }

        /// <summary>
        /// 获取插件说明
        /// </summary>
        /// <returns></returns>
        public string GetPluginIntro()
        {
            return "帮助";
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        /// <param name="msg"></param>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            // Both login actions lead to the same refresh. They are ignored if the form was never
            // created or has been disposed.
            if (msg.Action == "action_loggedOn")
            {
                if (homePageHelpForm != null && !homePageHelpForm.IsDisposed)
                {
                    homePageHelpForm.RefreshFormAfterLogin();
                }
            }

            if (msg.Action == "loginFinsh")
            {
                if (homePageHelpForm != null && !homePageHelpForm.IsDisposed)
                {
                    homePageHelpForm.RefreshFormAfterLogin();
                }
            }
            if (msg.Action == "jump")
            {
                // The message extras go to FrmMain.Init as they are. This branch expects
                // MainControl to have created the form already.
                homePageHelpForm.Init(msg.Extras);
            }
        }

        #endregion

        #region 皮肤改变事件

        /// <summary>
        /// 皮肤修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HomePage_SkinChange(object sender, EventArgs e)
        {
            // Consts.Host was set by Mount, and this handler only runs while the subscription made
            // there is active.
            GlobalColors.NaviActiveBackColor = Consts.Host.PrimaryColor;
        }
        #endregion

        #region 个人添加

        /// <summary>
        /// 插件注销和登陆发生变化时触发
        /// </summary>
        public event EventHandler LoginStatusChangedByPlugin;

        /// <summary>
        /// 插件注销和登陆发生变化时触发
        /// </summary>
        /// <param name="e"></param>
        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // The event is null when nothing has subscribed, so raising it is skipped in that
            // case.
            if (LoginStatusChangedByPlugin != null)
            {
                LoginStatusChangedByPlugin(this, e);
            }
        }
        #endregion
    }
}
