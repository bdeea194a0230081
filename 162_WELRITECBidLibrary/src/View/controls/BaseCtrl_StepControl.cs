/*
 * Panel that paints itself as one segment of a step bar, with a right-hand point and/or a
 * left-hand notch chosen by RoundeStyle and a fill color chosen by CurrentStatus. Drawing happens
 * in WndProc: after the base handler processes a paint message, the shape from CreatePath is drawn
 * straight onto the window by DrawColor. Radius and RoundeStyle only invalidate, while
 * CurrentStatus pushes a paint message through WndProc at once.
 */
using System;

namespace WELRITEC.BidLibrary.View.controls
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// 自定义步骤控件
    /// </summary>
    public class BaseCtrl_StepControl : Panel
    {
        /// <summary>
        /// Used both to recognise paint messages in WndProc and to build the one sent by the
        /// CurrentStatus setter.
        /// </summary>
        private const int WM_PAINT = 0x000F;//窗口绘制消息


        /// <summary>
        /// 缩进长度
        /// </summary>
        private int radius = 10;
        /// <summary>
        /// 步骤类型
        /// </summary>
        private StepStyle roundeStyle { get; set; }

        /// <summary>
        /// ResizeRedraw makes a resize repaint the whole surface, which matters because the shape
        /// spans the full control size.
        /// </summary>
        public BaseCtrl_StepControl()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        private CurrentStepStatus currentStatus;

        /// <summary>
        /// The setter repaints synchronously by handing a paint message straight to WndProc.
        /// Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        public CurrentStepStatus CurrentStatus{
            get { return currentStatus; }
            set {
                currentStatus  = value;
                Message message = Message.Create(this.Handle, WM_PAINT, IntPtr.Zero, IntPtr.Zero);
                this.WndProc(ref message);
                }
        }

        public Color FillColor
        {
            get;
            private set;
        }
        /// <summary>
        /// In DrawColor, STEP_NONE fills light gray, STEP_UNFINISHED light pink and STEP_FINISHED
        /// light green; the field defaults to STEP_NONE.
        /// </summary>
        public enum CurrentStepStatus { 
        
            STEP_NONE,
            STEP_UNFINISHED,
            STEP_FINISHED
        }
        /// <summary>
        /// STEP_START has a flat left edge and a right point, STEP_MIDDLE a left notch and a right
        /// point, STEP_END a left notch and a flat right edge.
        /// </summary>
        public enum StepStyle
        {
            STEP_START,

            STEP_MIDDLE,

            STEP_END,
        }
        /// <summary>
        /// Builds a closed outline from the top-left corner, with radius as the horizontal depth of
        /// point and notch, both at mid-height. For a 100x40 rect with radius 10, STEP_START gives
        /// (0,0), (90,0), (100,20), (90,40), (0,40), (0,0).
        /// </summary>
        private static GraphicsPath CreatePath(Rectangle rect, int radius, StepStyle step, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            switch (step)
            {
                case StepStyle.STEP_START:
                    path.AddLine(rect.X, rect.Y, rect.X + rect.Width - radius, rect.Y);
                    path.AddLine(rect.X + rect.Width - radius, rect.Y, rect.X + rect.Width, rect.Y + rect.Height / 2);
                    path.AddLine(rect.X + rect.Width, rect.Y + rect.Height / 2, rect.X + rect.Width - radius, rect.Y + rect.Height);
                    path.AddLine(rect.X + rect.Width - radius, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                    path.AddLine(rect.X, rect.Y + rect.Height, rect.X, rect.Y);
                    break;
                case StepStyle.STEP_MIDDLE:
                    path.AddLine(rect.X, rect.Y, rect.X + rect.Width - radius, rect.Y);
                    path.AddLine(rect.X + rect.Width - radius, rect.Y, rect.X + rect.Width, rect.Y + rect.Height / 2);
                    path.AddLine(rect.X + rect.Width, rect.Y + rect.Height / 2, rect.X + rect.Width - radius, rect.Y + rect.Height);
                    path.AddLine(rect.X + rect.Width - radius, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                    // Notch: the left edge runs in to (X + radius, mid-height) and back out to the
                    // top-left, forming an inward V.
                    path.AddLine(rect.X, rect.Y + rect.Height, rect.X + radius, rect.Y + rect.Height / 2);
                    path.AddLine(rect.X + radius, rect.Y + rect.Height / 2, rect.X, rect.Y);
                    break;
                case StepStyle.STEP_END:
                    path.AddLine(rect.X, rect.Y, rect.X + rect.Width, rect.Y);
                    path.AddLine(rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                    path.AddLine(rect.X + rect.Width, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                    path.AddLine(rect.X, rect.Y + rect.Height, rect.X + radius, rect.Y + rect.Height / 2);
                    path.AddLine(rect.X + radius, rect.Y + rect.Height / 2, rect.X, rect.Y);
                    break;
            }
            return path;
        }

        /// <summary>
        /// Zero or less turns the custom drawing off, since WndProc only draws when Radius &gt; 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "10"), System.ComponentModel.Description("缩进长度")]
        public int Radius
        {
            get { return this.radius; }
            set
            {
                this.radius = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 步骤类型
        /// </summary>
        public StepStyle RoundeStyle
        {
            get { return roundeStyle; }
            set
            {
                roundeStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The base panel paints first and the step shape is drawn over it on each paint message;
        /// exceptions are shown in a message box instead of leaving the message loop.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Message 0x0014 returns here without reaching base handling.
                if (m.Msg == 0x0014) return;
                base.WndProc(ref m);
                if (m.Msg == WM_PAINT)
                {
                    if (this.Radius > 0)
                    {
                        // Draws on a Graphics taken from the window handle; the rectangle starts
                        // at (0,0) with the control's full Width and Height.
                        using (Graphics gp = Graphics.FromHwnd(this.Handle))
                        {
                            Rectangle rect;
                            rect = new Rectangle();
                            rect.Width = this.Width;
                            rect.Height = this.Height;
                            DrawColor(gp, rect, this.RoundeStyle, this.Radius);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The path is outlined in the background color, then filled according to the currentStatus
        /// field rather than a parameter. FillColor records the fill last drawn.
        /// </summary>
        public void DrawColor(Graphics g, Rectangle rect, StepStyle roundStyle, int radius)
        {
            // Shrinking by one keeps the right and bottom edges visible: for a 100x40 control the
            // outline ends at x=99 and y=39.
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false))
            {
                using (Pen pen = new Pen(this.BackColor))
                {
                    g.DrawPath(pen, path);

                    switch (currentStatus)
                    {
                        case CurrentStepStatus.STEP_NONE:
                            g.FillPath(Brushes.LightGray, path);
                            FillColor = Color.LightGray;
                            break;
                        case CurrentStepStatus.STEP_UNFINISHED:
                            g.FillPath(Brushes.LightPink, path);
                            FillColor = Color.LightPink;
                            break;
                        case CurrentStepStatus.STEP_FINISHED:
                            g.FillPath(Brushes.LightGreen, path);
                            FillColor = Color.LightGreen;
                            break;
                    }
                }
            }
        }

    }
}
