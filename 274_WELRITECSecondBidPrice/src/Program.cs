/*
 * Sets the Windows Forms rendering defaults in Main and then returns without opening a form.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.SecondBidPrice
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
