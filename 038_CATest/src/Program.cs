using System;
using System.Windows.Forms;

namespace CATest
{
    static class Program
    {
        /// <summary>
        /// CA 与签章测试工具（CATest.exe，在 CA 目录中）：打开测试窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
