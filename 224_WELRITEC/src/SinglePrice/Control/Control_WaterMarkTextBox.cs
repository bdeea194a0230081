/*
 * A text box with a grey placeholder label laid over it and keystroke filtering chosen by
 * InputType. The label is shown only while the text is empty and the box is not focused. It is
 * hidden on focus, mouse down, label click or non-empty text, and resized and realigned to follow
 * the box. OnKeyPress builds the text as it would look after the key and rejects the key unless
 * that text matches the pattern for the input type. OnTextChanged re-checks numeric types and
 * clears text that will not parse. For the decimal-like types, OnMouseDown and OnKeyUp move the
 * caret back to the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// Control_WaterMarkTextBox 的控件类
    /// </summary>
    public class Control_WaterMarkTextBox : TextBox
    {
        //类型默认值
        private WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType inputType = WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.ALL;

        //水印标签默认值
        private readonly Label lblwaterText = new Label()
        {
            Top = 0,
            Left = 2,
            AutoSize = false,
        };

        #region 公共属性(水印文字，颜色，类型)
        /// <summary>
        /// 水印文字
        /// </summary>
        [Description("水印文字"), Category("数据"), DefaultValue("")]
        public string WaterMarkText
        {
            // The placeholder text lives in the label itself, so no separate field is kept.
            get { return lblwaterText.Text; }
            set { lblwaterText.Text = value; }
        }

        /// <summary>
        /// 输入框类型
        /// </summary>
        [Description("输入类型"), Category("数据"), DefaultValue(WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.ALL)]
        public WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        /// <summary>
        /// 水印颜色
        /// </summary>
        [Description("水印颜色"), Category("外观"), DefaultValue("")]
        public Color WaterMarkColor
        {
            get { return lblwaterText.ForeColor; }
            set { lblwaterText.ForeColor = value; }
        }

        /// <summary>
        /// 操作编码
        /// </summary>
        [Description("操作编码"), Category("数据"), DefaultValue(null)]
        public string ControlCode { get; set; }

        /// <summary>
        /// 水印文字最大长度
        /// </summary>
        [Description("水印文字最大长度"), Category("数据"), DefaultValue(20)]
        public int WaterMarkTextMaxLength { get; set; }
        #endregion

        /// <summary>
        /// 其他类型的小数部分最大长度
        /// </summary>
        public int otherDigitCount = 0;

        /// <summary>
        /// 其他类型的整数部分最大长度
        /// </summary>
        public int otherIntegerCount = 11;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Control_WaterMarkTextBox()
        {
            // The label is a child of the text box, so it is drawn over the text area at Left 2,
            // Top 0.
            lblwaterText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lblwaterText.ForeColor = Color.FromArgb(199, 199, 199);
            this.Controls.Add(lblwaterText);

            // The label sits on top of the box and would take the click, so its handler passes
            // focus and a Click event on to the box.
            lblwaterText.Click += new EventHandler(LblwaterText_Click);
            // With shortcuts off, clipboard keys such as paste can't insert text that OnKeyPress
            // never screens.
            this.ShortcutsEnabled = false;
        }

        /// <summary>
        /// 水印文字点击事件
        /// </summary>
        private void LblwaterText_Click(object sender, EventArgs e)
        {
            lblwaterText.Visible = false;
            this.Focus();
            this.OnClick(new EventArgs());
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The label is hidden before the text is set, and only shown again when the new
                // value is exactly empty.
                lblwaterText.Visible = value == string.Empty;
                base.Text = value;
            }

        }

        /// <summary>
        /// 尺寸改变的事件
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // With a vertical scroll bar the label leaves 20 pixels on the right, otherwise 4. For
            // example, a width of 200 gives 180 or 196.
            if (this.Multiline && (ScrollBars == ScrollBars.Vertical || ScrollBars == ScrollBars.Both))
                lblwaterText.Width = this.Width - 20;
            else
                lblwaterText.Width = this.Width - 4;
            // The label takes the box's full height so its vertical alignment matches the text.
            lblwaterText.Height = this.Height;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 文本改变的事件
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // Here the label follows the text alone, so text set while focused can still show it
            // when empty.
            lblwaterText.Visible = base.Text == string.Empty;
            //是数字输入框需要在此验证一遍
            if ((this.InputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL || this.InputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.NUMBER) && !string.IsNullOrEmpty(this.Text))
            {
                // This check catches text that arrives by a route other than key presses. A minus
                // sign anywhere is removed and turned into a sign, so "-12" parses as -12, while
                // "1.2.3" makes the conversion throw.
                try
                {
                    string valueStr = this.Text;
                    bool isNagtive = valueStr.Contains("-");
                    valueStr = valueStr.Replace("-", "");
                    decimal value = Convert.ToDecimal(string.IsNullOrEmpty(valueStr) ? "0" : valueStr) * (isNagtive ? -1 : 1);
                }
                catch
                {
                    // Goes through the overridden setter, so the placeholder comes back. The
                    // nested change event sees empty text and skips the check.
                    Text = "";
                }
            }
            // Handlers outside the box get TextChanged only after validation, so they may see the
            // cleared text.
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 鼠标按下的事件
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The placeholder is hidden on any press so the caret is not drawn under it.
            lblwaterText.Visible = false;
            if (this.inputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL || this.inputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL_SPECIAL || this.inputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.OTHERDIGIT)
            {
                //控制光标不随鼠标移动 
                this.SelectionStart = this.Text.Length;
                // Putting the caret at the end keeps digits appended at the end, where the key
                // filter checks them.
                this.SelectionLength = 0;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 获得焦点
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            // Gaining focus always hides the placeholder, even when the box is empty.
            lblwaterText.Visible = false;
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            // The placeholder returns only if the user left the box empty.
            lblwaterText.Visible = this.Text == string.Empty;
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 字体改变的事件
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            // Copying the font keeps the placeholder the same size as typed text.
            lblwaterText.Font = this.Font;
            base.OnFontChanged(e);
        }

        /// <summary>
        /// 文本对齐方式改变的事件
        /// </summary>
        protected override void OnTextAlignChanged(EventArgs e)
        {
            // The horizontal alignment is mapped to the vertically centred label alignment with
            // the same side.
            switch (this.TextAlign)
            {
                case HorizontalAlignment.Center:
                    lblwaterText.TextAlign = ContentAlignment.MiddleCenter;
                    break;
                case HorizontalAlignment.Left:
                    lblwaterText.TextAlign = ContentAlignment.MiddleLeft;
                    break;
                case HorizontalAlignment.Right:
                    lblwaterText.TextAlign = ContentAlignment.MiddleRight;
                    break;
            }
            base.OnTextAlignChanged(e);
        }

        /// <summary>
        /// 在键被按下监控
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Works on a copy of the text, so the candidate result can be tested without changing
            // the box.
            string curText = this.Text;
            //退格键退出
            if (e.KeyChar == 8) { base.OnKeyPress(e); return; }
            // Backspace (character 8) has already returned above, so deletion is never blocked
            // whatever the type.
            switch (inputType)
            {
                case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.NORMAL:
                    //1.只能是数字大小写字母汉字
                    Regex reg = new Regex(@"^[一-龥a-zA-Z0-9]+$");
                    // NORMAL tests only the single typed character: ASCII letters, digits and
                    // characters in the given Han range pass, and punctuation or spaces are
                    // rejected.
                    e.Handled = !reg.IsMatch(e.KeyChar.ToString());
                    break;
                case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL:
                case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL_SPECIAL:
                case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.OTHERDIGIT:
                    // Anything that is not a digit, carriage return or dot is rejected at once, so
                    // signs and letters can't be typed into the decimal-like types.
                    if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
                        e.Handled = true;

                    else if (e.KeyChar == '.')
                    {
                        // A second decimal point is refused if the text already has one.
                        if (curText.Contains(".")) e.Handled = true;
                        //小数点不允许放在首位，如果刚开始输入为小数点，则填充整数
                        if (this.SelectionStart == 0)
                        {
                            // A dot at the start is always refused. If the whole text is selected,
                            // including an empty box, the text becomes "0." with the caret after
                            // the dot.
                            e.Handled = true;
                            if (this.SelectionLength == this.Text.Length)
                            {
                                this.Text = "0.";
                                this.Select(2, 0);
                            }
                        }
                    }

                    else
                    {
                        // For digits, the candidate text is checked against a pattern that limits
                        // the integer and fraction lengths.
                        string partten = string.Empty;
                        //按输入类型限制整数与小数部分的位数
                        switch (inputType)
                        {
                            case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL:
                                // The integer part is either one digit or up to 12 digits with no
                                // leading zero, and the fraction has 1 or 2 digits. For example,
                                // "12.34" plus "5" gives "12.345", which fails.
                                partten = @"^([1-9]\d{0,11}|\d)(\.\d{1,2})?$";
                                break;
                            case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL_SPECIAL:
                                // Up to 8 integer digits and 1 to 6 fraction digits, e.g.
                                // "12345678" plus "9" is rejected.
                                partten = @"^([1-9]\d{0,7}|\d)(\.\d{1,6})?$";
                                break;
                            case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.OTHERDIGIT:
                                // Built from the public counts. With the defaults 11 and 0 it
                                // allows up to 12 integer digits and no digit after a dot.
                                partten = @"^([1-9]\d{0,"+otherIntegerCount+@"}|\d)(\.\d{0,"+otherDigitCount+@"})?$";
                                break;
                        }

                        // A selected range is removed first because the typed key will replace it.
                        if (!string.IsNullOrEmpty(this.SelectedText))
                        {
                            curText = curText.Remove(this.SelectionStart, this.SelectionLength);
                        }
                        curText = curText.Insert(this.SelectionStart, e.KeyChar.ToString());
                        // Handled is set before the base call, so a key that fails the pattern is
                        // never inserted.
                        e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(curText, partten);
                    }

                    break;
                case WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.NUMBER:
                    //整数量词
                    string regexParttern = @"^([0-9]\d+|[0-9])?$";
                    // NUMBER allows only plain digits, leading zeros included, and the same
                    // replace-then-insert simulation decides the key.
                    if (!string.IsNullOrEmpty(this.SelectedText))
                    {
                        curText = curText.Remove(this.SelectionStart, this.SelectionLength);
                    }
                    curText = curText.Insert(this.SelectionStart, e.KeyChar.ToString());
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(curText, regexParttern);
                    break;
            }
            // Base handlers run for every key, including rejected ones, with Handled already set.
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 有按键弹起的操作
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (this.inputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL || this.inputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.DECIMAL_SPECIAL || this.inputType == WELRITEC.FendaLio.Common.BidPriceHelper.KeyBordType.OTHERDIGIT)
            {
                //控制光标不随按键下左右移动 
                this.SelectionStart = this.Text.Length;
                // After any key, the caret goes back to the end, so arrow keys can't move it into
                // the middle of the number.
                this.SelectionLength = 0;
            }
            base.OnKeyUp(e);
        }
    }
}
