/*
 * A single meeting row whose title and entry labels both launch a desktop conferencing client for
 * the meeting. The constructor fills the labels from the MeetingInfo, defaults the meeting type to
 * "01", and disables the row when OpenStatus is "00". A click on a "01" meeting registers the user
 * on a new thread and then launches a client through a URL protocol handler. Any other type
 * launches a client executable from the application folder on the UI thread. In both launchers,
 * values are stripped of shell metacharacters, formatted into a command line written to a hidden
 * cmd.exe, and logged with the password masked.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.VideoConference.Model;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.VideoConferencing.Controls
{
    public partial class VideoItem : UserControl
    {
        /// <summary>
        /// May be null; the labels then keep their designer text and clicks do nothing.
        /// </summary>
        private MeetingInfo _meetingInfo = null;
        private string _videoMeetingType;
        public VideoItem(MeetingInfo meetingInfo)
        {
            InitializeComponent();
            _meetingInfo = meetingInfo;
            InitializeUIData();
        }

        private void InitializeUIData()
        {
            if (_meetingInfo != null)
            {
                if (!String.IsNullOrEmpty(_meetingInfo.MeetingTitle))
                {
                    lblMeetingTitle.Text = _meetingInfo.MeetingTitle;
                }
                else
                {
                    lblMeetingTitle.Text = "";
                }
                if (!String.IsNullOrEmpty(_meetingInfo.VideoMeetingType))
                {
                    _videoMeetingType = _meetingInfo.VideoMeetingType;
                }
                else
                {
                    _videoMeetingType = "01";
                }
                // Disabled labels raise no Click, so a stopped meeting cannot be entered.
                if (!String.IsNullOrEmpty(_meetingInfo.OpenStatus) && _meetingInfo.OpenStatus == "00")
                {
                    labEntry.Enabled = false;
                    labEntry.Text = "已停止";
                    lblMeetingTitle.Enabled = false;
                    picVideo.Image = Properties.Resources.UnVideo;
                }
            }
        }

        private void labEntry_Click(object sender, EventArgs e)
        {
            if (_meetingInfo == null) return;
            FrmMessage.Show("正在启动视屏会议。");
            // A missing type was stored as "01" earlier, so it takes the registration path.
            if (_videoMeetingType == "01")
            {
                // Registration runs off the UI thread, and the launch that follows runs on that
                // same thread. This is why its failure paths marshal back with Invoke.
                Thread thread = new Thread(UserRegistration);
                thread.Start();
            }
            else
            {
                StartHSTMeetingAction(_meetingInfo.RoomId, Consts.MeberShip.LoginAccount.LoginAccount, _meetingInfo.RoomPassWord, _meetingInfo.MeetingClientServerAddress, _meetingInfo.MeetingClientServerPort);
            }
        }

        private void UserRegistration()
        {
            // This instance is replaced by the out argument of UserRegistration; on failure
            // resultInfo carries the text shown to the user.
            MessageRegistration messageRegistration = new MessageRegistration();
            string resultInfo = "";
            if (FrmMainControl.FrmMainControlManager().UserRegistration(_meetingInfo.MeetingServerAddress, out messageRegistration, ref resultInfo))
            {
                StartBKMeetingAction(_meetingInfo.MeetingClientServerAddress, _meetingInfo.MeetingClientServerPort, _meetingInfo.RoomId, messageRegistration.UserNumber, messageRegistration.UserPassPwd);
            }
            else
            {
                // Invoke on a disposed control, or one without a window handle, throws, so the
                // message is dropped instead.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.Show("注册视频会议失败：" + resultInfo);
                }));
            }
        }

        /// <summary>
        /// 去除命令行中有特殊含义的字符
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns>可安全拼接到命令行的参数值</returns>
        private static string SanitizeCommandValue(string value)
        {
            // Null or empty input is returned unchanged; string.Format later renders a null as an
            // empty string.
            if (String.IsNullOrEmpty(value)) return value;
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Drops & | < > ^ " % and line breaks, for example "12&3%\"4" becomes "1234".
                // Without this a value could end the quoted URL, chain another cmd command, expand
                // a variable, or end the line written to stdin.
                if ("&|<>^\"%\r\n".IndexOf(c) < 0)
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 启动北控会议客户端桌面
        /// </summary>
        /// <param name="clientServerAddress">会议客户端服务器ip</param>
        /// <param name="clientServerPort">会议客户端服务器port</param>
        /// <param name="roomid">会议id</param>
        /// <param name="userNumber">用户编号</param>
        /// <param name="userPwd">用户编号密码</param>
        private void StartBKMeetingAction(string clientServerAddress, string clientServerPort, string roomid, string userNumber, string userPwd)
        {

            try
            {
                Process pro = new Process();
                pro.StartInfo.FileName = "cmd.exe";
                pro.StartInfo.UseShellExecute = false;                    //是否需要外壳模式启动该process （是否用操作系统外壳程序启动程序）
                pro.StartInfo.RedirectStandardInput = true;               //重定向标准输入，用于写入命令
                pro.StartInfo.RedirectStandardOutput = true;              //重定向标准输出
                pro.StartInfo.RedirectStandardError = true;               //重定向标准错误输出
                pro.StartInfo.CreateNoWindow = true;                      //  是否不显示cmd窗口
                // cmd reads commands from the redirected stdin; closing it after the single
                // WriteLine lets cmd reach end of input and exit.
                pro.Start();


                #region 参数设置

                string _urlHead = "FSMeeting";
                string _roomId = SanitizeCommandValue(roomid);
                string _userName = SanitizeCommandValue(userNumber);
                string _userPassword = SanitizeCommandValue(userPwd);
                string _serverAddress = SanitizeCommandValue(clientServerAddress) + ":" + SanitizeCommandValue(clientServerPort); ;
                string _userType = "supplier";
                // rundll32 url.dll FileProtocolHandler opens the URL with the handler registered
                // for its scheme. The quote after room_id keeps cmd from treating the & separators
                // in the URL as command separators.
                string parameterFormat = "rundll32 url.dll FileProtocolHandler {0}://room_id={1}\"&user_number={2}&user_pwd={3}&user_api={4}&user_type={5}\"";
                string parameterString = string.Format(parameterFormat, _urlHead, _roomId, _userName, _userPassword, _serverAddress, _userType);

                // Logs the same format with the password replaced by asterisks.
                LogHelper.WriteLog("启动北控摄像头参数：parameterString：" + string.Format(parameterFormat, _urlHead, _roomId, _userName, "******", _serverAddress, _userType));
                #endregion

                pro.StandardInput.WriteLine(parameterString);
                pro.StandardInput.Close();
                // The Process object is disposed only through this Exited handler, which requires
                // EnableRaisingEvents to be true.
                pro.Exited += delegate { pro.Dispose(); };
                pro.EnableRaisingEvents = true;

            }
            catch (Exception ex)
            {

                // This catch can run on the registration thread, so the error is shown through
                // Invoke.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.Show("启动摄像头：" + ex.Message);
                }));
            }
        }

        /// <summary>
        /// 启动好视通会议客户端桌面
        /// </summary>
        /// <param name="roomid"></param>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
        /// <param name="TCP"></param>
        /// <param name="ServerPort"></param>
        private void StartHSTMeetingAction(string roomid, string userName, string userPwd, string TCP, string ServerPort)
        {
            // The client is looked for under FMClient\FMDesktop in the application's startup
            // folder.
            string path = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + "\\FMClient\\FMDesktop";
            try
            {
                Process pro = new Process();
                pro.StartInfo.FileName = "cmd.exe";
                pro.StartInfo.UseShellExecute = false;                    //是否需要外壳模式启动该process （是否用操作系统外壳程序启动程序）
                pro.StartInfo.RedirectStandardInput = true;               //重定向标准输入，用于写入命令
                pro.StartInfo.RedirectStandardOutput = true;              //重定向标准输出
                pro.StartInfo.RedirectStandardError = true;               //重定向标准错误输出
                pro.StartInfo.CreateNoWindow = true;                      //  是否不显示cmd窗口
                pro.Start();
                #region 参数设置

                string room_id = SanitizeCommandValue(roomid);
                string user_name = SanitizeCommandValue(userName);
                string user_pwd = SanitizeCommandValue(userPwd);
                string svrip = SanitizeCommandValue(TCP) + ":" + SanitizeCommandValue(ServerPort);
                string formid = "1";
                string run = "W3,WV9,RV";

                // Here & is a deliberate separator: cmd changes to the client folder, then runs
                // FastMeeting there. The sanitized values cannot add a third command.
                string parameterFormat = "cd {0} & FastMeeting -rid {1} -uname {2} -rpwd {3} -stype {4} -link TCP:{5} -run {6}";
                string parameterString = String.Format(parameterFormat, path, room_id, user_name, user_pwd, formid, svrip, run);

                // The password argument is masked in the log; the executed command keeps the real
                // value.
                LogHelper.WriteLog("启动好视通摄像头参数：parameterString：" + String.Format(parameterFormat, path, room_id, user_name, "******", formid, svrip, run));

                #endregion
                pro.StandardInput.WriteLine(parameterString);
                pro.StandardInput.Close();
                pro.Exited += delegate { pro.Dispose(); };
                pro.EnableRaisingEvents = true;

            }
            catch (Exception ex)
            {
                // Only ever called from the click handler on the UI thread, so the message is
                // shown directly without Invoke.
                FrmMessage.Show("启动好视通摄像头：" + ex.Message);
            }
        }
    }
}
