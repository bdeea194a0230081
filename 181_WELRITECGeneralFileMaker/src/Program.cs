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
            // 068 的项目页面以平台给出的启动参数字符串启动本工具；没有参数时离线启动
            if (args.Length > 0)
            {
                Consts.StartArgs = args[0];
                Consts.StartupType = Consts.OnLine;
                Functions.ParseStartArgs(args[0]);
            }
            else
            {
                Consts.StartupType = Consts.OffLine;
            }
            Functions.StartRun();
        }
    }
}
