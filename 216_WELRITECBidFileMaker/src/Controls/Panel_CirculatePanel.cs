using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidFileMaker.Controls
{
    /// <summary>
    /// 圆角面板：Radius 为圆角半径，RoundeStyle 为是否圆角；CreatePath 给出面板的圆角外形（Panel_FillCirculatePanel 用它填充）
    /// </summary>
    public class Panel_CirculatePanel : Panel
    {
        public enum RoundStyle
        {
            None,
            ALL
        }

        [Description("圆角半径")]
        public int Radius { get; set; } = 6;

        [Description("圆角")]
        public RoundStyle RoundeStyle { get; set; } = RoundStyle.ALL;

        /// <param name="correction">true: 路径缩进一个像素（描边时不超出控件）</param>
        protected GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle roundStyle, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int shrink = correction ? 1 : 0;
            rect = new Rectangle(rect.X, rect.Y, rect.Width - shrink, rect.Height - shrink);
            if (roundStyle == RoundStyle.None || radius <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            int d = radius * 2;
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
