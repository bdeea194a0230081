/*
 * Implements a plugin that presents a web application through an FrmWebApp form, or starts an
 * external program with string arguments. Mount stores the host and membership objects in static
 * properties, so every instance of this class sees whichever Mount call ran last. MainControl
 * creates the form lazily, and Launch then gives that form the URL, the navigation-bar setting and
 * any logged-in credentials. In embedded mode, Launch refreshes the page on a background thread.
 * Launch<T> ignores the form and starts the file named by FileFullName as a separate process.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using WELRITEC.UserService;
using WELRITEC.BrowserApp;
using WELRITEC.Membership;

namespace WELRITEC.AppFrame
{
    /// <summary>
    /// 描述：一个智能插件的实现列子
    /// </summary>
    public class SmartPluginWebApp : ISmartPlugin
    {
        #region 数据成员

        /// <summary>
        /// Backing field shared by PluginClassType and GetPluginId, so setting either view changes
        /// both.
        /// </summary>
        private string pluginId;
        private string pluginName;
        private string pluginIntro = "此插件为演示插件，用于演示在操作系统中独立安装的Web程序作为插件使用的场景。";  //插件的介绍
        private string pluginArgs; //插件工作时的参数
        private string pluginUrl;
        private string pluginIcon;
        private string appId;
        private string version;
        private string type;
        private string path;

        //临时演示程序的主窗体(中心化模式，运行中的主窗体加载到此处，一个插件一个实例)
        private FrmWebApp frmWebApp;

        /// <summary>
        /// Defaults to embedded-control mode, which is the only mode in which Launch starts the
        /// asynchronous page refresh.
        /// </summary>
        SmartPluginLaunchMode pluginLaunchMode = SmartPluginLaunchMode.LMEmbedControl; //插件启动方式
        bool isEmbed = true; //嵌入式插件则添加为根节点的子节点，非嵌入式插件则作为根节点加载

        /// <summary>
        /// Starts empty, so Launch&lt;T&gt; returns without starting anything until FileFullName is
        /// assigned.
        /// </summary>
        string fileFullName = string.Empty;

        System.Windows.Forms.UserControl mainControlHandle = null;

        #endregion

        #region 属性

        /// <summary>
        /// 插件的类型编号，如：“体检系统”+“采血区”+“条码枪”，这里就可以有条码枪的类型编号，如这个类型编号不是唯一的，则可能加载多个作业项目主机。
        /// </summary>
        public string PluginClassType
        {
            get
            {
                return this.pluginId;
            }
            set
            {
                this.pluginId = value;
            }
        }

        /// <summary>
        /// 设定插件加载的名称
        /// </summary>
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

        /// <summary>
        /// 插件启运用Id
        /// </summary>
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

        /// <summary>
        /// 插件主程序的版本
        /// </summary>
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

        /// <summary>
        /// 插件种类
        /// </summary>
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

        /// <summary>
        /// 插件加载点的运行相对路径
        /// </summary>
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

        /// <summary>
        /// 插件启运参数
        /// </summary>
        public string PluginArgs
        {
            get
            {
                return this.pluginArgs;
            }
            set
            {
                this.pluginArgs = value;
            }
        }

        /// <summary>
        /// 插件的路径，一般是可执行程序的绝对路径或相对程序主机的路径，或者是可执行代码的URL地址
        /// </summary>
        public string PluginUrl
        {
            get
            {
                return pluginUrl;
            }
            set
            {
                // The value must not be null because Contains is called on it. When the
                // placeholder is present, every backslash in the whole string becomes a forward
                // slash, not only those in the substituted part. For example, with a startup path
                // of C:\App, the value "$appPath$\web\index.html" becomes "C:/App/web/index.html".
                if(value.Contains("$appPath$"))
                {
                    String strAppPath = System.Windows.Forms.Application.StartupPath;
                    value = value.Replace("$appPath$", strAppPath).Replace(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
                }

                // Values without the placeholder are stored unchanged, backslashes included.
                pluginUrl = value;
            }
        }

        /// <summary>
        /// 是否显示导航条
        /// </summary>
        public string ShowNaviBar
        {
            get;
            set;
        }
        
        /// <summary>
        /// 是否显示导航条，从可读文本中确定是否显示导航条
        /// </summary>
        /// <returns></returns>
        public bool IsShowNaviBar()
        {
            // Case is ignored but spacing is not: "True" and "TRUE" give true, while " true", null
            // and empty give false.
            return !String.IsNullOrEmpty(this.ShowNaviBar) && this.ShowNaviBar.ToLower().Equals("true");
        }

        /// <summary>
        /// 插件的小图标的保存路径
        /// </summary>
        public string PluginIcon
        {
            get
            {
                return this.pluginIcon;
            }
            set
            {
                this.pluginIcon = value;
            }
        }

        /// <summary>
        /// 插件的说明
        /// </summary>
        public string PluginIntro
        {
            get
            {
                return this.pluginIntro;
            }
            set
            {
                this.pluginIntro = value;
            }
        }

        /// <summary>
        /// 插件的启动方式
        /// </summary>
        public SmartPluginLaunchMode LaunchMode
        {
            get
            {
                return this.pluginLaunchMode;
            }
            set
            {
                this.pluginLaunchMode = value;
            }
        }

        /// <summary>
        /// 插件是否为嵌入型插件
        /// </summary>
        public bool IsEmbed
        {
            get
            {
                return this.isEmbed;
            }
            set
            {
                this.isEmbed = value;
            }
        }

        /// <summary>
        /// 如果插件的启动类型是独立方式，则指定运行的程序文件名PluginUrl中设置
        /// </summary>
        public string FileFullName
        {
            get
            {
                return this.fileFullName;
            }
            set
            {
                this.fileFullName = value;
            }
        }

        /// <summary>
        /// 插件的主界面的句柄
        /// </summary>
        public Control MainControl
        {
            get
            {
                // The form is built on first access and reused afterwards, giving one form per
                // plugin instance; Launch relies on this getter having run first, because it uses
                // the field directly.
                if(null == frmWebApp)
                {
                    frmWebApp = new FrmWebApp();
                }
                return frmWebApp;
            }
        }

        /// <summary>
        /// 插件的宿主
        /// </summary>
        public static ISmartPluginContainer HostApp { get; set; }

        /// <summary>
        /// 身份认证
        /// </summary>
        public static IMemberShip MembershipApp { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 挂载方法，用于预加载插件，异步初始化插件，为插件装载环境
        /// </summary>
        /// <param name="host">宿主程序的实现</param>
        /// <returns>装载操作是否成功，true为成功，false为失败</returns>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            // The result reports only whether a host was supplied; a null membership is still
            // stored and accepted.
            bool blnRes = false;

            // Static assignment: mounting any instance replaces the host and membership seen by
            // all instances.
            HostApp = host;
            MembershipApp = membership;

            if (null != host)
            {
                blnRes = true;
            }

            return blnRes;
        }

        /// <summary>
        /// 释放资源，在加载了插件以后卸载插件
        /// </summary>
        /// <returns></returns>
        public bool UnMount()
        {
            bool blnRes = false;        

            return blnRes;
        }

        public void Launch()
        {
            // Requires a prior Mount with a non-null membership and a prior read of MainControl,
            // since both MembershipApp and frmWebApp are dereferenced without checks.
            frmWebApp.BaseUrl = this.pluginUrl;
            frmWebApp.SetNaviBarVisible(IsShowNaviBar());
            
            //用于免登录模式
            if (MembershipApp.MembershipAccountInfo != null)
            {
                frmWebApp.Username = MembershipApp.MembershipAccountInfo.LoginAccount;
                frmWebApp.Password = MembershipApp.MembershipAccountInfo.LoginAccountPassword;
            }

            // Only embedded-control mode triggers the refresh from here; other launch modes just
            // configure the form.
            if (LaunchMode == SmartPluginLaunchMode.LMEmbedControl)//中心化加载时异步刷新
            {
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(frmWebApp.RefreshHtml));
                // A background thread does not keep the process alive, so an unfinished refresh
                // will not block the application from exiting.
                th.IsBackground = true;
                th.Start();
            }
        }

        /// <summary>
        /// 启动插件，以字符串参数启动指定的可执行程序
        /// </summary>
        /// <param name="t"></param>
        public void Launch<T>(T t)
        {
            // Each early return here and below is silent: null input, a type argument other than
            // exactly string, or an empty FileFullName all leave nothing started and report
            // nothing.
            if (null == t) return;

            //判断泛型是否为字符串
            if (!typeof(T).Equals(typeof(string)))
            {
                return;
            }

            String appArguments = t as string;

            try
            {
                ProcessStartInfo objPsi = new ProcessStartInfo();
                if (!String.IsNullOrEmpty(this.fileFullName))
                {
                    objPsi.FileName = this.fileFullName;
                }
                else
                {
                    return;
                }

                // An empty argument string leaves Arguments unset, so the program starts with no
                // command line parameters.
                if (appArguments.Length > 0)
                {
                    objPsi.Arguments = appArguments;
                }

                // With the shell disabled, FileName is started directly as an executable, not
                // resolved through file associations.
                objPsi.UseShellExecute = false;

                //创建一个进程对象，开始启动进程
                using (Process proApp = new Process())
                {
                    proApp.StartInfo = objPsi;
                    proApp.Start();
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine("系统找不到指定的可执行的程序文件。\r{0}", ex);
            }
        }

        /// <summary>
        /// 获取插件的类型编号
        /// </summary>
        /// <returns></returns>
        public string GetPluginId()
        {
            return pluginId;
        }

        /// <summary>
        /// 获取插件的名称
        /// </summary>
        /// <returns></returns>
        public string GetPluginName()
        {
            return pluginName;
        }

        /// <summary>
        /// 获取插件的ID
        /// </summary>
        /// <returns></returns>
        public string GetPluginAppId()
        {
            return appId;
        }

        /// <summary>
        /// 获取插件的版本信息
        /// </summary>
        /// <returns></returns>
        public string GetPluginVersion()
        {
            return version;
        }

        /// <summary>
        /// 获取插件的路径信息
        /// </summary>
        /// <returns></returns>
        public string GetPluginPath()
        {
            return path;
        }

        /// <summary>
        /// 获取插件的小图标
        /// </summary>
        /// <returns></returns>
        public Image GetPluginIcon()
        {
            Image img = null;

            try
            {
            }
            catch (Exception ex)
            {
                img = null;
                System.Diagnostics.Debug.Write(ex.Message);
            }

            return img;
        }

        /// <summary>
        /// 获取插件作用的描述文本
        /// </summary>
        /// <returns></returns>
        public string GetPluginIntro()
        {            
            return pluginIntro;
        }

        #endregion

        #region 插件需要实现的方法

        /// <summary>
        /// 接收来自宿主的消息
        /// </summary>
        /// <param name="msg"></param>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
        }       

        #endregion

        #region 事件

        /// <summary>
        /// 插件登录状态改变时触发事件
        /// </summary>
        public event EventHandler LoginStatusChangedByPlugin;

        /// <summary>
        /// 激发插件登录状态改变事件
        /// </summary>
        /// <param name="e"></param>
        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // The null check skips raising the event when no handler is subscribed; the plugin
            // itself is passed as the sender.
            if (this.LoginStatusChangedByPlugin != null)
            {
                this.LoginStatusChangedByPlugin(this, e);
            }
        }

        #endregion
    }
}
