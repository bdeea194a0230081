/*
 * Plugin object through which the host application loads the bidding announcement module. Mount
 * stores the host and membership in the static Consts holders, which the module's forms read, and
 * subscribes to skin changes. Launch refreshes the login account and sets the launched flag, and
 * UnMount unsubscribes and clears that flag. MainControl lazily builds one borderless, hidden
 * FrmMain that is reused afterwards, and broadcast messages pass login events on to it. The id,
 * name, icon and intro getters return fixed values, while AppId, Version and Path come from
 * settable fields.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.BiddingInfo.Properties;

namespace WELRITEC.BiddingInfo
{
    public class IBiddingInfoSmartPlugin : ISmartPlugin
    {
        #region 变量声明

        /// <summary>
        /// 是否已经加载过了
        /// </summary>
        private bool isLaunch = false;
        /// <summary>
        /// 插件名称
        /// </summary>
        private String pluginName = String.Empty;
        /// <summary>
        /// 插件唯一标识
        /// </summary>
        private string appId = String.Empty;
        /// <summary>
        /// 插件版本
        /// </summary>
        private string version = String.Empty;
        /// <summary>
        /// Backing field for Type; nothing else in this class reads it.
        /// </summary>
        private string type = String.Empty;
        /// <summary>
        /// 插件存放路径
        /// </summary>
        private string path = String.Empty;
        /// <summary>
        /// Created on the first MainControl read; Launch, broadcasts and the skin handler all act
        /// on this single instance.
        /// </summary>
        private FrmMain myBiddingInfoForm = null;
        #endregion
        
        #region 属性

        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get { return pluginName; }
            set { pluginName = value; }
        }
        /// <summary>
        /// 插件唯一标识
        /// </summary>
        public string AppId
        {
            get { return appId; }
            set { appId = value; }
        }
        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// 插件类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 插件存放路径
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// 加载模式
        /// </summary>
        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.OnMainWindowShow; }
        }

        /// <summary>
        /// 是否用户控件形式
        /// </summary>
        public bool IsEmbed
        {
            // Reports embedded mode, which matches MainControl returning a form stripped of its
            // border and taskbar entry.
            get { return true; }
        }
        /// <summary>
        /// 用来传递参数：插件的文件夹名
        /// </summary>
        public string FileFullName
        {
            get
            {
                return "BiddingInfo";
            }
        }


        /// <summary>
        /// 主窗体
        /// </summary>
        public Control MainControl
        {
            get
            {
                // Lazy creation: later reads return the same form, so the setup below runs once.
                if (myBiddingInfoForm == null)
                {
                    myBiddingInfoForm = new FrmMain();
                    myBiddingInfoForm.FormBorderStyle = FormBorderStyle.None;
                    myBiddingInfoForm.ShowInTaskbar = false;
                    myBiddingInfoForm.Visible = false;
                    // The skin colour is applied at creation; afterwards Host_SkinChange keeps it
                    // up to date.
                    myBiddingInfoForm.SkinChange(Consts.Host.PrimaryColor);
                }
                return myBiddingInfoForm;
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 获得插件编号
        /// </summary>
        /// <returns></returns>
        public string GetPluginId()
        {
            // Fixed identifier, the same for every instance of this class.
            return "plgin-id:{18610D6A-8AE1-4df9-9A89-7B991876zbxx}";
        }

        /// <summary>
        /// 获得插件的AppId
        /// </summary>
        /// <returns></returns>
        public string GetPluginAppId()
        {
            return this.appId;
        }

        /// <summary>
        /// 获得插件的版本
        /// </summary>
        /// <returns></returns>
        public string GetPluginVersion()
        {
            return this.version;
        }

        /// <summary>
        /// 获得插件路径
        /// </summary>
        /// <returns></returns>
        public string GetPluginPath()
        {
            return this.path;
        }

        /// <summary>
        /// 获得插件名称
        /// </summary>
        /// <returns></returns>
        public string GetPluginName()
        {
            // Returns a fixed name and ignores the pluginName field behind PluginName.
            return "公告";
        }
        /// <summary>
        /// 获取插件图标
        /// </summary>
        /// <returns>插件图标</returns>
        public Image GetPluginIcon()
        {
            return Resources.ann;
        }

        /// <summary>
        /// 获得插件的简介
        /// </summary>
        /// <returns></returns>
        public string GetPluginIntro()
        {
            return "用于展示公告信息";
        }

        /// <summary>
        /// 载入对象
        /// </summary>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");

            // isLaunch stays false until Launch sets it, so the host and membership can be
            // replaced on each Mount until then.
            if (!isLaunch)
            {
                Consts.Host = host;
                Consts.MeberShip = membership;

                Consts.Host.SkinChange += Host_SkinChange; //皮肤事件改变
            }

            return true;
        }
        /// <summary>
        /// 卸载对象
        /// </summary>
        public bool UnMount()
        {
            // Guards against UnMount running when no host was stored.
            if (Consts.Host != null)
            {
                Consts.Host.SkinChange -= Host_SkinChange;
            }
            // Allow a later Mount to subscribe again.
            isLaunch = false;
            return true;
        }

        /// <summary>
        /// 激活对象
        /// </summary>
        public void Launch()
        {
            // Debug.Assert runs only in debug builds; there, MainControl must already have been
            // read and its window handle created before Launch is called.
            Debug.Assert(myBiddingInfoForm.IsHandleCreated, "窗体handle没有建立！");

            if (!isLaunch)
            {
                isLaunch = true;

                // Re-reads the login account from the global membership so forms using Consts see
                // the current login.
                Consts.MeberShip.LoginAccount = Membership.Membership.GetIMemberShip().LoginAccount;  //有需要的时候重新赋值登录信息

                if (myBiddingInfoForm != null)
                {
                }
            }
        }
        /// <summary>
        /// 激活对象 基于不同的窗体入口激活对象
        /// </summary>
        public void Launch<T>(T args)
        {
        }

        /// <summary>
        /// 接受广播事件
        /// </summary>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            // The two actions are checked independently; a message matching neither is ignored.
            if (msg.Action == "action_loggedOn")
            {
                // After logging on, the whole membership object is replaced and the form's data is
                // reloaded.
                Consts.MeberShip = Membership.Membership.GetIMemberShip();

                if (myBiddingInfoForm != null)
                {
                    myBiddingInfoForm.RefreshData();
                }
            }

            if (msg.Action == "loginFinsh")
            {
                // After login finishes, only LoginAccount is refreshed, and the apply form opens
                // only when the message data is "apply".
                Consts.MeberShip.LoginAccount = Membership.Membership.GetIMemberShip().LoginAccount;  //有需要的时候重新赋值登录信息

                if (myBiddingInfoForm != null)
                {
                    if (msg.Data == "apply")
                    {
                        myBiddingInfoForm.ShowApplyForm();
                    }
                }
            }
        }

        private void Host_SkinChange(object sender, EventArgs e)
        {
            // Reapplies the host's current primary colour to the shared form.
            myBiddingInfoForm.SkinChange(Consts.Host.PrimaryColor);
        }


        public event EventHandler LoginStatusChangedByPlugin;

        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // The null check avoids invoking the event when nothing has subscribed.
            if (LoginStatusChangedByPlugin != null)
            {
                LoginStatusChangedByPlugin(this, e);
            }
        }

        #endregion

    }
}
