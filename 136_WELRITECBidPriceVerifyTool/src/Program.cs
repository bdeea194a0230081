using System;
using System.Windows.Forms;

namespace WELRITEC.BidPriceVerifyTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The bidding document's folder: the one argument, else the folder the tool starts in (the
            // form copies from it and can't list an empty path).
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain(args.Length > 0 ? args[0] : Environment.CurrentDirectory));
        }
    }
}
