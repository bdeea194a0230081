/*
 * Handles the events of a skinned, borderless price-formula dialog. OK closes it only when
 * ClassAndAssignValues returns true, while Cancel and the shutdown button always close it. Loading
 * applies the skin colours to the buttons. The title mouse handlers drag the window and share
 * mouseOff and leftFlag, so a move only relocates it between a left-button down and the following
 * up. A radio button's state decides whether clicking the range-condition label has a handler.
 */
using SkinForm.FormUI;
using System;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.BaseLibrary;
using Comm.Library;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormula : FrmSkin
    {
        public string scoreFormula { get; set; }
        #region 窗口标题移动

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A false result leaves the dialog open so the user can correct the input.
            if (ClassAndAssignValues())
            {
                this.Close();
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPriceFormula_Load(object sender, EventArgs e)
        {
           
            btn_ok.BackColor = Colors.SKIN_BG;
            btn_ok.ForeColor = Colors.SKIN_FOREGROUND;
            btn_cancel.BackColor = Colors.CancelBackColor;
            btn_cancel.ForeColor = Colors.CancelForeColor;
        }
        #endregion

        private void btn_shutdown_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_shutdown_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void btn_shutdown_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the negated press point inside the title control. For example, a press at
                // (10,5) then a cursor at screen (300,200) places the form at (290,195).
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = System.Windows.Forms.Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                this.Location = mouseSet;
            }
        }

        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

      
        /// <summary>
        /// 评标设置为有条件计数和的时候设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pan_Range_Count_rb1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                p_Range_Condition.Controls.Clear();
                // Removing a handler that is not attached does nothing, so this step is harmless
                // when the label never had one.
                this.lb_RangeCountCondition.Click -= new System.EventHandler(this.newGroupBox_RangeCount);
            }
            else
            {
                // Removing before adding keeps at most one subscription, even when this branch
                // runs repeatedly.
                this.lb_RangeCountCondition.Click -= new System.EventHandler(this.newGroupBox_RangeCount);
                this.lb_RangeCountCondition.Click += new System.EventHandler(this.newGroupBox_RangeCount);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container can be null when the form holds no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
