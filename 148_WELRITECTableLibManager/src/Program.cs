/*
 * Starts the Windows Forms application on an STA thread and runs the general table manager form as
 * its main window until that form closes.
 */
using System;
using System.Windows.Forms;
using WELRITEC.TableLibManager.Views.Manage;


namespace WELRITEC.TableLibManager
{
    /// <summary>
    /// 程序主类，主要用于运行表格管理界面
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// 程序主入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the form closes, so nothing placed after this call runs while the
            // UI is open.
            System.Windows.Forms.Application.Run(new FrmGeneralTableManager());
        }
    }
}
