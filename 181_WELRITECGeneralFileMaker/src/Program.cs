using System;
using WELRITEC.GeneralFileMaker.Common;

namespace WELRITEC.GeneralFileMaker
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：068 的项目页面以启动参数字符串启动本工具
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Consts.StartArgs = args[0];
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new FrmMain());
        }
    }
}
