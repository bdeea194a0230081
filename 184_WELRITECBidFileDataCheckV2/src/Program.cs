/*
 * Starts the Windows Forms application with visual styles enabled and runs FrmDome as the main
 * form until that form closes.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileDataCheckV2.Controller;

namespace WELRITEC.BidFileDataCheckV2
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
            Application.Run(new FrmDome());
        }
    }
}
