/*
 * Sets up visual styles and GDI-based text rendering, then runs FrmMessageCenter on the STA thread
 * until that form closes.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.MessageCenterService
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
            Application.Run(new FrmMessageCenter());
        }
    }
}
