using System;
using System.Text;
using WELRITEC.BaseModel;
using System.Runtime.InteropServices;
using Comm.Library.Log;

namespace WELRITEC.DeliveryBidFileV3.Controller
{
    /// <summary>
    /// 深度交互消息发送控制器
    /// </summary>
    class SendMessageController
    {
        private static readonly object _obj = new object();
        private static SendMessageController instance = null;

        /// <summary>
        /// windows 消息ID
        /// </summary>
        const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// windows 消息ID-执行
        /// </summary>
        const int WParam_RUN = 0;

        /// <summary>
        /// 发送 Windows 消息
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="Msg">需要发送给的窗体标识</param>
        /// <param name="wParam">消息ID，在C#中不会使用到该参数，填0</param>
        /// <param name="lParam">需要发送的数据结构</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam,ref WindowsMessageItem lParam);

        /// <summary>
        /// 获取窗体句柄
        /// </summary>
        /// <param name="lpClassName">类名（见备注）</param>
        /// <param name="lpWindowName">窗体名，就是窗体左上角的文字，例如Form1的窗体名就是Form1，PowerBuilder下的窗口名通常就是其对应的标题</param>
        /// <returns>返回窗体句柄</returns>
        [DllImport("User32.dll")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// 发送消息控制器实例
        /// </summary>
        public static SendMessageController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new SendMessageController();
                    }
                }
                return SendMessageController.instance;
            }
        }
        /// <summary>
        /// 构造函数私有化
        /// </summary>
        SendMessageController()
        {
        }
        /// <summary>
        /// 发送消息，通知主系统干什么事情
        /// </summary>
        /// <param name="app">当前应用</param>
        /// <param name="pram">请求参数 json</param>
        /// <param name="appname">宿主系统的应用程序名</param>
        /// <param name="action">宿主系统的出发事件</param>
        /// <param name="title">宿主窗体标题</param>
        /// <param name="extraParams">扩展属性</param>
        internal void SendMessage(string app, string pram, string appname, string action, string title, params string[] extraParams)
        {
            // Fields are joined by '|' and each extra is appended with a leading '!'. For example,
            // app "A", pram "{}", appname "H", action "open" and extras "x", "y" give
            // "A|{}|H|open!x!y". With no extras the message ends at action.
            var message = app + "|" + pram + "|" + appname + "|" + action;
            foreach (string p in extraParams)
            {
                message += "!" + p;
            }
            SendMessage(message, title);
        }

        static void SendMessage(string message, string title)
        {
            string windowTitle = title;//宿主应用程序窗口标题
            // A null class name makes the window search match on the exact title alone. If no
            // window has that title, the message is only logged and dropped, and the caller is not
            // told.
            // user32只在Windows上有：其他系统上找不到宿主窗体
            int hwnd = Environment.OSVersion.Platform == PlatformID.Win32NT ? FindWindow(null,windowTitle) : 0;
            if (hwnd == 0)
            {
                LogHelper.WriteLog("没有找到宿主的主窗体");
                return;
            }
            // cbData is the UTF-8 byte count plus one, not the character count. For example, "ab"
            // gives 3 and "中" gives 4.
            byte[] sarr = System.Text.Encoding.UTF8.GetBytes(message);
            int len = sarr.Length;
            WindowsMessageItem data;
            data.dwData = (IntPtr)100;
            data.lpData = message;
            data.cbData = len + 1;
            // The result of the send is not checked.
            SendMessage(hwnd, WM_COPYDATA, WParam_RUN, ref data);
        }
    }
}
