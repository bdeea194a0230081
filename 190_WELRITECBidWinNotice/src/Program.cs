/*
 * Entry point of the Windows Forms client: it turns on visual styles and runs the main form
 * FrmMain until it closes.
 */
using System;
using System.Windows.Forms;


namespace WELRITEC.BidWinNotice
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
