/*
 * An editable row for one same-type product entry. The name, quantity and unit text boxes are
 * filled from the constructor and read back through the three properties. The delete label turns
 * orange on hover and raises EventDeleteHandle with the row, so the owner can remove it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators.Controls
{
    public partial class CtrlIntelligenceProduct : UserControl
    {
        /// <summary>
        /// Each property returns the current text box text, so edits made after construction show
        /// through.
        /// </summary>
        public string ProductName
        {
            get { return this.txtIndustryGradeName.Text; }
        }
        public string ProductNum
        {
            get { return this.txtIndustryGradeNum.Text; }
        }
        public string ProductUnit
        {
            get { return this.txtIndustryGradeUnit.Text; }
        }

        public CtrlIntelligenceProduct(string gradeName, string num, string unit)
        {
            InitializeComponent();
            this.txtIndustryGradeName.Text = gradeName;
            this.txtIndustryGradeNum.Text = num;
            this.txtIndustryGradeUnit.Text = unit;
        }
        private void lalDelete_MouseEnter(object sender, EventArgs e)
        {
            var _sender = (Label)sender;
            _sender.ForeColor = Color.Orange;
        }

        private void lalDelete_MouseLeave(object sender, EventArgs e)
        {
            var _sender = (Label)sender;
            _sender.ForeColor = Color.DodgerBlue;
        }

        public delegate void DeleteDelegate(object sender);

        /// <summary>
        /// 删除信息
        /// </summary>
        public event DeleteDelegate EventDeleteHandle;

        /// <summary>
        /// This is a no-op when no handler is attached, because the row never removes itself.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, EventArgs e)
        {
            if (EventDeleteHandle != null)
            {
                EventDeleteHandle(this);
            }
        }
        /// <summary>
        /// Any key other than a digit, Enter (13) or Backspace (8) is blocked. Char.IsNumber also
        /// accepts other Unicode numeric characters.
        /// </summary>
        private void txtIndustryGradeNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 13 && (e.KeyChar != 8))//这是允许输入0-9数字
            {
                e.Handled = true;
            }
        }

    }
}
