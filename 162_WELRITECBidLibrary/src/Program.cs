/*
 * Starts the WinForms application with visual styles on and GDI text rendering as the default,
 * then runs FrmBidLibrary as the main form until it closes.
 */
using WELRITEC.BidLibrary.View;
using System;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary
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
            Application.Run(new FrmBidLibrary());
        }
    }
}
