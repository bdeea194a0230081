/*
 * A WinForms Label that paints itself as a filled, outlined shape with rounded corners, then draws
 * its text on top. The constructor turns on user painting and double buffering, so OnPaint does
 * the drawing. OnPaint builds the shape with CreatePath and turns TextAlign into a StringFormat
 * with CreateStringFormat. Each property setter calls Invalidate, so a change shows on the next
 * paint.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Comm.Controls.VCL {
    public class LabelRoundEx: Label {
        /// <summary>
        /// Chooses which corners CreatePath rounds. All rounds four corners. Left, Right, Top and
        /// Bottom round the two corners on that side. None, or a radius of zero or less, gives a
        /// plain rectangle.
        /// </summary>
        public enum RoundStyle {
            None = 0,
            All = 1,
            Left = 2,
            Right = 3,
            Top = 4,
            Bottom = 5
        }


        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();


        }

        #region 私有变量
        const int WM_PAINT = 0x000F;


        private Color _borderColor = Color.SkyBlue;
        private int _radius = 10;
        private RoundStyle _roundeStyle = RoundStyle.All;
        private Color _roundBackColor = Color.FromArgb(0xFF, 0xFF, 0xE1);
        #endregion

        public LabelRoundEx() {
            // AutoSize is switched off so the fixed 100x33 size holds instead of the label
            // resizing to fit its text.
            this.AutoSize = false;
            this.Size = new Size(100, 33);
            this.TextAlign = ContentAlignment.MiddleCenter;
            InitializeComponent();
            // AllPaintingInWmPaint with UserPaint means the shape and text come from OnPaint.
            // ResizeRedraw repaints on every resize so the shape follows the new bounds.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e) {
            // The base paint runs first, so the filled shape and text drawn below are painted over
            // whatever it produced.
            base.OnPaint(e);
            Rectangle rect = base.DisplayRectangle;
            // The rectangle shrinks one pixel on each side so the outline stays inside the
            // control. For example, a 100x33 display rectangle becomes (1,1,98,31).
            rect = Rectangle.Inflate(rect, -1, -1);
            using (GraphicsPath path = CreatePath(rect, _radius, _roundeStyle, false)) {
                using (Brush brush = new SolidBrush(RoundBackColor))
                using (Pen pen = new Pen(_borderColor)) {
                    e.Graphics.FillPath( brush, path );
                    e.Graphics.DrawPath( pen, path );
                }
            }
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (StringFormat format = CreateStringFormat(TextAlign)) {
                // The text is laid out in the same shrunken rectangle as the shape, so alignment
                // is measured inside the border.
                e.Graphics.DrawString(Text, Font, textBrush, rect, format);
            }
        }

        /// <summary>
        /// ContentAlignment values are bit flags: top row 0x1/0x2/0x4, middle row 0x10/0x20/0x40,
        /// bottom row 0x100/0x200/0x400. Mask 0x111 selects the left column and 0x222 the centre
        /// column; 0x007 selects the top row and 0x070 the middle row. MiddleCenter (0x20) fails
        /// 0x111 but passes 0x222, so it gets Center. It fails 0x007 but passes 0x070, so it also
        /// gets a Center line alignment.
        /// </summary>
        private static StringFormat CreateStringFormat(ContentAlignment align) {
            StringFormat format = new StringFormat();
            int a = (int)align;
            if ((a & 0x111) != 0) format.Alignment = StringAlignment.Near;
            else if ((a & 0x222) != 0) format.Alignment = StringAlignment.Center;
            else format.Alignment = StringAlignment.Far;
            if ((a & 0x007) != 0) format.LineAlignment = StringAlignment.Near;
            else if ((a & 0x070) != 0) format.LineAlignment = StringAlignment.Center;
            else format.LineAlignment = StringAlignment.Far;
            return format;
        }


        

        /// <summary>
        /// Each arc's bounding box is radius by radius, so a corner curve spans radius pixels. When
        /// correction is true, one pixel is taken off the right and bottom coordinates.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            var path = new GraphicsPath();

            if (radius <= 0)
            {
                path.AddRectangle(rect);//矩形
            }
            else
            {
                var correct = correction ? 1 : 0;
                switch (style)
                {
                    case RoundStyle.None:
                        path.AddRectangle(rect);//矩形
                        break;
                    case RoundStyle.All:
                        // The arcs run clockwise from top-left (180°), top-right (270°),
                        // bottom-right (0°) and bottom-left (90°). GraphicsPath joins consecutive
                        // segments with straight lines, and those lines form the sides.
                        path.AddArc(rect.X, rect.Y, radius, radius, 180.0f, 90.0f);
                        path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270.0f, 90.0f);
                        path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0.0f, 90.0f);
                        path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90.0f, 90.0f);
                        break;
                    case RoundStyle.Left:
                        path.AddArc(rect.X, rect.Y, radius, radius, 180.0f, 90.0f);
                        // The square side is one explicit line. The path links it to the
                        // neighbouring arcs automatically.
                        path.AddLine(rect.Right - correct, rect.Y, rect.Right - correct, rect.Bottom - correct);
                        path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90.0f, 90.0f);
                        break;
                    case RoundStyle.Right:
                        path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270.0f, 90.0f);
                        path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0.0f, 90.0f);
                        path.AddLine(rect.X, rect.Bottom - correct, rect.X, rect.Y);
                        break;
                    case RoundStyle.Top:
                        path.AddArc(rect.X, rect.Y, radius, radius, 180.0f, 90.0f);
                        path.AddArc(rect.Right - radius - correct, rect.Y, radius, radius, 270.0f, 90.0f);
                        path.AddLine(rect.Right - correct, rect.Bottom - correct, rect.X, rect.Bottom - correct);
                        break;
                    case RoundStyle.Bottom:
                        path.AddArc(rect.Right - radius - correct, rect.Bottom - radius - correct, radius, radius, 0.0f, 90.0f);
                        path.AddArc(rect.X, rect.Bottom - radius - correct, radius, radius, 90.0f, 90.0f);
                        path.AddLine(rect.X, rect.Y, rect.Right - correct, rect.Y);
                        break;
                }
            }
            // CloseFigure adds the last edge from the final point back to the first one, for
            // example the left side in the All case.
            path.CloseFigure();
            return path;
        }

        #region 属性
        [DefaultValue(typeof(Color), "SkyBlue"), Description("控件边框颜色")]
        public Color BorderColor {
            get { return _borderColor; }
            // Setters store the value without validation and repaint. A zero or negative Radius
            // draws a plain rectangle.
            set { _borderColor = value; Invalidate(); }
        }
        [DefaultValue(typeof(int), "10"), Description("圆角弧度大小")]
        public int Radius {
            get { return _radius; }
            set { _radius = value; Invalidate(); }
        }

        public RoundStyle RoundeStyle {
            get { return _roundeStyle; }
            set { _roundeStyle = value; Invalidate(); }
        }

        public Color RoundBackColor {
            get { return _roundBackColor; }
            set {
                // RoundBackColor only repaints when the colour actually changes, so assigning the
                // same value costs nothing.
                if (_roundBackColor != value) {
                    _roundBackColor = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region 功能
        /// <summary>
        /// Outline-only counterpart of the painting in OnPaint. Width and height shrink by one so
        /// the pen's right and bottom edges land inside rect.
        /// </summary>
        private void DrawBorder(Graphics g, Rectangle rect, RoundStyle roundStyle, int radius) {
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false)) {
                using (Pen borderPen = new Pen(this.BorderColor)) {
                    g.DrawPath(borderPen, path);
                }
            }
        } 
        #endregion

        #region gc
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is created in InitializeComponent. It is released only on an explicit
            // Dispose, when disposing is true.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 控件生成代码
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
} 
