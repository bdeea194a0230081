/*
 * Exposes the project-management window as an embeddable plugin. Mount stores the host and
 * membership objects in static Consts fields, so they are shared process-wide. Reading MainControl
 * lazily builds the main form that the host embeds. ReceiveBroadcast then routes host messages by
 * action name to refresh methods on that form, or to the file-transfer controller for uploads.
 * Broadcasts that arrive before MainControl has been read are dropped, because no form exists yet.
 */
using System;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using System.Diagnostics;
using System.Drawing;

namespace WELRITEC.ProjectManager.Interface
{
    public class ISmartPluginProjectManager : ISmartPlugin
    {
        private View.FrmMain homePageForm;

        private bool isLaunch = false;

        private string pluginName = string.Empty;

        private string appId = string.Empty;

        private string version = string.Empty;

        private string type = string.Empty;

        private string path = string.Empty;

        #region /*ISmartPlugin 成员 */
        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.Manual; }
        }

        public bool IsEmbed
        {
            get { return true; }
        }

        public string FileFullName
        {
            get { return "WELRITEC.ProjectManager.exe"; }
        }
        /// <summary>
        /// Creates the form only on first read and returns the same instance afterwards; it starts
        /// hidden, without a border or taskbar entry, so the host controls where and when it is
        /// shown.
        /// </summary>
        public Control MainControl
        {
            get 
            {
                if (homePageForm == null)
                {
                    //创建窗口
                    homePageForm = new View.FrmMain();

                    homePageForm.FormBorderStyle = FormBorderStyle.None;
                    //不在任务栏显示
                    homePageForm.ShowInTaskbar = false;
                    homePageForm.Visible = false;
                }
                
                return homePageForm;
            }
        }

        public string PluginName
        {
            get { return pluginName; }
            set { pluginName = value; }
        }

        public string AppId
        {
            get { return appId; }
            set { appId = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Always returns true; the assertion fires only in debug builds, so in release builds a
        /// null host passes through and is caught by the check below.
        /// </summary>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            Debug.Assert(host != null, "宿主窗体不存在，无法挂载插件！");

            if(!isLaunch)
            {
                Common.Consts.Host = host;
                Consts.HostApp = host;
                Consts.MeberShip = membership;
                Common.Consts.StartupPath = System.IO.Path.Combine(Application.StartupPath, "utils", "welritec_projectmanager");
                if (Common.Consts.Host != null)
                {
                    Common.Consts.Host.SkinChange += new EventHandler(HomePage_SkinChange);
                }
            }
            
            return true;
            
        }

        /// <summary>
        /// A fresh delegate can unsubscribe the earlier one because delegates for the same instance
        /// and method compare equal.
        /// </summary>
        public bool UnMount()
        {
            if (Common.Consts.Host != null)
            {
                Common.Consts.Host.SkinChange -= new EventHandler(HomePage_SkinChange);
            }
            return true;
        }

        public void Launch()
        {
        }

        public void Launch<T>(T t) { }

        public string GetPluginName()
        {
            // Returns a fixed name, independent of the settable PluginName property.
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
            return null;
        }

        public string GetPluginIntro()
        {
            return "项目管理";
        }

        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            // Ignores the message if no form has been created through MainControl yet, or if the
            // form has already been closed.
            if (msg == null || homePageForm == null || homePageForm.IsDisposed) { return; }

            string action = msg.Action;
            string subAction = "";
            // An action such as "BID_SUCCESS/42" splits into action "BID_SUCCESS" and subAction
            // "42". Segments after the second are ignored, and an action without a slash is used
            // whole with an empty subAction.
            if (!string.IsNullOrEmpty(msg.Action) && msg.Action.Contains("/"))
            {
                action = msg.Action.Split('/')[0];
                subAction = msg.Action.Split('/')[1];
            }            

            switch (action)
            {
                case "message":
                    break;
                case "loginFinsh":
                    break;
                case "enterDetail":
                    // Keeps the detail message in the shared static Consts after this call, then
                    // refreshes the form from it.
                    Common.Consts._msg = msg;
                    homePageForm.RefreshData(msg);
                    break;
                case "BID_SUCCESS":
                    // One method serves both outcomes: true marks a successful bid, false a
                    // withdrawal, and the text after the slash is passed along.
                    homePageForm.RefreshBidStatus(true,subAction);
                    break;
                case "WITHDRAW_SUCCESS":
                    homePageForm.RefreshBidStatus(false,subAction);
                    break;
                case "OpeningOver":
                    homePageForm.RefreshOpeningStatus(true);
                    break;
                //V2新加上传下载
                case "encryptBidFileFinish":
                    homePageForm.RefreshBidEncryptStatus(msg);
                    break;
                case "finishtransfer":
                    homePageForm.FinishTransfer(msg);
                    break;
                    
                case "startupload":
                    // Only Extras is copied into the upload model; the controller singleton
                    // receives both it and the original message.
                    WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM broadcastMsgForPm = new WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM();
                    broadcastMsgForPm.Extras = msg.Extras;
                    Controller.FileTransferController.Instance.StartFileUpload(broadcastMsgForPm,msg);
                    break;
                case "startConfirmBid":
                    // The form receives a new message whose Extras holds the action name
                    // "startConfirmBid", not the incoming message.
                    BroadcastMsg m = new BroadcastMsg();
                    m.Extras = action;
                    homePageForm.StartBidOpeningConfirm(m);

                    break;
            }


        }
        /// <summary>
        /// 错误日志记录项目名称路径触发项目名
        /// </summary>
        private static void  GetStackTraceModelName()
        {
            // Writes three log entries from the current call stack: the plain stack text, then one
            // line per frame with file, type, method and line number, then a compact caller chain.
            string stackString = new System.Diagnostics.StackTrace().ToString();
            LogHelper.WriteLog("这是错误日志2。。。。" + stackString);
            string stackString2 = null;
            var st = new StackTrace(true);
        var frames = st.GetFrames();
        foreach (var frame in frames)
        {
            stackString2 += "\r\n FileName=" + frame.GetFileName() +
            " fullname=" + frame.GetMethod().DeclaringType.FullName +
            " function=" + frame.GetMethod().Name +
            " FileLineNumber=" + frame.GetFileLineNumber() ;
        }
        LogHelper.WriteLog("这是错误日志3。。。。" + stackString2);

            System.Diagnostics.StackTrace ss = new System.Diagnostics.StackTrace();
            System.Diagnostics.StackFrame[] sfs = ss.GetFrames();
            string DebugInfo = "ResponseWrite,ResponseWriteError,";
            string Sresult = string.Empty;
            string srcFuncName = string.Empty;
            // Starts at index 1 to skip this method's own frame and stops at the first frame
            // without an IL offset. It skips any method whose name is a substring of DebugInfo.
            // Names are prepended, so A calling B calling this method gives "A()->B()->", trimmed
            // to "A()->B()".
            for (int i = 1; i < sfs.Length; i++)
            {
                if (-1 == sfs[i].GetILOffset())
                {
                    break;
                }
                srcFuncName = sfs[i].GetMethod().Name;
                if (DebugInfo.Contains(srcFuncName))
                {
                    continue;
                }
                Sresult = srcFuncName + "()->" + Sresult;
            }
            ss = null; sfs = null; srcFuncName = null; DebugInfo = null;

            LogHelper.WriteLog("这是错误日志。。。。" + Sresult.TrimEnd('-', '>'));
        }
        #endregion

        public event EventHandler LoginStatusChangedByPlugin;



        /// <summary>
        /// Subscribed in Mount and removed in UnMount; the body is empty, so skin changes leave the
        /// form untouched.
        /// </summary>
        private void HomePage_SkinChange(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Raises LoginStatusChangedByPlugin with this plugin as sender; the null check avoids an
        /// exception when nothing has subscribed.
        /// </summary>
        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            if (LoginStatusChangedByPlugin != null)
            {
                LoginStatusChangedByPlugin(this, e);
            }
        }
    }
}
