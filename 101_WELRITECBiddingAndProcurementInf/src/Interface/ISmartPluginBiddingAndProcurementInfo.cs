/*
 * Plugs the bidding-information page into the host application. The host reads its fixed
 * properties and icon, mounts it with the container, reads MainControl to embed the list form, and
 * sends broadcasts that refresh or reinitialize that form. Mount keeps the host in Consts.Host and
 * follows its skin changes until UnMount, and the isLaunch flag keeps the handler from being
 * attached twice. The form is built only when MainControl is first read, and the broadcast
 * handlers use that same instance.
 */
using WELRITEC.AppFrame;
using WELRITEC.BiddingAndProcurementInfo.Common;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using WELRITEC.Membership;
using WELRITEC.BiddingAndProcurementInfo.View.Controls;
using WELRITEC.Res;
using WELRITEC.BiddingAndProcurementInfo.Controller;
using System.Drawing;

namespace WELRITEC.BiddingAndProcurementInfo.Interface
{
    /// <summary>
    /// 招采信息  Plugin
    /// </summary>
    public class ISmartPluginBiddingAndProcurementInfo : ISmartPlugin
    {
        /// <summary>
        /// True between a Mount that received a host and the next UnMount; it stops SkinChange from
        /// being subscribed more than once.
        /// </summary>
        private bool isLaunch = false;

        /// <summary>
        /// Backing fields for the metadata properties below. GetPluginVersion and GetPluginPath
        /// return whatever the setters stored, which is empty until set.
        /// </summary>
        string pluginName = string.Empty;
        string appId = string.Empty;
        string version = string.Empty;
        string type = string.Empty;
        string path = string.Empty;

        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.Normal; }
        }

        /// <summary>
        /// Created lazily by MainControl and never reassigned, so every broadcast acts on the same
        /// form.
        /// </summary>
        private FrmBiddingList homePageForm = null;

        /// <summary>
        /// 判断插件是否内嵌
        /// </summary>
        public bool IsEmbed
        {
            get { return true; }
        }

        /// <summary>
        /// 插件名
        /// </summary>
        public string FileFullName
        {
            // A fixed file name reported to the host, independent of the Path value the host sets.
            get { return "WELRITEC.BiddingAndProcurementInfo.exe"; }
        }

        /// <summary>
        /// 窗体对象
        /// </summary>
        public System.Windows.Forms.Control MainControl
        {
            get
            {
                // Built once on first read: borderless, off the taskbar and hidden, so the host
                // decides when and where it appears.
                if (homePageForm == null)
                {
                    homePageForm = new FrmBiddingList();
                    homePageForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;//去掉边框
                    homePageForm.ShowInTaskbar = false;
                    homePageForm.Visible = false;
                }
                return homePageForm;
            }
        }

        /// <summary>
        /// 插件包名
        /// </summary>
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

        /// <summary>
        /// 插件appid
        /// </summary>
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
        /// 插件挂载
        /// </summary>
        /// <param name="host"></param>
        /// <param name="membership"></param>
        /// <returns></returns>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            // Debug.Assert acts only in debug builds. In release a null host passes through,
            // isLaunch stays false, and Mount still reports success.
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");

            if (!isLaunch)
            {
                Consts.Host = host;
                if (Consts.Host != null)
                {
                    // Because this runs only while isLaunch is false, a second Mount does not add
                    // the handler again, which would otherwise run the skin update twice per
                    // change.
                    Consts.Host.SkinChange += new EventHandler(HomePage_SkinChange);
                    isLaunch = true;
                }
            }
            return true;
        }

        /// <summary>
        /// 卸载
        /// </summary>
        /// <returns></returns>
        public bool UnMount()
        {
            if (isLaunch && Consts.Host != null)
            {
                // A new delegate for the same method and instance compares equal to the one added,
                // so this removes the original subscription.
                Consts.Host.SkinChange -= new EventHandler(HomePage_SkinChange);
            }
            // Reset even when no host was kept, so a later Mount can attach again.
            isLaunch = false;
            return true;
        }

        /// <summary>
        /// 启动插件
        /// </summary>
        public void Launch()
        {
        }

        /// <summary>
        /// 启动插件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Launch<T>(T t)
        {
        }

        /// <summary>
        /// 获取插件名称
        /// </summary>
        /// <returns></returns>
        public string GetPluginName()
        {
            // The same fixed text is returned by GetPluginIntro.
            return "招采信息";
        }

        /// <summary>
        /// 获取插件版本
        /// </summary>
        /// <returns></returns>
        public string GetPluginVersion()
        {
            return version;
        }

        /// <summary>
        /// 获取插件路径
        /// </summary>
        /// <returns></returns>
        public string GetPluginPath()
        {
            return path;
        }

        /// <summary>
        /// 获取插件图标
        /// </summary>
        /// <returns></returns>
        public Image GetPluginIcon()
        {
            return Properties.Resources.biddingandprocurementinfo_S;
        }

        /// <summary>
        /// 插件描述：点插件图标出现描述信息
        /// </summary>
        /// <returns></returns>
        public string GetPluginIntro()
        {
            return "招采信息";
        }

        /// <summary>
        /// 接受广播
        /// </summary>
        /// <param name="msg"></param>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            if (msg.Action == "action_loggedOn")
            {
                // The list opens before the log-in (its Shown finds no account): load it now.
                homePageForm?.RefreshFormAfterLogin();
            }
            if (msg.Action == "loginFinsh")
            {
            }
            if (msg.Action == "detailBackTo")
            {
            }

            if (msg.Action == "jump")
            {
                // Unlike the logged-on branch, this has no null check, so MainControl must have
                // been read before a "jump" broadcast arrives.
                this.homePageForm.Init();
            }
        }

        public event EventHandler LoginStatusChangedByPlugin;
        private void HomePage_SkinChange(object sender, EventArgs e)
        {
            // Copies the host's current primary color into the shared navigation highlight color,
            // so the color follows each skin change.
            GlobalColors.NaviActiveBackColor = Consts.Host.PrimaryColor;
        }
        /// <summary>
        /// Raises LoginStatusChangedByPlugin with this plugin as sender and does nothing when no
        /// handler is attached.
        /// </summary>
        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            if (LoginStatusChangedByPlugin != null)
                LoginStatusChangedByPlugin(this, e);
        }

    }
}
