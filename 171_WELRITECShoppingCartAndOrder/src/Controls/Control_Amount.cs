/*
 * An amount entry control: the user types a number into the text box, and the control keeps that
 * number (MoneyXx), a scaled copy (MoneyXxValue) and its Chinese capital form, which
 * RMBConvert.RMBMoney builds from the scaled copy. The scale factor is Rate when nonzero, else
 * 10000 when Unit contains 万, else 1. KeyDown notes Ctrl+V, KeyPress accepts or rejects each
 * character by testing the text it would produce, and TextChanged recomputes the values and raises
 * textChangedEventHandler. The MoneyXx setter and MoneyInit write the text box and so also trigger
 * TextChanged when the text differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ShoppingCartAndOrder.Controller;
using System.Text.RegularExpressions;
namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    public partial class Control_Amount : UserControl
    {
        /// <summary>
        /// Called last in each TextChanged, with the text box as sender, after moneyX, MoneyXxValue
        /// and the capital text are updated; skipped while null.
        /// </summary>
        public EventHandler textChangedEventHandler;
        private RMBConvert rmbConvert = new RMBConvert();
        /// <summary>
        /// 是否禁止输入金额
        /// </summary>
        bool isForbiddenEdit;
        /// <summary>
        /// Setting true both disables the text box and makes NumberDotTextbox_KeyPress reject every
        /// key.
        /// </summary>
        [Category("是否禁止输入")]
        public bool IsForbiddenEdit
        {
            get { return isForbiddenEdit; }
            set
            {
                isForbiddenEdit = value;
                this.txtXX.Enabled = !isForbiddenEdit;
            }
        }
        /// <summary>
        /// Set on Ctrl+V and cleared by the next other KeyDown; while true, every key press is
        /// rejected before any character check.
        /// </summary>
        private bool IsPaste = false;
        /// <summary>
        /// 显示的单位
        /// </summary>
        public string Unit
        {
            get
            {
                return this.labUnit.Text;
            }
            set
            {
                // Null or empty falls back to 元; otherwise any "单位：" or "单位:" text is removed, so
                // "单位：万元" shows as 万元 and counts as a 万 unit for scaling.
                if (string.IsNullOrEmpty(value))
                {
                    this.labUnit.Text = "元";
                }
                else
                {
                    this.labUnit.Text = value.Replace("单位：", "").Replace("单位:", "");
                }
            }
        }

        /// <summary>
        /// 返回的单位比率
        /// </summary>
        public int Rate { get; set; }
        /// <summary>
        /// 获取或设置小写金额 
        /// </summary>
        private decimal moneyX = 0;
        /// <summary>
        /// Setting writes the text box before storing the value, then recomputes MoneyXxValue and
        /// the capital text and resizes the control; TextChanged alone never changes the height.
        /// </summary>
        public decimal MoneyXx
        {
            get
            {
                return moneyX;
            }
            set
            {
                this.txtXX.Text = value.ToString();
                moneyX = value;
                // Example: Rate 0, Unit 万元, value 2.5 gives 2.5 × 10000 = 25000; with Rate 100 the
                // unit is ignored and it gives 250.
                this.MoneyXxValue = moneyX * (this.Rate == 0 ? (this.Unit.Contains("万")) ? 10000 : 1 : this.Rate);
                labDX.Text = rmbConvert.RMBMoney(this.MoneyXxValue);
                // Empty capital text gives height 28, more than 15 characters gives 70 with a
                // 42-high label, and any other text gives 49 with a 21-high label.
                if (labDX.Text == "")
                {
                    this.Height = 28;
                }
                else
                {
                    if (labDX.Text.Length > 15)
                    {
                        this.Height = 70;
                        labDX.Height = 42;
                    }
                    else if (labDX.Text.Length <= 15 && labDX.Text.Length > 1)
                    {
                        this.Height = 49;
                        labDX.Height = 21;
                    }
                    else
                    {
                        labDX.Height = 21;
                        this.Height = 49;
                    }
                }
            }
        }
        public decimal MoneyXxValue { private set; get; }
        /// <summary>
        /// 获取大写金额 该属性是只读 不可以设置任何值
        /// </summary>
        /// <returns>返回由大小值转换的大写金额</returns>
        public string MoneyDx
        {
            get
            {
                return labDX.Text;
            }
        }

        public Control_Amount()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="value"></param>
        public void MoneyInit(decimal value)
        {
            // Divides by the same factor MoneyXx multiplies by, so MoneyXxValue gets the argument
            // back: Unit 万元 and Rate 0 turn 25000 into a displayed 2.5.
            MoneyXx = value / (Rate == 0 ? Unit.Contains("万") ? 10000 : 1 : Rate);
        }

        /// <summary>
        /// 这个【小写】的TextBox设置成只能输入“数字与小数点”，且小数点位数最多为2个
        /// </summary>
        public void NumberDotTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (isForbiddenEdit)
            {
                e.Handled = true;
            }
            else
            {
                if (this.IsPaste)
                    e.Handled = this.IsPaste;//如果是粘贴则不处理
                else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar !=
                    (char)8 && e.KeyChar != '.')
                //在输入的字符不是数字、退格键或小数点，则忽略
                {
                    e.Handled = true;
                }
                else
                {

                    // Backspace is never rejected and is passed to the control's own OnKeyPress.
                    if (e.KeyChar == (char)8)
                    {
                        //executes the base class OnKeyPress.
                        base.OnKeyPress(e);
                    }
                    else
                    {
                        if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 &&
                        e.KeyChar != '.')
                        {
                            //只能输入数字和小数点,不包括回车键和Backspace键
                            e.Handled = true;

                        }
                        // A second dot is rejected; at caret 0 the whole text is replaced by "0."
                        // with the caret after it, whatever the box held.
                        if (e.KeyChar == '.')
                        {
                            if (this.txtXX.Text.Contains("."))
                            {//小数点不能出现一次以上
                                e.Handled = true;
                            }
                            if (txtXX.SelectionStart == 0)
                            {
                                e.Handled = true;
                                txtXX.Text = "0.";
                                txtXX.Select(2, 0);
                            }
                            else if (!e.Handled)
                            {
                                string waitDot = this.txtXX.Text.Trim();
                                if (!string.IsNullOrEmpty(this.txtXX.SelectedText))
                                    waitDot = waitDot.Remove(this.txtXX.SelectionStart, this.txtXX.SelectionLength);
                                waitDot = waitDot.Insert(this.txtXX.SelectionStart, ".");
                                // The decimal limit is index 0 of GetNumberAfterPointArray for 万
                                // units, index 1 otherwise.
                                int afterDot = this.Unit.Contains("万") ? ChargingController.GetNumberAfterPointArray[0] : ChargingController.GetNumberAfterPointArray[1];
                                // Integer part is one digit, or up to 11 digits without a leading
                                // zero, then an optional dot with up to afterDot decimals; "12."
                                // matches, so the dot can be typed.
                                e.Handled = !Regex.IsMatch(waitDot, @"^([1-9]\d{0,10}|\d)(\.\d{0," + afterDot.ToString() + "})?$");
                            }
                        }
                        else
                        {
                            string wait = this.txtXX.Text.Trim();
                            // Exactly "0" is cleared and the digit allowed, so typing 5 gives "5"
                            // instead of "05"; this path skips the pattern.
                            if (wait.Equals("0"))
                            {
                                this.txtXX.Text = string.Empty;
                                e.Handled = false;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(this.txtXX.SelectedText))
                                {
                                    wait = wait.Remove(this.txtXX.SelectionStart, this.txtXX.SelectionLength);
                                }
                                // Same test as for the dot: with 2 decimals allowed, "12.34" plus
                                // 5 at the end gives "12.345" and is rejected.
                                wait = wait.Insert(this.txtXX.SelectionStart, e.KeyChar.ToString());

                                int after = this.Unit.Contains("万") ? ChargingController.GetNumberAfterPointArray[0] : ChargingController.GetNumberAfterPointArray[1];
                                e.Handled = !Regex.IsMatch(wait, @"^([1-9]\d{0,10}|\d)(\.\d{0," + after.ToString() + "})?$");
                            }
                        }

                    }

                }
            }
        }

        private void TextPass_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                IsPaste = true;
            }
            else
            {
                IsPaste = false;
            }
        }

        private void txtXX_TextChanged(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(txtXX.Text))
            {
                this.labDX.Text = "零元";
                moneyX = 0;
                MoneyXxValue = 0;
            }
            else
            {
                // If parsing fails, moneyX becomes 0 and the scaled value and capital text follow
                // from 0.
                decimal.TryParse(txtXX.Text, out moneyX);
                //获取单位的倍数
                MoneyXxValue = moneyX * (this.Rate == 0 ? (this.Unit.Contains("万")) ? 10000 : 1 : this.Rate);
                labDX.Text = rmbConvert.RMBMoney(MoneyXxValue);
            }
            //委托不为空的时候去执行委托 
            if (textChangedEventHandler != null)
            {
                textChangedEventHandler(sender, e);
            }
        }
    }
}
