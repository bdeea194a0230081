/*
 * Application entry point that, on an STA thread, enables visual styles and makes GDI-based
 * TextRenderer drawing the default for Windows Forms controls.
 */
using System;
using System.Windows.Forms;
using WELRITEC.TenderStructure.Common;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 类指定了C#程序的默认起始点
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
