/*
 * Application entry point for the pay program.
 */
namespace WELRITEC.Pay {
    using System;
    using System.Windows.Forms;
    using WELRITEC.ShoppingCartAndOrder;

    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until this first form closes, then Main returns.
            Application.Run(new FrmConfirmLayer());
        }
    }
}
