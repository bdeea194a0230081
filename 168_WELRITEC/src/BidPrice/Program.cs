/*
 * Starts the WinForms message loop with visual styles enabled and GDI-based text rendering as the
 * default, with FrmPrice as the main window.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.BidPrice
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
            Application.Run(new FrmPrice());
        }
    }
}
