using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    /// <summary>
    /// 圆角边框面板
    /// </summary>
    public class CtrlCirculatePanel : Panel
    {
        public enum RoundStyle
        {
            None,
            ALL
        }

        public RoundStyle RoundeStyle { get; set; } = RoundStyle.ALL;

        public Color BorderColor { get; set; } = Color.FromArgb(237, 242, 246);

        public int Radius { get; set; } = 6;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (Pen pen = new Pen(BorderColor))
            {
                if (RoundeStyle == RoundStyle.None || Radius <= 0)
                {
                    e.Graphics.DrawRectangle(pen, rect);
                    return;
                }
                using (GraphicsPath path = new GraphicsPath())
                {
                    int d = Radius * 2;
                    path.AddArc(rect.X, rect.Y, d, d, 180, 90);
                    path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
                    path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
                    path.CloseFigure();
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }
    }
}
