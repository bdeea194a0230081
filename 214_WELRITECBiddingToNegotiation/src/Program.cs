/*
 * Enables visual styles and runs FrmMain on a single-threaded apartment thread as the window whose
 * closing ends the application.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingToNegotiation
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
            Application.Run(new FrmMain());
        }
    }
}
