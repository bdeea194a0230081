using System;
using System.Windows.Forms;

namespace WELRITEC.ComplaintsObjection
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点（288 由文件加载其控件，项目详情页由导航创建其模块，不经此启动）。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
