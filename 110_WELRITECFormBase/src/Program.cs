/*
 * Application entry point that enables visual styles and switches controls to GDI text rendering
 * by default, then runs a demo form until it closes.
 */
using WELRITEC.FormBase.Controls.TabEx;
using System;
using System.Windows.Forms;

namespace WELRITEC.FormBase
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
            Application.Run(new FrmDemo());
        }
    }
}
