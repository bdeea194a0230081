/*
 * Shows one meeting row (a title and an entry label) and, when the entry label is clicked,
 * launches an external video-conference client for that meeting. The MeetingInfo given to the
 * constructor is read by InitializeUIData, which sets the title, the meeting type code and whether
 * entry is allowed. The click handler then branches on that type code. Codes "00" and "02" first
 * require a registry protocol key, then reuse a running FSMeeting process if there is one, and
 * otherwise write a protocol-launch command line to a hidden cmd.exe. Code "01" writes a
 * FastMeeting command line the same way. The static process-lookup fields are shared by all
 * instances.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Configuration;
using Microsoft.Win32;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using WELRITEC.VideoConference;

namespace WELRITEC.ProjectManager.VideoConferencing.Controls
{
    public partial class VideoItem : UserControl
    {
        #region 声明
        /// <summary>
        /// Show command 1 for ShowWindowAsync, which restores a minimized or maximized window to
        /// its normal size and position.
        /// </summary>
        const int WS_SHOWNORMAL = 1;
        private MeetingInfo _meetingInfo;
        /// <summary>
        /// Type code that drives labEntry_Click: "00", "01" and "02" each pick a launch path, and
        /// any other value reports failure. It stays null until InitializeUIData runs.
        /// </summary>
        private String _videoMeetingType;//视频会议类型
        #endregion

        /// <summary>
        /// Only stores the meeting. The labels and type code are not filled until InitializeUIData
        /// is called, so a click before that finds no type and shows the failure message.
        /// </summary>
        public VideoItem(MeetingInfo meetingInfo)
        {
            InitializeComponent();
            this._meetingInfo = meetingInfo;
        }

        /// <summary>
        /// Brings a running process's main window back to normal size and then to the foreground.
        /// ShowWindowAsync posts the request to the target window's thread instead of waiting for
        /// it.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Win32 imports used only by HandleRunningInstance.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Fills the row from the stored meeting. An empty title becomes an empty label, and an
        /// empty type falls back to "01". Open status "00" disables the entry label, changes its
        /// text and greys the title. A disabled label receives no mouse clicks, so labEntry_Click
        /// does not run for a stopped meeting.
        /// </summary>
        public void InitializeUIData()
        {
            //会议名称
            if (!String.IsNullOrEmpty(_meetingInfo.meetingTitle))
            {
                this.lblMeetingTitle.Text = _meetingInfo.meetingTitle;
            }
            else
            {
                this.lblMeetingTitle.Text = "";
            }
            //视频会议类型
            if (!String.IsNullOrEmpty(_meetingInfo.videoMeetingType))
            {
                this._videoMeetingType = _meetingInfo.videoMeetingType;
            }
            else
            {
                this._videoMeetingType = "01";
            }

            if (!String.IsNullOrEmpty(_meetingInfo.openStatus) && _meetingInfo.openStatus == "00")
            {
                this.labEntry.Enabled = false;
                this.labEntry.Text = "已停止";
                this.lblMeetingTitle.ForeColor = Color.FromArgb(0x99, 0x99, 0x99);
            }
        }

        /// <summary>
        /// 判断是否安装方迅
        /// </summary>
        /// <returns></returns>
        public bool GetFSMeetingRegistData()
        {
            //url (URL) Protocol
            //接收外链协议（URL）打开本地应用程序（这里是：方迅视频会议 ） 
            RegistryKey root = Registry.ClassesRoot;
            if (root != null)
            {
                // Only checks whether the protocol key exists under HKEY_CLASSES_ROOT. The using
                // block closes the key handle before the result is returned, and a missing key
                // gives null and so false.
                using (RegistryKey valuekey = root.OpenSubKey("sn-fsmeeting"))
                {
                    return valuekey != null;
                }
            }
            return false;
        }
        /// <summary>
        /// Static results of the last RunningInstance call, shared by every VideoItem.
        /// labEntry_Click calls RunningInstance first and then reads hasFSmeeting and processes, so
        /// that order must be kept.
        /// </summary>
        private static bool hasFSmeeting = false;
        public static bool RunningInstance()
        {
            // Looks up processes named FSMeeting on this machine. A non-empty result is kept in
            // processes for the caller, and an empty one clears it.
            processes = Process.GetProcessesByName("FSMeeting");
            if (processes != null && processes.Length != 0)
            {
                hasFSmeeting = true;
                return true;
            }
            else
            {
                processes = null;
                hasFSmeeting = false;
                return false;
            }
        }
        private static Process[] processes = null;

        private void labEntry_Click(object sender, EventArgs e)
        {
            #region 进入按钮的跳转判断
            // InitializeUIData always leaves a non-empty code, so a null or empty type means it
            // was not called. That case gives the same failure message as an unknown code.
            if (!String.IsNullOrEmpty(this._videoMeetingType))
            {
                if (this._videoMeetingType == "00")
                {
                    if (GetFSMeetingRegistData())
                    {
                        RunningInstance();
                        if (hasFSmeeting)
                        {
                            if (MessageBox.Show("视频会议正在运行中，是否显示正在运行的视频会议？", "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                foreach (Process current in processes)
                                {
                                    VideoItem.HandleRunningInstance(current);
                                }
                            }
                        }
                        else
                            StartFXMeetingAction(_meetingInfo.meetingClientServerAddress, "", _meetingInfo.roomId, _meetingInfo.userNumber, _meetingInfo.userPassPwd);
                    }
                    else
                    {
                        FrmFSTip.Instance.ShowDialog();
                    }
                }
                else if (this._videoMeetingType == "01")
                {
                    // Type "01" skips the registry and process checks and passes the room password
                    // rather than the user password.
                    this.StartHSTMeetingAction(_meetingInfo.roomId, _meetingInfo.userNumber, _meetingInfo.roomPassWord, _meetingInfo.meetingClientServerAddress, _meetingInfo.meetingClientServerPort);
                }
                else if (this._videoMeetingType == "02")
                {
                    // Same checks as "00", but the launch uses the sn-FSMeeting scheme and sends
                    // no server address.
                    if (GetFSMeetingRegistData())
                    {
                        RunningInstance();
                        if (hasFSmeeting)
                        {
                            if (MessageBox.Show("视频会议正在运行中，是否显示正在运行的视频会议？", "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                foreach (Process current in processes)
                                {
                                    VideoItem.HandleRunningInstance(current);
                                }
                            }
                        }
                        else
                            this.StartNewFXMeetingAction(_meetingInfo.roomId, _meetingInfo.userNumber, _meetingInfo.userPassPwd);
                    }
                    else
                    {
                        FrmFSTip.Instance.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(this, "启动视频会议失败。");
                }
            }
            else
            {
                MessageBox.Show(this, "启动视频会议失败。");
            }
            #endregion
        }
        #region 启动会议
        /// <summary>
        /// 去掉命令行中有特殊含义的字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SanitizeCommandValue(string value)
        {
            // Null and empty input come back unchanged, and string.Format later writes either one
            // as empty text.
            if (String.IsNullOrEmpty(value))
                return value;
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Drops every ampersand, pipe, angle bracket, caret, double quote, percent sign,
                // CR and LF and keeps the other characters in order, so "ab&c\"d" becomes "abcd".
                // cmd.exe treats these characters as command separators, redirection, escapes,
                // quoting, variable expansion or line ends.
                if ("&|<>^\"%\r\n".IndexOf(c) < 0)
                    builder.Append(c);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 启动方讯视频会议
        /// </summary>
        /// <param name="clientServerAddress">客户端服务器地址</param>
        /// <param name="clientServerPort">客户端服务器端口</param>
        /// <param name="roomid">会议ID</param>
        /// <param name="userNumber">账号</param>
        /// <param name="userPwd">密码</param>
        public void StartFXMeetingAction(String clientServerAddress, String clientServerPort, String roomid, String userNumber, String userPwd)
        {
            // Starts a hidden cmd.exe with redirected input and writes one command line to it. The
            // console runs rundll32, which hands the FSMeeting URL to its registered protocol
            // handler. The method returns without waiting for the client.
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = "cmd.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;

                //执行前必须调用启动函数
                proc.Start();

                //方迅【会议号、账户密码(可以为空)、客户端服务器地址+端口(只是方讯可用)、账号类型(账号密码提交后,是游客身份或是注册用户身份)】			

                string version = "rundll32 url.dll FileProtocolHandler FSMeeting";

                string param1 = SanitizeCommandValue(roomid); //会议id
                string param2 = SanitizeCommandValue(userNumber); //用户名
                string param3 = SanitizeCommandValue(userPwd); //密码
                // The server part is address, colon, port. With both values empty it is just ":".
                string param4 = SanitizeCommandValue(clientServerAddress) + ":" + SanitizeCommandValue(clientServerPort); //ip地址:端口
                string param5 = "supplier"; //账户类型 如果空 或者是supplier  账号类型参数需要固定为 supplier

                string format = version + "://room_id={0}\"&user_number={1}&user_pwd={2}&user_api={3}&user_type={4}\"";
                string parameterString = string.Format(format, param1, param2, param3, param4, param5);
                // The logged copy is formatted again with the password replaced by asterisks, so
                // the real password appears only in the line written to cmd.
                LogHelper.WriteLog("启动方迅软件软件参数：parameterString：" + string.Format(format, param1, param2, "******", param4, param5));
                proc.StandardInput.WriteLine(parameterString);
                // Closing standard input ends cmd's input, so cmd exits after running the single
                // line.
                proc.StandardInput.Close();
                proc.EnableRaisingEvents = true;
                // The Process object is disposed when cmd exits.
                proc.Exited += delegate { proc.Dispose(); };
            }
            catch (Exception e)
            {
                // If the failure comes after the control was disposed or before its handle exists,
                // the method returns at once without a message. Otherwise Invoke shows the message
                // on the control's UI thread before the error is logged.
                if (this.IsDisposed || !this.IsHandleCreated)
                    return;

                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(this, "启动方迅软件时发生错误：" + e.Message);
                }));
                LogHelper.WriteLog("启动方迅软件时发生错误：parameterString：", e);
            }
        }
        /// <summary>
        /// 启动新方讯
        /// </summary>
        /// <param name="roomid"></param>
        /// <param name="userNumber"></param>
        /// <param name="userPwd"></param>
        public void StartNewFXMeetingAction(String roomid, String userNumber, String userPwd)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = "cmd.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;

                //执行前必须调用启动函数
                proc.Start();

                //方迅【会议号、账户密码(可以为空)、客户端服务器地址+端口(只是方讯可用)、账号类型(账号密码提交后,是游客身份或是注册用户身份)】			

                string version = "rundll32 url.dll FileProtocolHandler sn-FSMeeting";

                string param1 = SanitizeCommandValue(roomid); //会议id
                string param2 = SanitizeCommandValue(userNumber); //用户名
                string param3 = SanitizeCommandValue(userPwd); //密码

                // Same launch sequence as StartFXMeetingAction, but with the sn-FSMeeting scheme
                // and only room, user and password. The quote from the room id onward works the
                // same way.
                string format = version + "://room_id={0}\"&user_number={1}&user_pwd={2}\"";
                string parameterString = string.Format(format, param1, param2, param3);
                LogHelper.WriteLog("启动方迅软件软件参数：parameterString：" + string.Format(format, param1, param2, "******"));
                proc.StandardInput.WriteLine(parameterString);
                proc.StandardInput.Close();
                proc.EnableRaisingEvents = true;
                proc.Exited += delegate { proc.Dispose(); };
            }
            catch (Exception e)
            {
                if (this.IsDisposed || !this.IsHandleCreated)
                    return;

                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(this, "启动方迅软件时发生错误：" + e.Message);
                }));
                LogHelper.WriteLog("启动方迅软件时发生错误：parameterString：", e);
            }
        }
        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetAppConfig(string strKey)
        {
            // Reads the appSettings of the running executable's own configuration file. Keys are
            // compared exactly with ==, and a key that is not present gives null.
            string path = Application.ExecutablePath;
            //打开配置文件
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(path);
            //遍历所有key
            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                if (key == strKey)
                {
                    //根据key查找value
                    return config.AppSettings.Settings[strKey].Value.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// 启动好视通视频会议
        /// </summary>
        /// <param name="roomid"></param>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
        /// <param name="TCP"></param>
        /// <param name="ServerPort"></param>
        private void StartHSTMeetingAction(String roomid, String userName, String userPwd, String TCP, String ServerPort)
        {
            //好视通安装路径
            string path = ApplicationConsts.GetApplicationStarupPath() + "\\FMClient\\FMDesktop";
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = "cmd.exe";
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;

                //执行前必须调用启动函数
                proc.Start();

                string param1 = SanitizeCommandValue(roomid); //会议室号
                string param2 = SanitizeCommandValue(userName); //用户名
                string param3 = SanitizeCommandValue(userPwd); //密码
                string param4 = SanitizeCommandValue(TCP) + ":" + SanitizeCommandValue(ServerPort); //ip地址:端口
                string param5 = "1";  //auto=自动选择，否则 1=ocx，2=desk,
                string param6 = "W3,WV9,RV"; //RODC HDTV RV

                //cd path & FastMeeting -rid {0} -uname {1} -rpwd {2} -stype {3} -link TCP:{4} -run {5}
                string format = @"cd {0} & FastMeeting -rid {1} -uname {2} -rpwd {3} -stype {4} -link TCP:{5} -run {6}";
                string parameterString = string.Format(format, path, param1, param2, param3, param5, param4, param6);
                LogHelper.WriteLog("启动好视通软件参数：parameterString：" + string.Format(format, path, param1, param2, "******", param5, param4, param6));
                proc.StandardInput.WriteLine(parameterString);
                proc.StandardInput.Close();
                proc.EnableRaisingEvents = true;
                proc.Exited += delegate { proc.Dispose(); };
            }
            catch (Exception ex)
            {
                // Unlike the FSMeeting launchers, this catch shows its message directly, without
                // checking the control's state or going through Invoke.
                MessageBox.Show(this, "启动好视通软件失败：" + ex.Message);
                LogHelper.WriteLog("启动好视通软件发生错误：", ex);
            }
        }
        #endregion
    }
}
