using System;
using System.Windows.Forms;

namespace WELRITEC.UnStructuredEditor;
internal static class Program
{
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Only rendering defaults are set here; no form or message loop starts.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
