using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// A dimmed layer over the screen that shows the given form modally on top of it and closes
    /// with it (the caller reads the result from that form). Declared by no part; written from
    /// SweepCodeDecryptController.
    /// </summary>
    public class FrmMask : Form
    {
        private readonly Form _frm;

        public FrmMask(Form frm)
        {
            _frm = frm;
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.Black;
            Opacity = 0.3;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _frm.StartPosition = FormStartPosition.CenterScreen;
            _frm.ShowDialog(this);
            Close();
        }
    }
}
