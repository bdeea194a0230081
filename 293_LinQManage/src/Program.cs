/*
 * Starts the Windows Forms program: visual styles and text rendering are set before any window
 * exists, then Form1 runs until closed.
 */
using System;
using System.Windows.Forms;

namespace LinQManage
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
