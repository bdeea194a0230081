/*
 * Plugs a project-management view into a host container. Mount stores the host in the shared
 * static Consts.Host and subscribes to its SkinChange event once, guarded by isLaunch, and UnMount
 * undoes that subscription. MainControl builds a hidden, borderless FrmMain on first access for
 * the host to embed. ReceiveBroadcast forwards selected host actions to that form, and only does
 * so once the form exists and is not disposed.
 */
#region using

using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.ProjectManager.NonTender.Properties;
using WELRITEC.ProjectManager.NonTender.Common;
using WELRITEC.ProjectManager.NonTender.View;

#endregion

namespace WELRITEC.ProjectManager.NonTender.Interface
{
    /// <summary>
    /// 标功能跳转接口
    /// 添加接口，项目模块
    /// </summary>
    public class ISmartPluginProjectManagerNonTender : ISmartPlugin
    {
        #region Const && Static
        #endregion
        #region -- Fields --

        /// <summary>
        /// 是否已经启动过
        /// </summary>
        private bool isLaunch = false;

        /// <summary>
        /// Backing fields for the settable metadata properties. GetPluginVersion and GetPluginPath
        /// read version and path directly, so setting Version or Path changes what they return.
        /// </summary>
        private string pluginName = string.Empty;
        private string appId = string.Empty;
        private string version = string.Empty;
        private string type = string.Empty;
        private string path = string.Empty;
        private FrmMain homePageForm;

        #endregion
        #region -- Properties --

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
                return "WELRITEC.ProjectManager.NonTender.dll";
            }
        }

        public Control MainControl
        {
            get
            {
                // The form is created once and the same instance is returned on every later call.
                // Broadcasts that arrive before the first read of MainControl are dropped by
                // ReceiveBroadcast.
                if (homePageForm == null)
                {
                    homePageForm = new FrmMain();
                    homePageForm.FormBorderStyle = FormBorderStyle.None;
                    homePageForm.ShowInTaskbar = false;
                    homePageForm.Visible = false;
                }
                return homePageForm;
            }
        }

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

        #endregion

        #region IPluginBase 成员

        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            // Debug.Assert only runs in debug builds. In release a null host still reaches the
            // next line, leaves isLaunch false, and Mount still returns true.
            System.Diagnostics.Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");
            // The isLaunch guard stops a repeated Mount from subscribing the handler twice. It
            // also means a second Mount with a different host is ignored.
            if (!isLaunch)
            {
                Consts.Host = host;
                if (Consts.Host != null)
                {
                    Consts.Host.SkinChange += new EventHandler(HomePage_SkinChange);
                    isLaunch = true;
                }
            }

            return true;
        }

        public bool UnMount()
        {
            // Removing with a new delegate works because delegates compare by target and method.
            // Consts.Host itself is left set after unmounting.
            if (isLaunch && Consts.Host != null)
            {
                Consts.Host.SkinChange -= new EventHandler(HomePage_SkinChange);
            }
            isLaunch = false;
            return true;
       }

        /// <summary>
        /// Both Launch overloads do nothing; the host gets the UI through MainControl instead.
        /// </summary>
        public void Launch()
        {
        }

        public void Launch<T>(T t)
        {
        }

        /// <summary>
        /// Returns fixed text rather than the PluginName property.
        /// </summary>
        public string GetPluginName()
        {
            return "项目管理";
        }

        public string GetPluginVersion()
        {
            return version;
        }

        public string GetPluginPath()
        {
            return path;
        }

        public Image GetPluginIcon()
        {
            return Resources.BidInfoLetter;
        }

        public string GetPluginIntro()
        {
            return "项目管理";
        }

        /// <summary>
        /// 接收广播
        /// </summary>
        /// <param name="msg"></param>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            if (msg == null || homePageForm==null || homePageForm.IsDisposed)
            {
                return;
            }
            string action = msg.Action;
            string param = "";
            // Actions may carry a parameter after a slash. For example, "BID_SUCCESS/123" gives
            // action "BID_SUCCESS" and param "123", and "a/b/c" gives param "b". An action without
            // a slash keeps param empty.
            if (msg.Action.Contains("/"))
            {
                action = msg.Action.Split('/')[0];
                param = msg.Action.Split('/')[1];
            }
            switch (action)
            {
                // "message" and "loginFinsh" are recognised but trigger nothing, the same as
                // unknown actions.
                case "message":
                    break;
                case "loginFinsh":
                    break;
                //进入详情
                case "enterDetail":
                    // enterDetail and encryptBidFileFinish pass the whole message to the form,
                    // while the two bid cases pass a true/false flag and the parsed param.
                    homePageForm.RefreshData(msg);
                    break;
                //投标成功
                case "BID_SUCCESS":
                    homePageForm.RefreshBidStatus(true, param);
                    break;
                //撤回成功
                case "WITHDRAW_SUCCESS":
                    homePageForm.RefreshBidStatus(false, param);
                    break;
                case "encryptBidFileFinish":
                    homePageForm.RefreshBidEncryptStatus(true, msg);
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 插件登录、注消状态改变事件
        /// </summary>
        public event EventHandler LoginStatusChangedByPlugin;

        /// <summary>
        /// 主页面皮肤改变
        /// </summary>
        void HomePage_SkinChange(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 由插件引起登录、注销状态改变时调用
        /// </summary>
        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // With no subscribers the event is null, so the call is skipped.
            if (this.LoginStatusChangedByPlugin != null)
                this.LoginStatusChangedByPlugin(this, e);
        }
    }
}
