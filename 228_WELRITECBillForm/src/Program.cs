/*
 * Entry point that, on an STA thread, enables visual styles and default GDI text rendering, both
 * before any window is created.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BillForm;
using Comm.Controls;

namespace WELRITEC.BillForm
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
