/*
 * Starts the application on an STA thread and runs the version form until it closes.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.VersionFill
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmVersion());
        }
    }
}
