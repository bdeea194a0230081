/*
 * A Label that paints its text as usual and then draws a one-pixel outline over it, whose corners
 * can be rounded. RoundeStyle picks which corners are rounded, Radius sets the size of the corner
 * arcs and BorderColor sets the pen; each setter calls Invalidate so the next paint uses the new
 * value. CreatePath turns the client rectangle, radius and style into the GraphicsPath that
 * OnPaint strokes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    public class CtrlRoundLabel : Label
    {

        private const int WM_PAINT = 0xF;
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        /// <summary>
        /// Chooses which corners of the outline are rounded. None, or any radius of zero or less,
        /// gives a plain rectangle.
        /// </summary>
        public enum RoundStyle
        {
            None = 0,
            All = 1,
            Left = 2,
            Right = 3,
            Top = 4,
            Bottom = 5
        }

        /// <summary>
        /// These defaults match the DefaultValue attributes on BorderColor and Radius.
        /// </summary>
        private Color _borderColor = Color.SkyBlue;
        private int _radius = 10;
        private RoundStyle _roundeStyle = RoundStyle.All;

        public CtrlRoundLabel()
        {
            // AutoSize is turned off so the fixed 100 by 33 size holds whatever the length of the
            // text.
            this.AutoSize = false;
            this.Size = new Size(100, 33);
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.InitializeComponent();
            // UserPaint lets OnPaint draw the control, and ResizeRedraw repaints the whole control
            // on every resize so the outline follows the new bounds. The double-buffer flags draw
            // off-screen before showing, and SupportsTransparentBackColor allows a transparent
            // BackColor.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint draws the text first, so the outline is drawn on top of it.
            base.OnPaint(e);
            var rect = this.DisplayRectangle;
            // A one-pixel pen on the right and bottom edges of the full rectangle would fall
            // outside the client area. For a 100 by 33 label, the outline runs from 0,0 to 99,32.
            rect.Width -= 1;
            rect.Height -= 1;
            using (Pen pen = new Pen(_borderColor))
            using (GraphicsPath path = CreatePath(rect, _radius, _roundeStyle, false))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Builds a closed figure clockwise from the top-left. GraphicsPath joins each arc or line
        /// to the one before it with a straight segment, and CloseFigure joins the last back to the
        /// first. The radius is used as the width and height of each arc's bounding box, so Radius
        /// 10 draws corners on a circle 10 pixels across. correction moves the right and bottom
        /// edges in by one more pixel; the shown callers pass false.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            if (radius <= 0)
                path.AddRectangle(rect);
            else
            {
                int c = correction ? 1 : 0;
                switch (style)
                {
                    case RoundStyle.None:
                        path.AddRectangle(rect);
                        break;
                    // With rect 0,0,99,32 and radius 10, the four arc boxes start at (0,0),
                    // (89,0), (89,22) and (0,22).
                    case RoundStyle.All:
                        path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        path.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                        path.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                        path.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                        break;
                    // Only the left corners are arcs. The line is the straight right edge, and the
                    // segments joined between arcs and line form the straight top and bottom
                    // edges.
                    case RoundStyle.Left:
                        path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        path.AddLine(rect.Right - c, rect.Y, rect.Right - c, rect.Bottom - c);
                        path.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                        break;
                    // The line is the straight left edge, the joined segment before it is the
                    // bottom edge, and CloseFigure supplies the top edge.
                    case RoundStyle.Right:
                        path.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                        path.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                        path.AddLine(rect.X, rect.Bottom - c, rect.X, rect.Y);
                        break;
                    // The joined segment from the top-right arc down to the line forms the right
                    // edge, and CloseFigure supplies the left edge.
                    case RoundStyle.Top:
                        path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        path.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                        path.AddLine(rect.Right - c, rect.Bottom - c, rect.X, rect.Bottom - c);
                        break;
                    // The joined segment from the bottom-left arc up to the line forms the left
                    // edge, and CloseFigure supplies the right edge.
                    case RoundStyle.Bottom:
                        path.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                        path.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
                        path.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
                        break;
                }
            }
            path.CloseFigure();
            return path;
        }

        [DefaultValue(typeof(System.Drawing.Color), "SkyBlue"), Description("控件边框颜色")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                // Invalidate makes a colour change visible at once instead of waiting for the next
                // unrelated repaint.
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(int), "10"), Description("圆角弧度大小")]
        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                // Values of zero or less turn off rounding in CreatePath.
                this._radius = value;
                this.Invalidate();
            }
        }
        public RoundStyle RoundeStyle
        {
            get
            {
                return this._roundeStyle;
            }
            set
            {
                this._roundeStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        private void DrawBorder(Graphics g, Rectangle rect, RoundStyle roundStyle, int radius)
        {
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false))
            {
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion
    }
}
