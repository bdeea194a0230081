/*
 * Declares the STA-threaded entry point; Main takes the arguments and runs no statements.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.BidAttachedTable
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {


        }
    }
}
