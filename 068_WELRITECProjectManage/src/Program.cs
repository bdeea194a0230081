/*
 * Configures process-wide Windows Forms rendering options at startup on a single-threaded
 * apartment thread.
 */
using WELRITEC.BaseLibrary;
using System;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.ProjectManage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            // Must run before any control is created, or it throws; false selects GDI TextRenderer
            // drawing.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
