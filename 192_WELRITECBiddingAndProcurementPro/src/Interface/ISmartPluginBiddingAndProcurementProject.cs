/*
 * Plugs the bidding and procurement module into the host as an embedded plugin. The host reads
 * MainControl to get a borderless, hidden FrmMain to embed. Mount stores the host in Consts.Host
 * and follows its skin changes, and UnMount stops following them. Broadcasts reach
 * ReceiveBroadcast, where only a jump message acts, by reinitialising the embedded form. The
 * settable properties store what the host assigns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using System.Diagnostics;
using WELRITEC.Res;
using WELRITEC.BiddingAndProcurementProject.Common;

namespace WELRITEC.BiddingAndProcurementProject.Interface
{
    public class ISmartPluginBiddingAndProcurementProject : ISmartPlugin
    {
        #region 变量
        private bool isLaunch = false;
        string pluginName = string.Empty;
        string appId = string.Empty;
        string version = string.Empty;
        string type = string.Empty;
        string path = string.Empty;
        private FrmMain homePageForm = null;
        #endregion
        #region 属性
        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.Embed; }
        }

        public bool IsEmbed
        {
            get { return true; }
        }


        public string FileFullName
        {
            get { return "WELRITEC.BiddingAndProcurementProject.exe"; }
        }

        public Control MainControl
        {
            get
            {
                // The form is created on the first read, and the same instance is returned
                // afterwards.
                if (this.homePageForm == null)
                {
                    this.homePageForm = new FrmMain();
                    this.homePageForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    this.homePageForm.ShowInTaskbar = false;
                    this.homePageForm.Visible = false;
                }
                return this.homePageForm;
            }
        }
        #endregion
        #region 插件基本信息属性得和方法
        public string PluginName
        {
            get { return this.pluginName; }
            set { pluginName = value; }
        }

        /// <summary>
        /// 插件APPID
        /// </summary>
        public string AppId
        {
            get { return this.appId; }
            set { this.appId = value; }
        }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public string Path
        {
            get { return this.path; }
            set { this.path = value; }
        }
        #endregion

        #region 方法
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");
            // Host registration and the skin subscription happen only while isLaunch is false. The
            // method returns true in every case.
            if (!this.isLaunch)
            {
                Consts.Host = host;
                if (Consts.Host != null)
                {
                    Consts.Host.SkinChange += new EventHandler(this.HomePage_SkinChange);
                }
            }
            return true;
        }

        public bool UnMount()
        {
            if (Consts.Host != null)
            {
                // A new delegate for the same method and target compares equal to the one added in
                // Mount, so this removes that subscription.
                Consts.Host.SkinChange -= new EventHandler(this.HomePage_SkinChange);
            }
            return true;
        }

        public void Launch()
        {
        }

        public void Launch<T>(T t)
        {

        }

        public string GetPluginName()
        {
            // Returns fixed text, not the PluginName value the host may assign.
            return "招采项目";
        }

        public string GetPluginVersion()
        {
            // Returns what the host last assigned through Version; it stays empty until then.
            return this.version;
        }

        public string GetPluginPath()
        {
            return this.path;
        }

        public Image GetPluginIcon()
        {
            return Properties.Resources.project_s;
        }

        public string GetPluginIntro()
        {
            return "招采项目";
        }

        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            if (msg.Action == "action_loggedOn")
            {
                
            }
            if (msg.Action == "loginFinsh")
            {

            }
            //项目详情回退到项目管理
            if (msg.Action == "detailBackTo")
            {
            }
            //跳转
            if (msg.Action == "jump")
            {
                // homePageForm exists only after MainControl has been read, so MainControl must be
                // read before a jump message arrives. Extras and Flags go to FrmMain.Init
                // unchanged.
                this.homePageForm.Init(msg.Extras, msg.Flags);
            }
        }


        void HomePage_SkinChange(object sender, EventArgs e)
        {
            // Copies the host's current primary colour into the shared colour used for the active
            // navigation item's background.
            GlobalColors.NaviActiveBackColor = Consts.Host.PrimaryColor;
        }
        #endregion
        #region 登录状态修改事件
        public event EventHandler LoginStatusChangedByPlugin;

        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // Raised only when there is a subscriber, with the plugin itself as sender.
            if (LoginStatusChangedByPlugin != null)
            {
                this.LoginStatusChangedByPlugin(this, e);
            }
        }
        #endregion

    }
}
