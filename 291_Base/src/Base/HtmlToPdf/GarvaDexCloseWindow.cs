/*
 * Waits for a top-level standard dialog titled "类型提示" and answers it by sending a click to its
 * "是(Y)" button through User32 calls. ClosePopWindow polls once per second on the calling thread.
 * It blocks that thread until the dialog is handled or until it gives up after 16 missed checks.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Base.HtmlToPdf
{
    public class GarvaDexCloseWindow
    {
        private const int WM_GETTEXT = 0x0D;

        private const int WM_SETTEXT = 0x0C;

        /// <summary>
        /// 0xF5 is the button-click message value; sent to a button handle, it acts as if the
        /// button were pressed.
        /// </summary>
        private const int WM_CLICK = 0xF5;

        /// <summary>
        /// 查找最上层的窗口
        /// </summary>  
        /// <param name="lpClassName">窗口类型</param>
        /// <param name="lpWindowName">窗口名</param>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// 从一个特定的窗口句柄开始遍历，然后找到下层的该类型的窗口
        /// </summary> 
        /// <param name="hwndParent">父窗口句柄</param>
        /// <param name="hwndChildAfter">在父窗口中第一个子窗口的句柄</param>
        /// <param name="lpszClass">指定的类型</param>
        /// <param name="lpszWindow">窗口名</param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// 发送一个按钮消息用来模拟鼠标点击按钮
        /// </summary>
        /// <param name="hWnd">按钮句柄</param>
        /// <param name="Msg">消息类型，对Button控件来说，BM_CLICK为模拟按钮被点击</param>
        /// <param name="wParam">使用默认0</param>
        /// <param name="lParam">对于button控件此参数为消息类型，这里使用0</param>
        /// <returns></returns>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);

        /// <summary>
        /// 关闭弹窗
        /// </summary>
        public static void ClosePopWindow(object obj)
        {
            // #32770 is the window class Windows uses for standard dialog boxes, so the lookup
            // matches only dialogs of that class with exactly the caption below.
            string dlgClassName = "#32770";

            string tipsText = "类型提示";

            string buttonClassName = "Button";

            string buttonText = "是(Y)";

            IntPtr dlgHandle = new IntPtr(0);
            IntPtr btnHandle = new IntPtr(0);

            //延迟15秒的时间
            int num = 0;

            while (true)
            {
                dlgHandle = FindWindow(dlgClassName, tipsText);
                if (!dlgHandle.Equals(IntPtr.Zero))
                {
                    // The button sits inside a nested dialog-class child with an empty caption.
                    // The search therefore goes two levels down: first that child, then a Button
                    // whose text is exactly 是(Y).
                    btnHandle = FindWindowEx(dlgHandle, new IntPtr(0), "#32770", "");
                    btnHandle = FindWindowEx(btnHandle, new IntPtr(0), buttonClassName, buttonText);

                    if (!btnHandle.Equals(IntPtr.Zero))
                    {
                        SendMessage(btnHandle, WM_CLICK, (IntPtr)0, "0");
                    }

                    // The loop ends once the dialog has been seen, whether or not the button was
                    // found and clicked.
                    break;
                }
                else
                {
                    Thread.Sleep(1000);

                    num++;

                    // num counts failed lookups, each followed by a one-second sleep. It reaches
                    // 16 on the sixteenth miss, so the method gives up after about 16 seconds of
                    // sleeping.
                    if (num > 15)
                    {
                        break;
                    }
                }
            }
        }
    }
}
