/*
 * Starts the application with a FrmHomeQuestionnaire, built by the two-string constructor that
 * loads no ad lists, as the main window.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.AD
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
            FrmHomeQuestionnaire frm = new FrmHomeQuestionnaire("", "");
            Application.Run(frm);
        }
    }
}
