/*
 * Starts the desktop program: it sets visual styles and GDI text rendering before any window
 * exists, then runs FrmMain on the STA main thread until that form closes.
 */
using System;
using System.Windows.Forms;
using Comm.Controls;

namespace WELRITEC.StructuralIndicators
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
            Application.Run(new FrmMain("", "", "", true, false, "", "", false, true, "",null,true));
        }
    }
}
