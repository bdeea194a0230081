/*
 * A label that shows its full text in a tooltip while the mouse is over it, but only when
 * AutoEllipsis is on and the text does not fit. OnPaint decides whether the text is clipped and
 * stores that in showToolTip, and OnMouseEnter reads the flag. The tooltip can therefore appear
 * only after the label has painted at least once.
 */
using System;




using System.Drawing;

using System.Windows.Forms;

using WELRITEC.BaseHelper;



namespace WELRITEC.BidQualificationService.View
{
    public class LabelDIY : System.Windows.Forms.Label
    {

        private readonly ToolTip textToolTip = new ToolTip();

        /// <summary>
        /// Set only while the tooltip is being shown, so an enter or leave event raised during Show
        /// does not run the show or hide logic again.
        /// </summary>
        private bool controlToolTip = false;
        private bool showToolTip = false;
        /// <summary>
        /// 鼠标进入显示提示内容
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (!controlToolTip && !this.DesignMode)
            {
                if (this.AutoEllipsis && showToolTip && textToolTip != null)
                {
                    try
                    {
                        controlToolTip = true;
                        textToolTip.Show(this.Text, this);
                    }
                    finally
                    {
                        controlToolTip = false;
                    }
                }
            }

            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 鼠标离开隐藏提示气泡
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!controlToolTip)
            {
                if (textToolTip != null)
                {
                    // Hiding is done whether or not a tooltip was shown, so leaving always clears
                    // any balloon.
                    this.textToolTip.RemoveAll();
                    this.textToolTip.Hide(this);
                }
            }
            base.OnMouseLeave(e);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.AutoEllipsis)
            {
                Rectangle r = this.ClientRectangle;
                // The preferred size is measured against the current client area. A client area of
                // 80x20 with a preferred size of 120x20 means the text is cut short, so the
                // tooltip is enabled.
                Size sz = this.GetPreferredSize(new Size(r.Width, r.Height));
                showToolTip = r.Width < sz.Width || r.Height < sz.Height;
            }
            else
            {
                showToolTip = false;
            }
            base.OnPaint(e);
        }

    }
}
