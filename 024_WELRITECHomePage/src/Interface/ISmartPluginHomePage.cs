using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.View;
using WELRITEC.Membership;

namespace WELRITEC.HomePage.Interface
{
    /// <summary>
    /// 首页插件（welritec_homepage）：主窗体的第一个页面。挂载时记下宿主（Consts.Host，首页及其
    /// 模块的消息经它发出），MainControl 为首页窗体。
    /// </summary>
    public class ISmartPluginHomePage : ISmartPlugin
    {
        private FrmMain homePageForm;

        /// <summary>
        /// 首页创建时登录的账号（未登录为 null）
        /// </summary>
        private string pageAccount;

        public string AppId { get; set; }

        public string PluginName { get; set; }

        public string Version { get; set; }

        public string Type { get; set; }

        public string Path { get; set; }

        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.LMEmbedControl; }
        }

        public bool IsEmbed
        {
            get { return true; }
        }

        public string FileFullName
        {
            get { return "WELRITEC.HomePage.dll"; }
        }

        /// <summary>
        /// 首页窗体，第一次读取时创建（内嵌，无边框）
        /// </summary>
        public Control MainControl
        {
            get
            {
                if (homePageForm == null || homePageForm.IsDisposed)
                {
                    pageAccount = Account();
                    homePageForm = new FrmMain();
                    homePageForm.FormBorderStyle = FormBorderStyle.None;
                    homePageForm.ShowInTaskbar = false;
                    homePageForm.Visible = false;
                }
                return homePageForm;
            }
        }

        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            Consts.Host = host;
            return host != null;
        }

        public bool UnMount()
        {
            return true;
        }

        public void Launch()
        {
        }

        public void Launch<T>(T args)
        {
        }

        public string GetPluginName()
        {
            return "首页";
        }

        public string GetPluginVersion()
        {
            return Version;
        }

        public string GetPluginPath()
        {
            return Path;
        }

        public Image GetPluginIcon()
        {
            return Properties.Resources.goLogin;
        }

        public string GetPluginIntro()
        {
            return "首页";
        }

        /// <summary>
        /// 登录（或换账号登录）后：首页在登录前已打开（主窗体加载时打开第一个插件），它只在显示时
        /// 按当时的账号加载一次，所以不是为该账号建的首页换成新的，放在原处，按新账号加载。自动登录在后台线程上广播，
        /// 换页在首页的线程上进行。
        /// </summary>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            if ((msg.Action == "action_loggedOn" || msg.Action == "loginFinsh") && homePageForm != null && !homePageForm.IsDisposed
                && pageAccount != Account())
            {
                // The page (or, while the main window is hidden, the first of its parents) whose
                // window exists tells the thread the page belongs to.
                Control owner = homePageForm;
                while (owner != null && !owner.IsHandleCreated)
                {
                    owner = owner.Parent;
                }
                if (owner != null && owner.InvokeRequired)
                {
                    owner.BeginInvoke(new MethodInvoker(ReplacePage));
                }
                else
                {
                    ReplacePage();
                }
            }
        }

        private static string Account()
        {
            return Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null ? Consts.MeberShip.LoginAccount.LoginAccount : null;
        }

        private void ReplacePage()
        {
            if (homePageForm == null || homePageForm.IsDisposed)
            {
                return;
            }
            Control parent = homePageForm.Parent;
            homePageForm.Dispose();
            homePageForm = null;
            if (parent != null && !parent.IsDisposed)
            {
                Form page = (Form)MainControl;
                page.TopLevel = false;
                page.Dock = DockStyle.Fill;
                page.Parent = parent;
                page.Visible = true;
            }
        }

        public event EventHandler LoginStatusChangedByPlugin;

        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            LoginStatusChangedByPlugin?.Invoke(this, e);
        }
    }
}
