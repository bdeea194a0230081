/*
 * Event handlers for the price formula dialog. OK commits through ClassAndAssignValues, while
 * cancel and shutdown simply close. The title handlers drag the form using the shared mouseOff and
 * leftFlag fields: MouseDown sets them, MouseMove reads them and MouseUp clears the flag. The
 * sequential dispersion button selects one range option, shows its panel and records
 * baseRangeType. The text box handlers filter keystrokes and normalise numbers while typing and on
 * leaving.
 */
using System;
using SkinForm.FormUI;
using WELRITEC.BaseLibrary;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmPriceFormulaRALVOBEX : FrmSkin
    {
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The dialog closes only when ClassAndAssignValues returns true, so a false result
            // keeps it open for correction.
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
            // Applies the skin colours to the two action buttons when the form loads.
            btn_ok.BackColor = Colors.SKIN_BG;
            btn_ok.ForeColor = Colors.SKIN_FOREGROUND;
            btn_cancel.BackColor = Colors.CancelBackColor;
            btn_cancel.ForeColor = Colors.CancelForeColor;
        }

        private void btn_shutdown_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_shutdown_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_shutdown_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 拖动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the click point inside the title control, negated. MouseMove adds it to
                // the screen cursor position, so a click at (30,10) with the cursor later at
                // (500,300) puts the form at (470,290).
                mouseOff = new System.Drawing.Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a prior left-button MouseDown, movement over the title leaves the form where
            // it is.
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        /// <summary>
        /// 释放鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;

            }
        }

        private void btn_SequentialispersionMethod_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the sequential dispersion option ends up selected, so the range options act
                // as one exclusive group.
                this.uc_RangeCount.IsSelected = false;
                this.uc_RangeScatter.IsSelected = false;
                this.uc_RangeLimit.IsSelected = false;
                this.uc_SequentialispersionMethod.IsSelected = true;
                this.uc_RangeOther.IsSelected = false;

                Control c = this.pan_Range;
                foreach (Control p in c.Controls)
                {
                    // The exact type name is compared, so Panel subclasses are skipped, and
                    // pan_RangeLine is left out of the show-and-hide toggling.
                    if (p.GetType().ToString() == "System.Windows.Forms.Panel" && p.Name != "pan_RangeLine")
                    {
                        if (p.Name == "pan_Range_SequentialiSpersionMethod")
                        {
                            p.Visible = true;
                            // If no child panel has this name, every other panel is still hidden
                            // and baseRangeType keeps its previous value.
                            baseRangeType = "06";
                        }
                        else
                        {
                            p.Visible = false;
                        }
                    }
                }
            }
            catch (Exception z)
            {
                // Failures are logged and not rethrown, so a partial toggle can remain on screen.
                LogHelper.WriteLog(z.Message ?? "", z);
            }
        }

        private void tbSSMOne_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tbKeyPress = sender as TextBox;
            bool isFind = false;
            // isFind records that the text already holds a decimal point.
            if (tbKeyPress.Text.ToString().Trim().IndexOf('.') > -1)
                isFind = true;
            // Digits, the dot, backspace (8) and minus pass through, and every other key is
            // suppressed. Minus is accepted at any position.
            if ((e.KeyChar != '.') && (e.KeyChar != 8) && (e.KeyChar != '-'))
            {
                if (!Char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }

            // A second dot is rejected, and the existing text is reparsed and reformatted with the
            // caret moved to the end, so "12.50" becomes "12.5".
            if ((e.KeyChar == '.') && isFind)
            {
                double value;
                if (double.TryParse(tbKeyPress.Text, out value))
                    tbKeyPress.Text = value.ToString();
                tbKeyPress.SelectionStart = tbKeyPress.Text.Length;
                e.Handled = true;
            }
        }

        private void tbSSMOne_Leave(object sender, EventArgs e)
        {
            TextBox tbLeave = sender as TextBox;
            if (tbLeave.Text.ToString().Trim() != "")
            {
                try
                {
                    // Text that does not parse is cleared, so a lone "-" becomes empty, while
                    // "1.50" becomes "1.5".
                    tbLeave.Text = double.Parse(tbLeave.Text).ToString();
                }
                catch { tbLeave.Text = ""; }
            }
        }

        private void tbSSMOne_TextChanged(object sender, EventArgs e)
        {
            TextBox tbChanged = sender as TextBox;
            if (tbChanged.Text.ToString().Trim() != "")
            {
                try
                {
                    // Values of 100 or more are clamped to "100", so "150" becomes "100". No lower
                    // bound is applied here.
                    if (double.Parse(tbChanged.Text.ToString().Trim()) >= 100.0)
                        tbChanged.Text = "100";
                    else
                    {
                        // Reformat only when the dot is not the last character and a decimal does
                        // not end in zero, so "12." and "12.0" survive while typing, and "007" becomes "7".
                        if (tbChanged.Text.ToString().Trim().IndexOf('.') < tbChanged.Text.ToString().Trim().Length - 1
                            && !(tbChanged.Text.ToString().Trim().IndexOf('.') > -1 && tbChanged.Text.ToString().Trim().EndsWith("0")))
                            tbChanged.Text = double.Parse(tbChanged.Text.ToString().Trim()).ToString();
                    }
                }
                catch { }
                // Rewriting Text resets the caret, so it is put back at the end. Text that fails
                // to parse, such as "-" or ".", is left as typed.
                tbChanged.SelectionStart = tbChanged.Text.Length;
            }
        }

        private void tbSSMLimitCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits and backspace are allowed, so no sign or decimal point can be typed.
                if (e.KeyChar != 8)
                {
                    if (!Char.IsDigit(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch { }
        }


        private void tbSSMLimitCount_Leave(object sender, EventArgs e)
        {
            TextBox tbLeave = sender as TextBox;
            if (tbLeave.Text.ToString().Trim() != "")
            {
                try
                {
                    // Leading zeros are dropped, so "007" becomes "7", and values beyond the int
                    // range are cleared.
                    tbLeave.Text = int.Parse(tbLeave.Text.ToString().Trim()).ToString();
                }
                catch { tbLeave.Text = ""; }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
