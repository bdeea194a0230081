/*
 * Configures Windows Forms visual styles and the default text renderer when the process starts, on
 * a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.InventInfo
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
