/*
 * Draws a filled panel body with rounded corners, inset from the client area by RoundPadding. On
 * each paint, OnPaint computes the padded rectangle and DrawBorder shrinks it by one pixel.
 * DrawBorder then asks CreatePath for a closed outline shaped by RoundStyle, fills it with
 * RoundBackColor and strokes it with BorderColor at BorderLineWidth. The setters for radius, style
 * and fill color call SetRegion and Invalidate so changes are repainted; size changes and control
 * creation also call SetRegion.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace Comm.Controls.VCL
{
    /// <summary>
    /// 圆角面板
    /// </summary>
    public class PanelRound : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Defaults: gold outline, arc size 10, all four corners rounded, zero padding, and the
        /// fill color below.
        /// </summary>
        private Color _borderColor = Color.Gold;
        private int _radius = 10;
        private RoundStyle _roundeStyle = RoundStyle.All;
        private System.Windows.Forms.Padding _roundPadding=new System.Windows.Forms.Padding();
        private Color _roundBackColor = Color.FromArgb(255, 255, 225);

        private const int WM_PAINT = 0x000F;
     

        public PanelRound()
        {
            InitializeComponent();
            // UserPaint sends drawing to OnPaint, and ResizeRedraw repaints everything on resize,
            // which matters because the outline is rebuilt from the current client size; the
            // double-buffer flags avoid flicker.
            this.SetStyle(ControlStyles.UserPaint |
                           ControlStyles.ResizeRedraw |
                           ControlStyles.SupportsTransparentBackColor |
                           ControlStyles.AllPaintingInWmPaint |
                           ControlStyles.DoubleBuffer |
                           ControlStyles.OptimizedDoubleBuffer, true);

        }

        /// <summary>
        /// 圆角边距
        /// </summary>
        public System.Windows.Forms.Padding RoundPadding
        {
            get
            {
                return _roundPadding;
            }
            set
            {
                _roundPadding = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises the Paint event first, so anything Paint handlers draw inside
            // the outline is covered by the fill that follows.
            base.OnPaint(e);
            // The client area always starts at 0,0, so Right and Bottom equal its width and
            // height; for a 200 x 100 panel with padding 5 on every side this yields (5, 5, 190,
            // 90).
            Rectangle r = new Rectangle(this.ClientRectangle.Left + _roundPadding.Left, this.ClientRectangle.Top +
                _roundPadding.Top, this.ClientRectangle.Right - _roundPadding.Right - _roundPadding.Left,
                this.ClientRectangle.Bottom - _roundPadding.Bottom - _roundPadding.Top);
            DrawBorder(e.Graphics, r, RoundeStyle, Radius);
        }

        /// <summary>
        /// 生成圆角路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <param name="style"></param>
        /// <param name="correction"></param>
        /// <returns></returns>
        private GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction, bool regionRound)
        {

            // The caller owns the returned path and must dispose it, as DrawBorder does with a
            // using block.
            GraphicsPath path = new GraphicsPath();
            // With regionRound false, style and radius are ignored and a plain rectangle is
            // returned.
            if (!regionRound)
            {
                path.AddRectangle(rect);
                return path;
            }
            // correction pulls the right and bottom edges in by one pixel; DrawBorder passes
            // false, so corr is 0 there.
            int corr = correction ? 1 : 0;
            switch (style)
            {
                case RoundStyle.None:
                    path.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    // radius is the side of each arc's bounding square, so the visible corner
                    // radius is half of it: with Radius 10 each corner curves over 10 pixels with
                    // a radius of 5. The arcs run clockwise from the top-left (180 to 270
                    // degrees), and GraphicsPath joins consecutive arcs with straight edges.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - corr, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - corr, rect.Bottom - radius - corr, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - corr, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    // One-sided styles round only two corners; the added line forms the square
                    // side, and the path joins it to the arcs before and after it.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddLine(rect.Right - corr, rect.Y, rect.Right - corr, rect.Bottom - corr);
                    path.AddArc(rect.X, rect.Bottom - radius - corr, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - corr, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - corr, rect.Bottom - radius - corr, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - corr, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - corr, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - corr, rect.Bottom - corr, rect.X, rect.Bottom - corr);
                    break;
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - corr, rect.Bottom - radius - corr, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - corr, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - corr, rect.Y);
                    break;
            }
            // Closes the outline back to its first point; for a value matching no case the path
            // stays empty.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 内部的颜色
        /// </summary>
        public Color RoundBackColor
        {
            get
            {
                return _roundBackColor;
            }
            set
            {
                // Reacts only to an actual change, so assigning the same color causes no repaint.
                if (_roundBackColor != value)
                {
                    _roundBackColor = value;
                    SetRegion();
                    this.Invalidate();
                }
            }
        }

        [
        Description("控件边框颜色"),
        System.ComponentModel.DefaultValue(typeof(Color), "Gold"),
        ]
        public Color BorderColor
        {
            set
            {
                // Always repaints, even when the color is unchanged.
                _borderColor = value;
                this.Invalidate();
            }
            get
            { return _borderColor; }
        }


        /// <summary>
        /// These bracketed attributes apply to the _borderLineWidth field that follows; the
        /// property setter stores the width without repainting.
        /// </summary>
        [
        DefaultValue(typeof(int), "1"),
        Description("边框线宽度"),
        ]
        private int _borderLineWidth = 1;
        public int BorderLineWidth
        {
            get
            {
                return _borderLineWidth;
            }
            set
            {
                _borderLineWidth = value;
            }
        }


        [
        DefaultValue(typeof(int), "10"),
        Description("圆角弧度大小"),
        ]
        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
                SetRegion();
                Invalidate();
            }
        }
        public RoundStyle RoundeStyle
        {
            get
            {
                return _roundeStyle;
            }
            set
            {
                // Any RoundStyle alias may be assigned; it draws exactly like the member it
                // equals.
                _roundeStyle = value;
                SetRegion();
                Invalidate();
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="roundStyle"></param>
        /// <param name="radius"></param>
        private void DrawBorder(Graphics g, Rectangle rect, RoundStyle roundStyle, int radius)
        {
            // Shrinks one pixel on each side so a 1-pixel outline, centered on the path, stays
            // inside the padded rectangle: (5, 5, 190, 90) becomes (6, 6, 188, 88).
            rect.Inflate(-1, -1);
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false,true))
            {
                using (Brush backBsh = new SolidBrush(RoundBackColor))
                {
                    using (Pen borderColorPen = new Pen(BorderColor, BorderLineWidth))
                    {
                        // Fill comes before the outline so the border line is not covered by the
                        // fill.
                        g.FillPath(backBsh, path);
                        g.DrawPath(borderColorPen, path);
                    }
                }
            }
        }




        protected override void OnSizeChanged(EventArgs e)
        {
            // The base call runs first, so SetRegion sees the new size.
            base.OnSizeChanged(e);
            SetRegion();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetRegion();
        }

        private void SetRegion()
        {
        }


        /// <summary>
        /// 定义圆角的样式
        /// </summary>
        public enum RoundStyle
        {
            /// <summary>
            /// CreatePath switches on these numeric values, so every alias below draws the same as
            /// the member it shares a value with; for a shared value, Enum.ToString may report any
            /// of its names.
            /// </summary>
            None = 0,
            All = 1,
            Left = 2,
            Right = 3,
            Top = 4,
            Bottom = 5,
            /// <summary>
            /// 以下为调用方使用的其他名称，各自等同于上面的某一样式
            /// </summary>
            Rectangle = None,
            Ratio = All,
            Raduis4 = All,
            Radius = All,
            Round = All,
            RoundAll = All,
            Full = All,
            FourRound = All,
            CutCorner = All,
            BottomLeftAndTop = All,
            RoundDownLeftAndRightUp = All,
            LEFT_RIGHT = All,
            Up = Top,
            TopRight = Top,
            BottomRight = Bottom,
            BottomLeftAndBottomRight = Bottom
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Never assigned in this class, so Dispose skips it and only calls the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelRound
            // 
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
