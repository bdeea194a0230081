/*
 * A TextBox with a child label laid over its text area that shows a watermark while the box is
 * empty. The label is hidden on focus, mouse down and label click, and it is shown again on lost
 * focus, text set and text change whenever the text is empty. InputType drives OnKeyPress, which
 * builds the text a keystroke would produce and checks it against a pattern for that type before
 * the key is accepted. For the decimal-style types, shortcuts are off and the caret is moved back
 * to the end on each mouse down and key release. OnTextChanged clears text that fails to parse as
 * a decimal for DECIMAL and NUMBER.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.Data;
using WELRITEC.BidPrice.Common;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 水印文本框
    /// </summary>
    public class Control_WaterMarkTextBox : TextBox
    {

        /// <summary>
        /// 水印文字
        /// </summary>
        [Description("水印文字")]
        [Category("数据")]
        [DefaultValue("")]
        public string WaterMarkText
        {
            get { return lblwaterText.Text; }
            set { lblwaterText.Text = value; }
        }

        /// <summary>
        /// ALL has no case in OnKeyPress, so with this default every key is accepted.
        /// </summary>
        private BidPriceHelper.KeyBordType inputType = BidPriceHelper.KeyBordType.ALL;
        /// <summary>
        /// 控件输入类型
        /// </summary>
        [Description("输入类型")]
        [Category("数据")]
        [DefaultValue(BidPriceHelper.KeyBordType.ALL)]
        public BidPriceHelper.KeyBordType InputType
        {
            get { return inputType; }
            set
            {
                inputType = value;
                // Decimal types take no pasted text; a later other type gets shortcuts back.
                ShortcutsEnabled = !(inputType == BidPriceHelper.KeyBordType.DECIMAL || inputType == BidPriceHelper.KeyBordType.DECIMAL_SPECIAL || inputType == BidPriceHelper.KeyBordType.OTHERDIGIT);
            }
        }

        /// <summary>
        /// 水印颜色
        /// </summary>
        [Description("水印颜色")]
        [Category("外观")]
        [DefaultValue("")]
        public Color WaterMarkColor
        {
            get { return lblwaterText.ForeColor; }
            set { lblwaterText.ForeColor = value; }
        }

        /// <summary>
        /// 操作编码
        /// </summary>
        [Description("操作编码")]
        [Category("数据")]
        [DefaultValue(null)]
        public string ControlCode { get; set; }

        /// <summary>
        /// 水印文字最大字符数
        /// </summary>
        [Description("水印文字最大长度")]
        [Category("数据")]
        [DefaultValue(20)]
        public int WaterMarkTextMaxLength { get; set; }

        /// <summary>
        /// 水印文字提示
        /// </summary>
        private readonly Label lblwaterText = new Label
        {
            Top = 0,
            Left = 2,
            AutoSize = false
        };

        /// <summary>
        /// 小数点后允许的位数
        /// </summary>
        public int otherDigitCount = 0;

        /// <summary>
        /// 整数部分允许的附加位数
        /// </summary>
        public int otherIntegerCount = 11;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Control_WaterMarkTextBox()
        {
            lblwaterText.BorderStyle = BorderStyle.None;
            lblwaterText.ForeColor = Color.FromArgb(199, 199, 199);

            // Added as a child so it is drawn over the text area at the offset set in its
            // initializer.
            this.Controls.Add(lblwaterText);
            lblwaterText.Click += LblwaterText_Click;
            // A type set later turns shortcuts off in the InputType setter.
            if (inputType == BidPriceHelper.KeyBordType.DECIMAL || inputType == BidPriceHelper.KeyBordType.DECIMAL_SPECIAL || inputType == BidPriceHelper.KeyBordType.OTHERDIGIT)
            {
                ShortcutsEnabled = false;
            }
        }

        /// <summary>
        /// 为了解决鼠标掠过WaterMarkTextBox时未输入内容时光标错误的情况
        /// </summary>
        private void LblwaterText_Click(object sender, EventArgs e)
        {
            // The label covers the text area, so clicks land on it; hiding it and focusing the box
            // passes the click on, and OnClick raises Click for the box's own handlers.
            lblwaterText.Visible = false;
            this.Focus();
            this.OnClick(new EventArgs());
        }

        /// <summary>
        /// Text
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The label is shown only when the assigned value is exactly empty; a null value
                // counts as not empty here.
                lblwaterText.Visible = value == string.Empty;
                base.Text = value;
            }
        }

        /// <summary>
        /// 引发 System.Windows.Forms.Control.SizeChanged 事件。
        /// </summary>
        /// <param name="e">SizeChanged 事件的 System.EventArgs。</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // With a vertical scroll bar the label is narrowed by 20 pixels instead of 4, so the
            // watermark stays clear of the bar; for a 200-pixel box that gives 180 against 196.
            if (Multiline && (ScrollBars == ScrollBars.Vertical || ScrollBars == ScrollBars.Both))
                lblwaterText.Width = this.Width - 20;
            else
                lblwaterText.Width = this.Width - 4;
            lblwaterText.Height = this.Height;
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 引发TextChanged事件
        /// </summary>
        /// <param name="e">包含了事件数据的EventArgs实例</param>
        protected override void OnTextChanged(System.EventArgs e)
        {
            // Checks base.Text so the watermark follows the real contents.
            lblwaterText.Visible = base.Text == string.Empty;

            // Only DECIMAL and NUMBER are checked here; DECIMAL_SPECIAL and OTHERDIGIT rely on the
            // key filter alone.
            if ((InputType == BidPriceHelper.KeyBordType.DECIMAL || InputType == BidPriceHelper.KeyBordType.NUMBER) && !string.IsNullOrEmpty(Text))
            {
                try
                {
                    string strText = Text;
                    // Every minus sign is removed before parsing, and a text of only minus signs
                    // is parsed as "0"; for example "-12" parses as -12, while "12a" throws and is
                    // cleared.
                    bool fv = strText.Contains("-");
                    strText = strText.Replace("-", "");
                    decimal decData = Convert.ToDecimal(string.IsNullOrEmpty(strText) ? "0" : strText) * (fv ? -1 : 1);
                }
                catch
                {
                    // Clearing the text raises TextChanged again with empty text, which skips this
                    // check, so the nested call ends there.
                    Text = string.Empty;
                }
            }
            base.OnTextChanged(e);
        }


        /// <summary>
        /// 按下插入符，光标移动控制。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // For the decimal-style types the caret is moved to the end before the MouseDown event
            // is raised, so the click does not leave it inside the number.
            lblwaterText.Visible = false;
            if (InputType == BidPriceHelper.KeyBordType.DECIMAL || InputType == BidPriceHelper.KeyBordType.DECIMAL_SPECIAL || InputType == BidPriceHelper.KeyBordType.OTHERDIGIT)
            {
                this.SelectionStart = Text.Length;
                this.SelectionLength = 0;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 获取焦点时处理操作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            lblwaterText.Visible = false;
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 失去焦点时处理操作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            lblwaterText.Visible = base.Text == string.Empty;
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 字体改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            lblwaterText.Font = this.Font;
            base.OnFontChanged(e);
        }

        /// <summary>
        /// 文本对其方式改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextAlignChanged(EventArgs e)
        {
            switch (TextAlign)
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
                default:
                    break;
            }
            base.OnTextAlignChanged(e);
        }

        /// <summary>
        /// 输入验证
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string strText = Text;
            // Key code 8 is Backspace, which is never filtered.
            if (e.KeyChar != 8)
            {
                switch (inputType)
                {
                    case BidPriceHelper.KeyBordType.NORMAL: //普通输入
                        // Only CJK characters, letters and digits are accepted.
                        Regex reg = new Regex(@"^[一-龥a-zA-Z0-9]+$");
                        e.Handled = !reg.IsMatch(e.KeyChar.ToString());
                        break;
                    case BidPriceHelper.KeyBordType.DECIMAL: //DJ,HJ,SJ,JE,Price
                    case BidPriceHelper.KeyBordType.DECIMAL_SPECIAL:
                    case BidPriceHelper.KeyBordType.OTHERDIGIT: //小数点后指定位数
                        // Char.IsNumber accepts more than ASCII digits, so such characters reach
                        // the pattern check below; Enter (13) passes this test but also fails the
                        // pattern check, so it ends up handled too.
                        if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 13 && e.KeyChar != '.')
                        {
                            e.Handled = true; //非法字符
                        }
                        else if (e.KeyChar == '.')
                        {
                            // A point typed elsewhere in a box with no point is accepted without
                            // the pattern check, so "123" becomes "123." even though the DECIMAL
                            // pattern needs a digit after the point.
                            if (strText.Contains("."))    //控制不能输入两个小数点
                            {
                                e.Handled = true;
                            }
                            // A point typed at the start of an empty or fully selected box becomes
                            // "0." with the caret after it, e.g. typing "." in an empty box gives "0.".
                            if (SelectionStart == 0)      //解决.2(即Text="")情况
                            {
                                e.Handled = true;
                                // A point at the start of a box with text that is not fully
                                // selected is rejected and nothing changes.
                                if (SelectionLength == Text.Length)
                                {
                                    Text = "0.";
                                    this.Select(2, 0);        //解决光标回到起始位置的情况
                                }
                            }

                        }
                        else
                        {
                            string strRegex = string.Empty;

                            switch (inputType)
                            {
                                case BidPriceHelper.KeyBordType.DECIMAL:
                                    {
                                        // A non-zero digit followed by up to 11 more digits, or a
                                        // single digit, then up to two decimals; "0.25" passes,
                                        // while "01" and a 13-digit integer fail.
                                        strRegex = @"^([1-9]\d{0,11}|\d)(\.\d{1,2})?$";
                                        break;
                                    }
                                case BidPriceHelper.KeyBordType.DECIMAL_SPECIAL:
                                    {
                                        // Up to 8 integer digits with no leading zero, and up to 6
                                        // decimals.
                                        strRegex = @"^([1-9]\d{0,7}|\d)(\.\d{1,6})?$";
                                        break;
                                    }
                                case BidPriceHelper.KeyBordType.OTHERDIGIT:
                                    {
                                        // Built from the two public counts each time a key is
                                        // checked, so changes to them take effect on the next key
                                        // press.
                                        strRegex = @"^([1-9]\d{0," + otherIntegerCount + "}|\\d)(\\.\\d{0," + otherDigitCount + "})?$";
                                        break;
                                    }

                            }

                            // The selection is removed first so the check sees the result of
                            // typing over it; with "34" selected in "12.34", typing 5 checks
                            // "12.5".
                            if (!String.IsNullOrEmpty(this.SelectedText))
                                strText = strText.Remove(this.SelectionStart, this.SelectionLength);
                            strText = strText.Insert(this.SelectionStart, e.KeyChar.ToString());
                            e.Handled = !Regex.IsMatch(strText, strRegex);
                        }
                        break;
                    case BidPriceHelper.KeyBordType.NUMBER:  //项目，指标等编号
                        // Digits only, with leading zeros allowed and no length limit; "007"
                        // passes and any non-digit fails.
                        string strRegexNumber = @"^([0-9]\d+|[0-9])?$";

                        if (!String.IsNullOrEmpty(this.SelectedText))
                            strText = strText.Remove(this.SelectionStart, this.SelectionLength);
                        strText = strText.Insert(this.SelectionStart, e.KeyChar.ToString());
                        e.Handled = !Regex.IsMatch(strText, strRegexNumber);
                        break;
                }
            }
            // Handled is already set, so KeyPress handlers see the decision and may still change
            // it.
            base.OnKeyPress(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Moving the caret back to the end after every key release undoes arrow-key moves, so
            // decimal-style input is always edited at the end.
            if (InputType == BidPriceHelper.KeyBordType.DECIMAL || InputType == BidPriceHelper.KeyBordType.DECIMAL_SPECIAL || InputType == BidPriceHelper.KeyBordType.OTHERDIGIT)
            {
                this.SelectionStart = Text.Length;
                this.SelectionLength = 0;
            }
            base.OnKeyUp(e);

        }
    }
}
