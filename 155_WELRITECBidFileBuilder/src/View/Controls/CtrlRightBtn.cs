/*
 * A narrow side tab button: its caption is painted top to bottom inside a label, with a thin
 * coloured strip along its right edge. Clicks and mouse enter or leave on the control, the label
 * or the hidden image all go to the same handlers, so the whole area acts as one button. Hovering
 * anywhere highlights it, and clicking anywhere raises OnCtrlClickEvent. Setting MemoText resizes
 * both the label and the control to fit the vertical text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WELRITEC.BidFileBuilder.View.Controls
{
    public partial class CtrlRightBtn : UserControl
    {
        /// <summary>
        /// 按钮状态
        /// </summary>
        public enum BtnSelectedState
        {
            Selected, //按下
            Over, //经过
            Leave //离开
        }

        private Color fontColor;
        private string memotext = "";

        public string MemoText
        {
            get
            {
                return memotext;
            }
            set
            {
                memotext = value;
                // Each character is given 19 pixels of label height. For example, a 4-character
                // caption gives a 76-pixel label and a 93-pixel control (76 + 17). A null value
                // throws here because Length is read.
                this.labText.Height = memotext.Length * 19;

                this.Height = this.labText.Height + 17;
            }
        }

        public Image CtrlImage
        {
            get { return this.picImage.Image; }
            set { this.picImage.Image = value; }
        }

        /// <summary>
        /// Within this class it is written only in MouseLeave, and only to Leave. Keeping the
        /// Selected look therefore relies on this being set to Selected from outside.
        /// </summary>
        public BtnSelectedState BtnState { get; set; } = BtnSelectedState.Leave;

        public delegate void OnCtrlClick();

        public event OnCtrlClick OnCtrlClickEvent = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlRightBtn()
        {
            InitializeComponent();
        }

        #region All Event

        /// <summary>
        /// 用户点击控件事件
        /// 执行用户绑定的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlRightBtn_Click(object sender, EventArgs e)
        {
            // With no subscribers, a click does nothing.
            if (OnCtrlClickEvent != null)
            {
                OnCtrlClickEvent();
            }
        }

        /// <summary>
        /// 将鼠标移入控件事件
        /// 设置为悬浮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlRightBtn_MouseEnter(object sender, EventArgs e)
        {
            SetBtnState(BtnSelectedState.Over);
        }

        /// <summary>
        /// 将鼠标移除控件事件
        /// 设置为未选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlRightBtn_MouseLeave(object sender, EventArgs e)
        {
            // A button whose stored state is Selected keeps its highlight when the mouse leaves.
            // Any other button reverts to the normal colours.
            if (BtnState != BtnSelectedState.Selected)
            {
                SetBtnState(BtnSelectedState.Leave);
                BtnState = BtnSelectedState.Leave;
            }
        }

        /// <summary>
        /// 设置控件的三种状态
        /// 正常状态，移入状态，选中状态
        /// </summary>
        /// <param name="state"></param>
        public void SetBtnState(BtnSelectedState state)
        {
            // This only recolours the control and does not update BtnState. Selected and Over use
            // identical colours, and Leave restores the designer's default background.
            switch (state)
            {
                case BtnSelectedState.Selected:
                    this.BackColor = Color.FromArgb(255, 255, 255);
                    this.labLine.BackColor = Color.FromArgb(52, 133, 249);
                    this.labText.ForeColor = Color.FromArgb(52, 133, 249);
                    break;

                case BtnSelectedState.Over:
                    this.BackColor = Color.FromArgb(255, 255, 255);
                    this.labLine.BackColor = Color.FromArgb(52, 133, 249);
                    this.labText.ForeColor = Color.FromArgb(52, 133, 249);
                    break;

                case BtnSelectedState.Leave:
                    this.BackColor = Color.FromArgb(244, 247, 250);
                    this.labLine.BackColor = Color.DarkGray;
                    this.labText.ForeColor = Color.FromArgb(51, 51, 51);
                    break;
            }
        }

        /// <summary>
        /// 设置按钮的文字方向为垂直方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labText_Paint(object sender, PaintEventArgs e)
        {
            // The brush takes the label's current ForeColor, so colours set by SetBtnState show on
            // the next repaint of the label.
            using (SolidBrush brush = new SolidBrush(labText.ForeColor))
            using (FontFamily family = new FontFamily("Microsoft YaHei"))
            using (Font font = new Font(family, 14, FontStyle.Regular, GraphicsUnit.Pixel))
            using (StringFormat sf = new StringFormat())
            {
                Graphics g = e.Graphics;
                // DirectionVertical stacks the characters downward, which is why MemoText sizes
                // the label by character count.
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                g.DrawString(MemoText, font, brush, new PointF(2, 7), sf);
            }
        }

        #endregion All Event
    }
}
