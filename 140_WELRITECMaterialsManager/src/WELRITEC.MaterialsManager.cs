/*
 * Plugin entry point that lets a host application load the materials manager through ISmartPlugin.
 * The host fills in the name, id, version, type and path properties and calls Mount, which stores
 * the host in Consts.HostApp. It then reads MainControl, which builds the main form once and
 * shapes it to sit inside the host as a borderless, docked control. Launch mode is load at
 * initialization, and the plugin is always embedded. Login state changes can be raised to the host
 * through LoginStatusChangedByPlugin.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.AppFrame;
using WELRITEC.Membership;  

namespace WELRITEC.MaterialsManager
{
    public class IMaterialsManagerSmartPlugin : ISmartPlugin
    {
        //是否启动插件
        private bool isLaunch = false;
        //主窗体
        private FrmMaterialsTemplateManageExeSingleNew myMaterialsManagerForm;
        /// <summary>
        /// Backing fields set by the host through the properties below; GetPluginAppId,
        /// GetPluginVersion and GetPluginPath return these same values.
        /// </summary>
        private string pluginName = string.Empty;
        private string appId = string.Empty;
        private string version = string.Empty;
        private string type = string.Empty;
        private string path = string.Empty;

        public event EventHandler LoginStatusChangedByPlugin;

        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null reference.
            EventHandler callback = this.LoginStatusChangedByPlugin;
            if (callback != null)
            {
                callback(this, e);
            }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get { return pluginName; }
            set { pluginName = value; }
        }


        /// <summary>
        /// 应用部件标识
        /// </summary>
        public string AppId
        {
            get { return appId; }
            set { appId = value; }
        }

        /// <summary>
        /// 插件版本号
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// 应用部件类型 01.主码式 02.副码式 03.三方应用程序
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        //应用部件所在路径
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// 应用部件启动模式
        /// </summary>
        public SmartPluginLaunchMode LaunchMode
        {
            // Fixed value: the host loads this plugin during its own initialization rather than on
            // demand.
            get { return SmartPluginLaunchMode.LoadWhenInit; }
        }

        /// <summary>
        /// 是否为内嵌模式
        /// </summary>
        public bool IsEmbed
        {
            get { return true; }
        }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileFullName
        {
            // Fixed file name reported to the host, independent of the Path property.
            get { return "WELRITEC.MaterialsManager.dll"; }
        }
        
        /// <summary>
        /// 插件窗体控件
        /// </summary>
        public Control MainControl
        {
            get
            {

                // Created once on first read and cached, so later reads return the same form and
                // these settings are applied only once.
                if (myMaterialsManagerForm == null)
                {
                    string memberShipStr = "";

                    myMaterialsManagerForm = new FrmMaterialsTemplateManageExeSingleNew(string.Empty, "single", false);
                    // Borderless, kept out of the taskbar, hidden and docked to fill, so the form
                    // acts as a child control filling its container.
                    myMaterialsManagerForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    myMaterialsManagerForm.ShowInTaskbar = false;
                    myMaterialsManagerForm.Visible = false;
                    myMaterialsManagerForm.Dock = DockStyle.Fill;
                    myMaterialsManagerForm.WindowState = FormWindowState.Normal;
                }

                return myMaterialsManagerForm;

            }
        }

        /// <summary>
        /// 返回插件的标识号
        /// </summary>
        /// <returns></returns>
        public string GetPluginId()
        {
            // Fixed id string, returned unchanged on every call.
            return "plgin-id:{18610D6A-8AE1-4df9-9A89-7B901876zbxt}";
        }

        /// <summary>
        /// 返回部件标识
        /// </summary>
        /// <returns></returns>
        public string GetPluginAppId()
        {
            return appId;
        }

        /// <summary>
        /// 返回部件版本
        /// </summary>
        /// <returns></returns>
        public string GetPluginVersion()
        {
            return version;
        }

        /// <summary>
        /// 返回插件路径
        /// </summary>
        /// <returns></returns>
        public string GetPluginPath()
        {
            return path;
        }

        /// <summary>
        /// 返回插件中文名称
        /// </summary>
        /// <returns></returns>
        public string GetPluginName()
        {
            // Returns a fixed display name and ignores the PluginName property.
            return "素材管理";
        }

        /// <summary>
        /// 返回插件图标
        /// </summary>
        /// <returns></returns>
        public Image GetPluginIcon()
        {
            // The icon comes from the assembly's embedded resources.
            return Properties.Resources.ann; 
        }

        /// <summary>
        /// 返回插件简介
        /// </summary>
        /// <returns></returns>
        public string GetPluginIntro()
        {
            return "用于制作素材";
        }


        public bool Mount(ISmartPluginContainer host, IMemberShip membership )
        {

            //初始化应用程序接口
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");


            // isLaunch is never set to true in this class, so every Mount call stores the host in
            // Consts.HostApp, replacing any earlier one. The assert above runs only in debug
            // builds, so in release a null host is stored as is.
            if (!isLaunch)
            {
                Consts.HostApp = host;
            }

            // Always reports success; the membership argument is not read here.
            return true;
        }


        /// <summary>
        /// Returns true without disposing the cached form, which stays in myMaterialsManagerForm.
        /// </summary>
        public bool UnMount()
        {
            return true;
        }

        public void Launch()
        {
        }

        /// <summary>
        /// 系统知识(插件自己处理)
        /// </summary>
        public void Launch<T>(T args)
        {

        }



        /// <summary>
        /// Action names are compared with ==, which is exact and case-sensitive.
        /// </summary>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {


            if (msg.Action == "action_loggedOn")//判断是否登录
            {
                if (myMaterialsManagerForm != null)
                {
                }
            }
            if (msg.Action == "loginFinsh")//切换登录模式。。安全与非安全模式
            {
                if (myMaterialsManagerForm != null)
                {
                }
            }
        }

        //登录皮肤改变
        private void Host_SkinChange(object sender, EventArgs e)
        {

        }
    }
}
