/*
 * Two-state option control drawn as a panel image and a label. RadioButtonName sets the label text
 * and resizes the control to fit it, IsSelected swaps the image and colours, and a click on the
 * panel or the label is passed on through defineEenterHandler. Selecting is left to the event's
 * subscribers, since a click does not change IsSelected here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UseControlRadioButton
{
    /// <summary>
    /// 自定义单选按钮控件
    /// </summary>
    public partial class UserControlRadioButton : UserControl
    {
        string radioButtonName = "";//单选按钮显示名称
        /// <summary>
        /// 单选按钮显示名称
        /// </summary>
        public string RadioButtonName
        {
            set
            {
                radioButtonName = value;
                this.lbRadioButton.Text = value;
                this.lbRadioButton.Refresh();
                // The width becomes the label's right edge; e.g. a label at left 70 and 50 wide
                // gives a control 120 wide, replacing the designer's 234.
                this.Width = lbRadioButton.Left + lbRadioButton.Width;
                this.Refresh();
            }
            get
            {
                return radioButtonName;
            }
        }


        bool _isSelected = false;
        /// <summary>
        /// 是否选中
        /// </summary>
        public Boolean IsSelected
        {
            set
            {
                // Only the look changes; other buttons are not cleared and no event is raised.
                if (value)
                {
                    this.pnlRadioButton.BackgroundImage = WELRITEC.TableLibManager.Properties.Resources.选中;
                    this.lbRadioButton.ForeColor = Color.DodgerBlue;
                    this.lbRadioButton.BackColor = Color.FromArgb(249, 251, 254);

                }
                else
                {
                    this.pnlRadioButton.BackgroundImage = WELRITEC.TableLibManager.Properties.Resources.未选中;
                    this.lbRadioButton.BackColor = Color.FromArgb(245, 245, 245);
                    this.lbRadioButton.ForeColor = Color.Black; 
                }
                this.pnlRadioButton.Refresh();
                this.Refresh();
                _isSelected = value;
            }
            get
            {
                return _isSelected;
            }
        }
        /// <summary>
        /// 定义选择变化事件
        /// </summary>
        public event EventHandler defineEenterHandler;
        /// <summary>
        /// 点击事件触发defineEenterHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click(object sender, EventArgs e)
        {
            // sender is the panel or label that was clicked, not this control.
            if (this.defineEenterHandler != null)
                this.defineEenterHandler(sender, e);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlRadioButton()
        {
            InitializeComponent();
            lbRadioButton.AutoSize = true;
       }
    }
}
