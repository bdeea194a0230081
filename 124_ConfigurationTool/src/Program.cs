/*
 * Starts the configuration tool on an STA thread. Unhandled UI-thread exceptions are routed to
 * LogHelper.AppThreadException before FrmConfigureAddress runs as the main form.
 */
using System;
using System.Windows.Forms;
using Comm.Library;
using System.Threading;


namespace ConfigurationTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(LogHelper.AppThreadException);
            System.Windows.Forms.Application.Run(new FrmConfigureAddress());
        }
    }
}
