/*
 * A composite button built from a bordered panel that holds a text label, a one-pixel divider
 * label and an optional drop-down arrow label. IsCenterBlank picks one of two looks: outlined,
 * with a transparent fill and blue text, or filled, with a blue fill and white text. The hover
 * handlers paint the filled look on enter and restore the chosen look on leave. ButtonEnabled
 * paints grey disabled colours and detaches the click and hover handlers, so clicks stop raising
 * the public events. Only two flags are stored, and every setter or handler writes colours
 * straight onto the child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidFileBaseData.Controls
{
    public partial class CtrlButton : UserControl
    {
        /// <summary>
        /// Shared palette for every repaint; the blue matches the border, divider and text colour
        /// set in InitializeComponent.
        /// </summary>
        Color blueColor = Color.FromArgb(18, 67, 133);
        Color whiteColor = Color.White;
        Color TransparentColor = Color.Transparent;
        Color notEnabledColor = Color.Silver;

        /// <summary>
        /// Defaults to false, which matches the divider and arrow that InitializeComponent leaves
        /// hidden.
        /// </summary>
        private bool isShowPullDown = false;
        /// <summary>
        /// 是否显示下拉按钮
        /// </summary>
        public bool IsShowPullDown
        {
            set 
            {
                isShowPullDown = value;
                // The divider and arrow are shown or hidden together. Both are docked right and
                // the text label fills what is left, so showing them narrows the clickable text
                // area by 23 pixels (1 for the divider plus 22 for the arrow).
                if (isShowPullDown)
                {
                    labFg.Visible = true;
                    labPulldown.Visible = true;
                }
                else
                {
                    labFg.Visible = false;
                    labPulldown.Visible = false;
                }
            }
            get 
            {
                return isShowPullDown;
            }
        }

        /// <summary>
        /// Defaults to true, which matches the transparent text label and blue arrow image set in
        /// InitializeComponent.
        /// </summary>
        private bool isCenterBlank = true;
        /// <summary>
        /// 显示效果是否是中央为空白
        /// </summary>
        public bool IsCenterBlank
        {
            set 
            {
                isCenterBlank = value;
                // The setter repaints at once with the enabled colours of the chosen look and does
                // not read buttonEnabled.
                if (isCenterBlank)
                {
                    pnlbtn.BorderRenderStyle.LineColor = blueColor;
                    labButtonText.BackColor = TransparentColor;
                    labButtonText.ForeColor = blueColor;
                    labFg.BackColor = blueColor;
                    labPulldown.Image = Properties.Resources.down_blue;
                }
                else
                {
                    pnlbtn.BorderRenderStyle.LineColor = blueColor;
                    labButtonText.BackColor = blueColor;
                    labButtonText.ForeColor = whiteColor;
                    labFg.BackColor = whiteColor;
                    labPulldown.Image = Properties.Resources.down;
                }
            }
            get 
            {
                return isCenterBlank;
            }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string BtnText
        {
            // The text is kept only in the label; there is no backing field.
            set { labButtonText.Text=value; }
            get { return labButtonText.Text; }
        }

        private bool buttonEnabled = true;
        public bool ButtonEnabled
        {
            set 
            {
                this.buttonEnabled = value;
                if (buttonEnabled)
                {
                    if (isCenterBlank)
                    {
                        pnlbtn.BorderRenderStyle.LineColor = blueColor;
                        labButtonText.BackColor = TransparentColor;
                        labButtonText.ForeColor = blueColor;
                        labFg.BackColor = blueColor;
                        labPulldown.Image = Properties.Resources.down_blue;
                    }
                    else
                    {
                        pnlbtn.BorderRenderStyle.LineColor = blueColor;
                        labButtonText.BackColor = blueColor;
                        labButtonText.ForeColor = whiteColor;
                        labFg.BackColor = whiteColor;
                        labPulldown.BackColor = blueColor;
                        labPulldown.Image = Properties.Resources.down;
                    }
                    // Each handler is removed before it is added, so setting true repeatedly
                    // leaves each of these handlers attached at most once; removing a delegate
                    // that is not attached does nothing.
                    labButtonText.MouseEnter -= new EventHandler(labButtonText_MouseEnter);
                    labButtonText.MouseLeave -= new EventHandler(labButtonText_MouseLeave);
                    labButtonText.Click -= new EventHandler(labButtonText_Click);
                    labPulldown.MouseEnter -= new EventHandler(labButtonText_MouseEnter);
                    labPulldown.MouseLeave -= new EventHandler(labButtonText_MouseLeave);
                    labPulldown.Click -= new EventHandler(labPulldown_Click);

                    labButtonText.MouseEnter += new EventHandler(labButtonText_MouseEnter);
                    labButtonText.MouseLeave += new EventHandler(labButtonText_MouseLeave);
                    labButtonText.Click += new EventHandler(labButtonText_Click);
                    // Hovering over the arrow uses the text label's enter and leave handlers,
                    // which paint the same colours as the arrow's own handlers.
                    labPulldown.MouseEnter += new EventHandler(labButtonText_MouseEnter);
                    labPulldown.MouseLeave += new EventHandler(labButtonText_MouseLeave);
                    labPulldown.Click += new EventHandler(labPulldown_Click);

                    labFg.Cursor = Cursors.Hand;
                    labButtonText.Cursor = Cursors.Hand;
                }
                else
                {
                    if (isCenterBlank)
                    {
                        pnlbtn.BorderRenderStyle.LineColor = notEnabledColor;
                        labButtonText.BackColor = TransparentColor;
                        labButtonText.ForeColor = notEnabledColor;
                        labFg.BackColor = notEnabledColor;
                        labPulldown.BackColor = TransparentColor;
                        labPulldown.Image = Properties.Resources.down;
                    }
                    else
                    {
                        pnlbtn.BorderRenderStyle.LineColor = notEnabledColor;
                        labButtonText.BackColor = blueColor;
                        labButtonText.ForeColor = notEnabledColor;
                        labFg.BackColor = blueColor;
                        labPulldown.BackColor = notEnabledColor;
                        labPulldown.Image = Properties.Resources.down;
                    }
                    // The default cursor marks the button as not clickable; removing the handlers
                    // below is what actually stops ButtonClick and PullDownButtonClick.
                    labFg.Cursor = Cursors.Default;
                    labButtonText.Cursor = Cursors.Default;
                    labButtonText.MouseEnter -= new EventHandler(labButtonText_MouseEnter);
                    labButtonText.MouseLeave -= new EventHandler(labButtonText_MouseLeave);
                    labButtonText.Click -= new EventHandler(labButtonText_Click);

                    labPulldown.MouseEnter -= new EventHandler(labButtonText_MouseEnter);
                    labPulldown.MouseLeave -= new EventHandler(labButtonText_MouseLeave);
                    labPulldown.Click -= new EventHandler(labPulldown_Click);
                }
                // Refresh repaints the control and its children straight away, so the new border
                // and label colours appear without waiting for the next paint.
                this.Refresh();
            }
            get 
            {
                return this.buttonEnabled;
            }
        }

        /// <summary>
        /// Raised from a click on the text label or the arrow; the sender is the clicked label, not
        /// this CtrlButton.
        /// </summary>
        public event EventHandler ButtonClick;
        public event EventHandler PullDownButtonClick;

        /// <summary>
        /// 按钮
        /// </summary>
        public CtrlButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The hover look is always the filled style, whichever look IsCenterBlank chose, and the
        /// arrow switches to the white image.
        /// </summary>
        private void labButtonText_MouseEnter(object sender, EventArgs e)
        {
            pnlbtn.BorderRenderStyle.LineColor = blueColor;
            labButtonText.BackColor = blueColor;
            labButtonText.ForeColor = whiteColor;
            labFg.BackColor = whiteColor;
            labPulldown.BackColor = blueColor;
            labPulldown.Image = Properties.Resources.down_whrite;
        }

        /// <summary>
        /// Restores the look chosen by isCenterBlank; in filled mode the arrow keeps the white
        /// image set on hover.
        /// </summary>
        private void labButtonText_MouseLeave(object sender, EventArgs e)
        {
            if (isCenterBlank)
            {
                pnlbtn.BorderRenderStyle.LineColor = blueColor;
                labButtonText.BackColor = TransparentColor;
                labButtonText.ForeColor = blueColor;
                labFg.BackColor = blueColor;
                labPulldown.BackColor = TransparentColor;
                labPulldown.Image = Properties.Resources.down_blue;
            }
            else
            {
                pnlbtn.BorderRenderStyle.LineColor = blueColor;
                labButtonText.BackColor = blueColor;
                labButtonText.ForeColor = whiteColor;
                labFg.BackColor = whiteColor;
                labPulldown.BackColor = blueColor;
                labPulldown.Image = Properties.Resources.down_whrite;
            }
        }

        private void labPulldown_MouseEnter(object sender, EventArgs e)
        {
            pnlbtn.BorderRenderStyle.LineColor = blueColor;
            labButtonText.BackColor = blueColor;
            labButtonText.ForeColor = whiteColor;
            labFg.BackColor = whiteColor;
            labPulldown.BackColor = blueColor;
            labPulldown.Image = Properties.Resources.down_whrite;
        }

        private void labPulldown_MouseLeave(object sender, EventArgs e)
        {
            if (isCenterBlank)
            {
                pnlbtn.BorderRenderStyle.LineColor = blueColor;
                labButtonText.BackColor = TransparentColor;
                labButtonText.ForeColor = blueColor;
                labFg.BackColor = blueColor;
                labPulldown.BackColor = TransparentColor;
                labPulldown.Image = Properties.Resources.down_blue;
            }
            else
            {
                pnlbtn.BorderRenderStyle.LineColor = blueColor;
                labButtonText.BackColor = blueColor;
                labButtonText.ForeColor = whiteColor;
                labFg.BackColor = whiteColor;
                labPulldown.BackColor = blueColor;
                labPulldown.Image = Properties.Resources.down_whrite;
            }
        }

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed, which avoids a
        /// NullReferenceException.
        /// </summary>
        private void labButtonText_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, e);
            }
        }

        private void labPulldown_Click(object sender, EventArgs e)
        {
            if (PullDownButtonClick != null)
            {
                PullDownButtonClick(sender, e);
            }
        }
    }
}
