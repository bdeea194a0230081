/*
 * Starts the Windows Forms application with visual styles and GDI+ text rendering off by default,
 * running Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.BidOpeningList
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
            Application.Run(new Form1());
        }
    }
}
