using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV4.View.control
{
    /// <summary>
    /// The empty-list notice of the sign, decrypt and finish pages: a picture with a line of text
    /// under it, centred. Declared by no part; written from the designers that place it
    /// (PicImage, TipText).
    /// </summary>
    public class CtrlNotHaveBlock : UserControl
    {
        private Image _picImage;
        private string _tipText = "";

        public CtrlNotHaveBlock()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Image PicImage
        {
            get { return _picImage; }
            set { _picImage = value; Invalidate(); }
        }

        public string TipText
        {
            get { return _tipText; }
            set { _tipText = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Height / 3;
            if (_picImage != null)
            {
                e.Graphics.DrawImage(_picImage, (Width - _picImage.Width) / 2, y - _picImage.Height);
            }
            TextRenderer.DrawText(e.Graphics, _tipText, Font, new Rectangle(0, y + 10, Width, Font.Height + 8), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
        }
    }
}
