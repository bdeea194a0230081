using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingDocumentInfoV2
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点（062 与 079 由文件加载其模块，不经此启动）。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
