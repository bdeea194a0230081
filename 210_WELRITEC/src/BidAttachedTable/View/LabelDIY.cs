/*
 * A Label that shows its full text in a tooltip on mouse enter, but only when AutoEllipsis is on
 * and the last paint found the text does not fit. OnPaint measures the text and stores the result
 * in showToolTip, and OnMouseEnter reads it, so no tooltip appears before the label has painted
 * once. controlToolTip stops Show and Hide from re-entering the mouse handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidAttachedTable.View
{
    /// <summary>
    /// 自定义Label控件
    /// </summary>
    public class LabelDIY : Label
    {
        private readonly ToolTip textToolTip = new ToolTip();
        /// <summary>
        /// True only while Show runs, so a mouse event raised during that call skips the tooltip
        /// logic.
        /// </summary>
        private bool controlToolTip = false;
        /// <summary>
        /// 是否显示ToolTip
        /// </summary>
        private bool showToolTip = false;

        /// <summary>
        /// onmouseenter事件
        /// </summary>
        /// <param name="e">事件对象</param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            //防止Show方法引发MouseEnter
            if (!controlToolTip && !DesignMode && AutoEllipsis && showToolTip &&
                textToolTip != null)
            {
                try
                {
                    // The finally block resets the guard even if Show throws; without it, the
                    // tooltip would never show or hide again.
                    controlToolTip = true;
                    textToolTip.Show(Text, this);
                }
                finally
                {
                    controlToolTip = false;
                }
            }
            base.OnMouseEnter(e);
        }
        /// <summary>
        /// onmouseleave事件
        /// </summary>
        /// <param name="e">事件对象</param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            //防止Hide方法引发MouseLeave
            if (!controlToolTip && textToolTip != null)
            {
                // Leaving clears and hides the tooltip unless a Show call is still in progress.
                textToolTip.RemoveAll();
                textToolTip.Hide(this);
            }
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// onpaint事件
        /// </summary>
        /// <param name="e">事件对象</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            //开启自动省略时判断文本是否显示完整
            if (AutoEllipsis)
            {
                //计算该标签的显示大小
                Rectangle clientRectangle = ClientRectangle;
                // Text counts as cut off when the preferred size exceeds the client area; for
                // example, a client width of 80 against a preferred width of 120 sets showToolTip.
                Size preferredSize = GetPreferredSize(new Size(clientRectangle.Width, clientRectangle.Height));
                showToolTip = clientRectangle.Width < preferredSize.Width ||
                              clientRectangle.Height < preferredSize.Height;
            }
            else
            {
                //未开启自动省略时不显示提示
                showToolTip = false;
            }
            base.OnPaint(e);
        }
    }
}
