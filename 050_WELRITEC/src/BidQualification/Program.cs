/*
 * Entry point that, on an STA thread, turns on visual styles and GDI+ text rendering for Windows
 * Forms, then returns.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.BidQualification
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
