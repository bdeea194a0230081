/*
 * Connects the home page to a message plugin and launches a separate meeting program.
 * StartGetMessage must run first: it resolves the plugin, hooks its message event and initialises
 * it. ShowMessageForm and CloseMessage do nothing while no plugin has been resolved. Incoming
 * broadcasts are passed on through ReturnMessages as meeting data, and StartVideoMeeting turns
 * that data into a quoted command line for the meeting executable.
 */
using WELRITEC.Communication.Model;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.View;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using System;
using System.Windows.Forms;
using WELRITEC.Res;

namespace WELRITEC.HomePage.Controller
{
    class MessageController
    {
        private static readonly object _obj = new object();//静态只读的私有锁

        private static MessageController instance = null;// 静态私有的类的变量  

        public static MessageController Instance//公共的static属性  
        {
            get
            {//双重锁定  
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new MessageController();
                        }
                    }
                }
                return instance;
            }
        }
        GetConfigFile getConfigFile;
        IPluginMain pluginMain;
        public event Action<MeetingInfoZZ> ReturnMessages;
        MessageController()
        {
            NewConfigFileClass();
        }
        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(GetType().Assembly.Location), @"Config\HomePage.config"));
        }
        internal void StartGetMessage()
        {
            // The plugin is looked up by the name "Message" and may be null, in which case nothing
            // is hooked or initialised.
            pluginMain = WELRITEC.UnityIOC.Main.Controller.PluginsContainer.ResolvePlugin<IPluginMain>("Message");
            if (pluginMain != null)
            {
                // The handler is hooked before Init, so any message the plugin raises during Init
                // already reaches ReturnMessage.
                pluginMain.ReceviceMessage += ReturnMessage;
                pluginMain.Init<bool>(true);
            }
        }

        private void ReturnMessage(BroadcastMsgForPM msg)
        {
            // The as cast passes null to subscribers when the payload is not MeetingInfoZZ. The ?.
            // skips the call when there are no subscribers.
            ReturnMessages?.Invoke(msg.ObjectData as MeetingInfoZZ);
        }

        internal void ShowMessageForm(FrmMain frmMain)
        {
            if (pluginMain != null)
            {
                pluginMain.MainForm.ShowDialog(frmMain);
            }
        }
        internal void StartVideoMeeting(MeetingInfoZZ meetingInfo, FrmMain frmMain)
        {


            //启动进程，捕获信息            
            var param = "-i " + QuoteArgument(meetingInfo.StreamAddressIp) + " -p " + QuoteArgument(meetingInfo.StreamAddressPort) + " -a " + QuoteArgument(meetingInfo.Code) + " -c " + QuoteArgument(meetingInfo.BookingCode) + " -d " + QuoteArgument(meetingInfo.SystemProxyUrl);
            string errMsg = "";
            // The executable is resolved under the application's startup folder. If the start
            // fails, the error text is shown in a box owned by the main form.
            var startResult = ProcessHelper.ProcessHelper.StartProcess("ZZHLMeeting", System.IO.Path.Combine(Application.StartupPath, "ZZHLMeeting\\ZZHLMeeting.exe"), param, false, out errMsg);
            if (!startResult)
            {
                MessageBox.Show(frmMain, errMsg);
            }
        }
        /// <summary>
        /// Wraps a value in quotes so the started process reads it back as one argument.
        /// Backslashes before a quote are doubled plus one, and trailing backslashes are doubled.
        /// For example, a\"b becomes "a\\\"b", and C:\dir\ becomes "C:\dir\\".
        /// </summary>
        private static string QuoteArgument(object arg)
        {
            string value = Convert.ToString(arg) ?? "";
            var sb = new System.Text.StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        /// <summary>
        /// Sends a message whose Data is "00" to the plugin; without a plugin nothing is sent.
        /// </summary>
        internal void CloseMessage()
        {
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.Data = "00";
            if (pluginMain != null)
            {
                pluginMain.SendMessage(msg);    
            }
        }
    }
}
