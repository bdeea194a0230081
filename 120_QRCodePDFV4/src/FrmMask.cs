using System;
using System.Drawing;
using System.Windows.Forms;

namespace QRCodePDF.V4
{
    /// <summary>
    /// 遮罩层：半透明铺满屏幕，在其上模态显示指定窗口，窗口关闭后遮罩也关闭
    /// （调用方从被显示窗口的DialogResult取结果）
    /// </summary>
    public class FrmMask : Form
    {
        private readonly Form _frm;

        public FrmMask(Form frm)
        {
            _frm = frm;
            this.Name = "FrmMask";
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.Black;
            this.Opacity = 0.3;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.Bounds;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _frm.StartPosition = FormStartPosition.CenterScreen;
            _frm.ShowDialog(this);
            this.Close();
        }
    }
}
