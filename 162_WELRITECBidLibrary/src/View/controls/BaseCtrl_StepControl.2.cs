/*
 * A Panel that paints itself as one arrow-shaped segment of a step indicator, filled with a color
 * chosen by its status. Setting CurrentStatus sends a synthetic paint message straight to WndProc.
 * Changing Radius or RoundeStyle invalidates the control instead. After the base handling of each
 * paint message, WndProc draws over the window through DrawColor. DrawColor builds the outline
 * with CreatePath, fills it, and records the fill in FillColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    public class BaseCtrl_StepControl : Panel
    {
        /// <summary>
        /// DrawColor maps these to fills: STEP_NONE light gray, STEP_UNFINISHED light pink,
        /// STEP_FINISHED light green.
        /// </summary>
        public enum CurrentStepStatus
        {
            STEP_NONE = 0,
            STEP_UNFINISHED = 1,
            STEP_FINISHED = 2
        };

        /// <summary>
        /// Picks the outline: START has a flat left edge and a pointed right tip, MIDDLE has a left
        /// notch and a right tip, and END has a left notch and a flat right edge.
        /// </summary>
        public enum StepStyle
        {
            STEP_START = 0,
            STEP_MIDDLE = 1,
            STEP_END = 2
        };

        /// <summary>
        /// Standard Win32 paint message identifier, compared against in WndProc.
        /// </summary>
        private static int WM_PAINT = 0xF;

        private CurrentStepStatus currentStatus;

        private StepStyle roundeStyle { get; set; }

        /// <summary>
        /// 控件当前的状态
        /// </summary>
        public CurrentStepStatus CurrentStatus
        {
            get
            {
                return this.currentStatus;
            }
            set
            {
                this.currentStatus = value;
                // 发送Message，及时刷新画面
                Message m = Message.Create(this.Handle, WM_PAINT, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        /// <summary>
        /// 控件填充的颜色
        /// </summary>
        public Color FillColor { get; private set; }

        /// <summary>
        /// Horizontal depth in pixels of the tip and the notch, not a corner radius.
        /// </summary>
        private int radius = 10;

        public BaseCtrl_StepControl()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Painting happens only in WM_PAINT; WndProc also drops the erase-background message,
            // so the panel does not flicker between erase and fill.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        } 

        /// <summary>   
        /// 创建步骤形状的路径   
        /// </summary>   
        private static GraphicsPath CreatePath(Rectangle rect, int radius, StepStyle step, bool correction)
        {
            GraphicsPath roundPath = new GraphicsPath();
            switch (step)
            {
                case StepStyle.STEP_START:
                    roundPath.AddLine(rect.X, rect.Y, rect.X + rect.Width - radius, rect.Y);
                    roundPath.AddLine(rect.X + rect.Width - radius, rect.Y, rect.X + rect.Width, rect.Y + rect.Height / 2);
                    roundPath.AddLine(rect.X + rect.Width, rect.Y + rect.Height / 2, rect.X + rect.Width - radius, rect.Y + rect.Height);
                    roundPath.AddLine(rect.X + rect.Width - radius, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                    roundPath.AddLine(rect.X, rect.Y + rect.Height, rect.X, rect.Y);
                    break;
                case StepStyle.STEP_MIDDLE:
                    roundPath.AddLine(rect.X, rect.Y, rect.X + rect.Width - radius, rect.Y);
                    roundPath.AddLine(rect.X + rect.Width - radius, rect.Y, rect.X + rect.Width, rect.Y + rect.Height / 2);
                    roundPath.AddLine(rect.X + rect.Width, rect.Y + rect.Height / 2, rect.X + rect.Width - radius, rect.Y + rect.Height);
                    roundPath.AddLine(rect.X + rect.Width - radius, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                    // Cuts the notch: the left edge goes in to (X+radius, mid-height) and back
                    // out, so a middle segment fits against the previous segment's tip.
                    roundPath.AddLine(rect.X, rect.Y + rect.Height, rect.X + radius, rect.Y + rect.Height / 2);
                    roundPath.AddLine(rect.X + radius, rect.Y + rect.Height / 2, rect.X, rect.Y);
                    break;
                case StepStyle.STEP_END:
                    roundPath.AddLine(rect.X, rect.Y, rect.X + rect.Width, rect.Y);
                    roundPath.AddLine(rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                    roundPath.AddLine(rect.X + rect.Width, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                    roundPath.AddLine(rect.X, rect.Y + rect.Height, rect.X + radius, rect.Y + rect.Height / 2);
                    roundPath.AddLine(rect.X + radius, rect.Y + rect.Height / 2, rect.X, rect.Y);
                    break;
                default:
                    break;
            }
            return roundPath;
        }

        /// <summary>
        /// 缩进长度
        /// </summary>
        [System.ComponentModel.DefaultValue(10), System.ComponentModel.Description("缩进长度")]
        public int Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                // Invalidate queues a normal repaint; a value of 0 or less makes WndProc skip the
                // custom drawing entirely.
                Invalidate();
            }
        }

        public StepStyle RoundeStyle
        {
            get { return roundeStyle; }
            set
            {
                roundeStyle = value;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x14)     // 屏蔽擦除背景的消息，禁止背景刷新。    
                {
                    return;
                }
                // The base handler runs first, so the shape is painted over whatever the default
                // Panel painting left.
                base.WndProc(ref m);
                if (m.Msg == WM_PAINT)     
                {
                    if (Radius > 0)
                    {
                        // 创建临时绘图工具   
                        using (Graphics g = Graphics.FromHwnd(this.Handle))
                        {
                            Rectangle rect = new Rectangle();
                            rect.Width = this.Width;
                            rect.Height = this.Height;
                            // 按当前状态绘制填充颜色
                            DrawColor(g, rect, RoundeStyle, Radius);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any drawing or message failure is shown to the user instead of propagating out
                // of the window procedure.
                MessageBox.Show(ex.Message);
            }
        }

        public void DrawColor(Graphics g, Rectangle rect, StepStyle roundStyle, int radius)
        {
            // Shrinks by one pixel so the outline's right and bottom lines land inside the
            // control; a 100-wide control draws its tip at x 99, not 100.
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false))
            {
                // 绘制外边框   
                using (Pen p = new Pen(BackColor))
                {
                    // The outline uses BackColor and is then covered by the status fill; a status
                    // outside the enum leaves the path unfilled and FillColor unchanged.
                    g.DrawPath(p, path);
                    switch (this.currentStatus)
                    {
                        case CurrentStepStatus.STEP_NONE:
                            g.FillPath(Brushes.LightGray, path);
                            this.FillColor = Color.LightGray;
                            break;
                        case CurrentStepStatus.STEP_UNFINISHED:
                            g.FillPath(Brushes.LightPink, path);
                            this.FillColor = Color.LightPink;
                            break;
                        case CurrentStepStatus.STEP_FINISHED:
                            g.FillPath(Brushes.LightGreen, path);
                            this.FillColor = Color.LightGreen;
                            break;
                    }
                }
            }
        }
    }
}
