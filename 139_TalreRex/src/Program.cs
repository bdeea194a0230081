using System;
using System.Windows.Forms;
using TalreRex.Utils;

namespace TalreRex
{
    static class Program
    {
        /// <summary>
        /// 签章辅助控件（TalreRex.exe）：读取版本信息，启动本地监听，打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            MainForm_Utils.ChkIsBetaVersion();
            MainForm_Utils.LisThread();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UTC_MainForm());
        }
    }
}
