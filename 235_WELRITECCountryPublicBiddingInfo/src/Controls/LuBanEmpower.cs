/*
 * Shows a fixed-size borderless dialog over a background image, with transparent panels acting as
 * buttons. The OK and close panels set DialogResult to OK or Cancel, which ends a modal ShowDialog
 * call. The agreement panel opens FrmPact modally on top. Dragging the top strip moves the window.
 */
using System;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.Res.Properties;
using System.Runtime.InteropServices;
using WELRITEC.CountryPublicBiddingInfo.Properties;

namespace WELRITEC.CountryPublicBiddingInfo.Controls
{
    public partial class LuBanEmpower : Form
    {
        public LuBanEmpower()
        {
            InitializeComponent();
        }

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #region 移动窗口

        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // With no border or title bar, releasing mouse capture and sending this system command
            // hands the drag to Windows, which moves the form as if its caption were grabbed.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        #endregion
        #region 用户相关操作

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnAgreement_Click(object sender, EventArgs e)
        {
            // The using block disposes FrmPact once its modal ShowDialog returns.
            using (FrmPact info = new FrmPact())
            {
                info.StartPosition = FormStartPosition.CenterParent;
                info.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }

}
