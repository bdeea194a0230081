/*
 * Holds the STA-marked entry point; Main returns at once without opening any form.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.BidOpeningObjection
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }
}
