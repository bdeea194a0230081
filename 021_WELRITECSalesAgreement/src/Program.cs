/*
 * Process entry point that turns on visual styles and GDI+ text rendering by default; both must be
 * set before any window is created.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.SalesAgreement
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
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
