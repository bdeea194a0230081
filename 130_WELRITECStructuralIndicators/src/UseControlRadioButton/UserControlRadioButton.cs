/*
 * Shows a custom radio button made of a picture box and a label inside a panel. A click on any of
 * those three inner controls raises defineEenterHandler, with the inner control as sender. A click
 * does not change the selection by itself. Code that handles the event sets IsSelected, which
 * swaps the checked or unchecked image and the label colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UseControlRadioButton
{
    /// <summary>
    /// 自定义单选按钮
    /// </summary>
    public partial class UserControlRadioButton : UserControl
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlRadioButton()
        {
            InitializeComponent();
            // The label sizes itself to its text, which the RadioButtonName setter relies on when
            // it widens the control.
            this.lbRadioButton.AutoSize = true;
        }

        /// <summary>
        /// 事件
        /// </summary>
        public event EventHandler defineEenterHandler;

        /// <summary>
        /// 默认单选按钮名称
        /// </summary>
        private string radioButtonName = "";

        /// <summary>
        /// 单选按钮名称
        /// </summary>
        public string RadioButtonName
        {
            get { return radioButtonName; }
            set
            {
                radioButtonName = value;
                this.lbRadioButton.Text = value;
                // The control's width is then set to end at the label's right edge. For example, a
                // label at Left 32 that is 50 wide gives a width of 82.
                this.lbRadioButton.Refresh();

                //菜单宽度依随按钮宽度进行变化
                this.Width = this.lbRadioButton.Left + this.lbRadioButton.Width;
                this.Refresh();
            }
        }

        /// <summary>
        /// 是否已选择
        /// </summary>
        public bool _isSelected = false;

        /// <summary>
        /// 是否已选择
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // False shows the unchecked image in black, and true shows the checked image in
                // DodgerBlue.
                if (value == false)
                {
                    this.pbRadioButton.Image = WELRITEC.StructuralIndicators.Properties.Resources.raido_unchecked;
                    this.lbRadioButton.ForeColor = Color.Black;
                }
                else
                {
                    this.pbRadioButton.Image = WELRITEC.StructuralIndicators.Properties.Resources.radio_checked;
                    this.lbRadioButton.ForeColor = Color.DodgerBlue;
                }
                this.pbRadioButton.Refresh();
                this.Refresh();
                // The value is stored after repainting. Writing the public _isSelected field
                // directly changes neither the image nor the colour.
                _isSelected = value;
            }
        }


        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender">单击控件</param>
        /// <param name="e">事件</param>
        private void Click(object sender, EventArgs e)
        {
            // 下面一行在调用该控件的处理事件已订阅时触发该事件
            if (this.defineEenterHandler != null) this.defineEenterHandler(sender, e);
        }
    }
}
