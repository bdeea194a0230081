/*
 * Draws a radio-style option as a panel whose background image marks the selected state, with a
 * label holding the caption. Clicks on the panel and on the label both go to the private Click
 * method, which re-raises them through defineEenterHandler with the original sender. Subscribers
 * therefore receive the panel or the label, not this control. Setting RadioButtonName resizes the
 * control to end at the label's right edge, and setting IsSelected swaps image and colors. The
 * control does not clear other options, so a group has to unselect them itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UseControlRadioButton
{
    public partial class UserControlRadioButton : UserControl
    {
        #region defineEenterHandler
        public event EventHandler defineEenterHandler;
        private void Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored.
            defineEenterHandler?.Invoke(sender, e);
        }
        #endregion

        public UserControlRadioButton()
        {
            InitializeComponent();
            // The label must size itself to its text, because the RadioButtonName setter derives
            // this control's width from the label's width.
            this.lbRadioButton.AutoSize = true;
        }

        #region RadioButtonName
        private string radioButtonName = "";
        /// <summary>
        /// radioButton名字
        /// </summary>
        public string RadioButtonName
        {
            get { return radioButtonName; }
            set
            {
                radioButtonName = value;
                lbRadioButton.Text = value;
                lbRadioButton.Refresh();
                // With the label at x 70 and a 50-pixel-wide caption, the control becomes 120
                // pixels wide, trimming any space to the right of the text.
                this.Width = lbRadioButton.Left + lbRadioButton.Width;
                this.Refresh();
            }
        }
        #endregion

        #region isSelected
        private bool _isSelected = false;
        /// <summary>
        /// 是否选定
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Setting either value repaints, so assigning the current state again still
                // reapplies the image and colors.
                if (value)
                {
                    pnlRadioButton.BackgroundImage = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.选中;
                    lbRadioButton.ForeColor = Color.DodgerBlue;
                    lbRadioButton.BackColor=Color.FromArgb(249,251,254);
                }
                else
                {
                    pnlRadioButton.BackgroundImage = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.未选中;
                    lbRadioButton.BackColor = Color.FromArgb(245,245,245);
                    lbRadioButton.ForeColor = Color.Black;
                }
                pnlRadioButton.Refresh();
                this.Refresh();
                _isSelected = value;
            }
        }


        #endregion
    }
}
