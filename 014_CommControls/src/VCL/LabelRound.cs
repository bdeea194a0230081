using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Comm.Controls.VCL
{
    /// <summary>
    /// 圆角标签：在标签背景色上按 RoundeStyle 画圆角，并用 BorderColor 绘制圆角边框
    /// </summary>
    public class LabelRound : Label
    {
        /// <summary>
        /// 圆角的样式（Left/Right/Top/Bottom 表示该侧的两个角为圆角；其余名称为同一样式的别名）
        /// </summary>
        public enum RoundStyle
        {
            None = 0,
            All = 1,
            Left = 2,
            Right = 3,
            Top = 4,
            Bottom = 5,
            none = None,
            Cut = None,
            FiveSoild = None,
            AllRound = All,
            RoundAll = All,
            Round = All,
            Rounded = All,
            eRoundAllCorner = All,
            Radius = All,
            Ratio = All,
            Round4 = All,
            LT_RT_RB_LB = All,
            TopLeftBottomLeft = Left,
            LeftHalfRound = Left,
            LeftRoundAndRightAngle = Left,
            FillLeftRoundRectangle = Left,
            RightSquare = Left,
            TopLeft = Top,
            TL = Top
        }

        private Color _borderColor = Color.FromArgb(23, 169, 254);
        private int _radius = 10;
        private RoundStyle _roundeStyle = RoundStyle.All;

        public LabelRound()
        {
            this.SetStyle(ControlStyles.UserPaint |
                           ControlStyles.ResizeRedraw |
                           ControlStyles.SupportsTransparentBackColor |
                           ControlStyles.AllPaintingInWmPaint |
                           ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 控件边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "23, 169, 254"), Description("控件边框颜色")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 圆角弧度大小
        /// </summary>
        [DefaultValue(typeof(int), "10"), Description("圆角弧度大小")]
        public int Radius
        {
            get { return _radius; }
            set { _radius = value; Invalidate(); }
        }

        /// <summary>
        /// 圆角样式
        /// </summary>
        [DefaultValue(RoundStyle.All), Description("圆角样式")]
        public RoundStyle RoundeStyle
        {
            get { return _roundeStyle; }
            set { _roundeStyle = value; Invalidate(); }
        }

        /// <summary>
        /// 圆角以外的部分用父控件的背景色，圆角以内用本控件的背景色
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_radius <= 0 || _roundeStyle == RoundStyle.None || Parent == null || BackColor.A < 255)
            {
                base.OnPaintBackground(e);
                return;
            }
            e.Graphics.Clear(Parent.BackColor);
            SmoothingMode sm = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = CreatePath(BorderRect))
            using (Brush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(brush, path);
            }
            e.Graphics.SmoothingMode = sm;
        }

        /// <summary>
        /// 先由标签绘制图片和文字，再绘制圆角边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SmoothingMode sm = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = CreatePath(BorderRect))
            using (Pen pen = new Pen(_borderColor))
            {
                e.Graphics.DrawPath(pen, path);
            }
            e.Graphics.SmoothingMode = sm;
        }

        /// <summary>
        /// 边框区域：右边和下边各收进一个像素，使边框线落在客户区内
        /// </summary>
        private Rectangle BorderRect
        {
            get { return new Rectangle(0, 0, Math.Max(ClientSize.Width - 1, 0), Math.Max(ClientSize.Height - 1, 0)); }
        }

        /// <summary>
        /// 生成圆角路径（Radius 为圆角所在矩形的边长）
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            int radius = Math.Min(_radius, Math.Min(rect.Width, rect.Height));
            if (radius <= 0 || _roundeStyle == RoundStyle.None)
            {
                path.AddRectangle(rect);
                return path;
            }
            bool topLeft = _roundeStyle == RoundStyle.All || _roundeStyle == RoundStyle.Left || _roundeStyle == RoundStyle.Top;
            bool topRight = _roundeStyle == RoundStyle.All || _roundeStyle == RoundStyle.Right || _roundeStyle == RoundStyle.Top;
            bool bottomRight = _roundeStyle == RoundStyle.All || _roundeStyle == RoundStyle.Right || _roundeStyle == RoundStyle.Bottom;
            bool bottomLeft = _roundeStyle == RoundStyle.All || _roundeStyle == RoundStyle.Left || _roundeStyle == RoundStyle.Bottom;
            if (topLeft)
                path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            else
                path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            if (topRight)
                path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            else
                path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
            if (bottomRight)
                path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            else
                path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            if (bottomLeft)
                path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            else
                path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
