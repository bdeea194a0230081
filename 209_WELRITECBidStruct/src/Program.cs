/*
 * Starts the program on an STA thread and runs MainForm as the main window until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.Bid.Struct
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
            Application.Run(new MainForm());
        }
    }
}
