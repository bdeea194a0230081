/*
 * Panel derived from Panel_CirculatePanel that fills its rounded outline with FillColor after
 * normal painting. Changing FillColor or Status invalidates the control, so it repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidFileMaker.Controls
{
    public class Panel_FillCirculatePanel : Panel_CirculatePanel
    {
        /// <summary>
        /// Starts at INIT; setting it stores the value and triggers a repaint.
        /// </summary>
        private DetailStatus status = DetailStatus.INIT;

        private Color fillColor;

        public DetailStatus Status
        {
            get { return status; }
            set
            {
                status = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 填充色
        /// </summary>
        [Description("填充色")]
        public Color FillColor
        {
            get
            {
                return fillColor;
            }
            set
            {
                fillColor = value;
                this.Invalidate();
            }
        }

        public Panel_FillCirculatePanel()
        {
            // Double buffering, together with painting everything inside WM_PAINT, reduces flicker
            // when the fill is drawn after the base paint.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 0x14) // WM_ERASEBKGND
                    return; // Cancel erase background so paint messages flush immediately

                base.WndProc(ref m);

                // 0xF is WM_PAINT. After the base class paints, the rounded fill is drawn again
                // through a Graphics taken from the window handle, but only when Radius is above
                // zero.
                if (m.Msg == 0xF)
                {
                    if (this.Radius > 0)
                    {

                        using (Graphics g = Graphics.FromHwnd(this.Handle))
                        {
                            // The rectangle starts at the origin and covers the whole control.
                            Rectangle rect = new Rectangle();
                            rect.Width = this.Width;
                            rect.Height = this.Height;
                            DrawCorlor(g, rect, RoundeStyle, this.Radius);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception during message handling is shown in a message box instead of
                // leaving WndProc.
                MessageBox.Show(ex.Message);
            }
        }

        private void DrawCorlor(Graphics g, Rectangle rect, RoundStyle roundStyle, int radius)
        {
            // Shrinking the height by one pixel keeps the path's bottom edge inside the client
            // area; the width is not adjusted.
            rect.Height -= 1;
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false))
            {

                using (SolidBrush brush = new SolidBrush(this.FillColor))
                {
                    g.FillPath(brush, path);
                }
            } 
        }

        /// <summary>
        /// Explicit numeric values 0 to 3 keep each member's integer fixed if the status is stored
        /// or cast as a number.
        /// </summary>
        public enum DetailStatus
        {
            /// <summary>
            /// 初始状态，指标未填写
            /// </summary>
            INIT = 0,
            /// <summary>
            /// 警告，指标可能有误
            /// </summary>
            VIGILANCE = 1,
            /// <summary>
            /// 正常指标已填写
            /// </summary>
            NORMAL = 2,
            NONE = 3
        }
    }
}
