/*
 * A TextBox that shows a grey Label child as placeholder text and filters typed keys by an input
 * type. The label is visible only while Text is empty and is hidden on mouse-down, focus or a
 * click on it; size, font and alignment changes are copied onto it. OnKeyPress builds the text a
 * key would produce and rejects the key if a pattern chosen by InputType fails. OnTextChanged then
 * clears any 金额 or 整数 text that cannot be converted to a decimal, which catches pasted or code-set
 * values that skip OnKeyPress.
 */
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.PriceControl.Control
{
    /// <summary>
    /// 提示文本框控件
    /// </summary>
    public class WaterMarkTextBox : TextBox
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
        /// With this default, OnKeyPress's switch has no matching case, so typed keys are not
        /// filtered.
        /// </summary>
        private PriceController.KeyBordType inputType = PriceController.KeyBordType.数字验证;
        /// <summary>
        /// 输入类型
        /// </summary>
        [Description("输入类型")]
        [Category("数据")]
        [DefaultValue(PriceController.KeyBordType.数字验证)]
        public PriceController.KeyBordType InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        /// <summary>
        /// 水印文字颜色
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
        /// AutoSize is off because OnSizeChanged sets the label's width and height from the box.
        /// </summary>
        private readonly Label lblwaterText = new Label { Top = 0, Left = 2, AutoSize = false };
        /// <summary>
        /// 水印文字最大长度
        /// </summary>
        [Description("水印文字最大长度")]
        [Category("数据")]
        [DefaultValue(20)]
        public int WaterMarkTextMaxLength{get;set;}

        public WaterMarkTextBox()
        {
            lblwaterText.BorderStyle = BorderStyle.None;
            // Starting grey, replaced whenever WaterMarkColor is set.
            lblwaterText.ForeColor = Color.FromArgb(199, 199, 199);           
            this.Controls.Add(lblwaterText);
            // The label sits on top of the text area, so without this handler clicks on it would
            // not reach the box.
            lblwaterText.Click += new System.EventHandler(this.LblwaterText_Click);
        }

        void LblwaterText_Click(object sender, System.EventArgs e)
        {
            lblwaterText.Visible = false;
            this.Focus();
            // Raises the box's own Click so handlers attached to the box still run when the label
            // is hit.
            this.OnClick(new System.EventArgs());
        }
        /// <summary>
        /// Number of decimal places allowed for 无验证. With 0, a '.' can still be typed, since that
        /// key skips the pattern, but no digit can follow it.
        /// </summary>
        public int otherDigitCount = 0;
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Shown for an empty value even while the box has focus, since only the value is
                // checked here.
                lblwaterText.Visible = value == string.Empty;
                base.Text = value;
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            // A vertical scroll bar takes space on the right, so the label is narrowed by 20
            // instead of 4; for Width 120 it becomes 100 or 116 pixels wide.
            if (this.Multiline && (ScrollBars == ScrollBars.Vertical || ScrollBars == ScrollBars.Both))
                lblwaterText.Width = this.Width - 20;
            else lblwaterText.Width = this.Width - 4;
            lblwaterText.Height = this.Height;
            base.OnSizeChanged(e);
        }
        protected override void OnTextChanged(System.EventArgs e)
        {
            lblwaterText.Visible = Text == string.Empty;
            if ((InputType == PriceController.KeyBordType.金额 ||
                InputType == PriceController.KeyBordType.整数) && !string.IsNullOrEmpty(this.Text))
            {
                try
                {
                    string _text = Text;
                    // A minus sign anywhere marks the value negative, and every '-' is removed;
                    // "-12.5" becomes -12.5, and "-" alone is read as "0".
                    bool _isNegativeNumber = _text.Contains(
                        "-");
                    _text = _text.Replace("-", "");
                    // The result is discarded; the conversion only tests the text, and a failure
                    // lands in the catch.
                    decimal cc = System.Convert.ToDecimal(string.IsNullOrEmpty(_text) ? "0" : _text) *
                                 (_isNegativeNumber ? -1 : 1);
                }
                catch 
                {
                    // Setting Text here raises OnTextChanged again with an empty value, which
                    // skips the check, so it does not loop.
                    this.Text = string.Empty;
                }
            }
            base.OnTextChanged(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            lblwaterText.Visible = false;
            base.OnMouseDown(e);
        }
        protected override void OnGotFocus(System.EventArgs e)
        {
            lblwaterText.Visible = false;
            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(System.EventArgs e)
        {
            lblwaterText.Visible = Text == string.Empty;
            base.OnLostFocus(e);
        }
        protected override void OnFontChanged(System.EventArgs e)
        {
            lblwaterText.Font = Font;
            base.OnFontChanged(e);
        }
        protected override void OnTextAlignChanged(System.EventArgs e)
        {
            switch (TextAlign)
            {
                case HorizontalAlignment.Center: lblwaterText.TextAlign = ContentAlignment.MiddleCenter; break;
                case HorizontalAlignment.Left: lblwaterText.TextAlign = ContentAlignment.MiddleLeft; break;
                case HorizontalAlignment.Right: lblwaterText.TextAlign = ContentAlignment.MiddleRight; break;
            }
            base.OnTextAlignChanged(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Runs before the key is applied, so Text and the selection still hold the old value.
            // The candidate text is built by removing any selected span and inserting the key at
            // SelectionStart, then matched as a whole. The text is used untrimmed so those
            // positions line up with it.
            string _text=Text;
            // Key code 8 is backspace, which is always let through.
            if (e.KeyChar != 8)
            {
                System.Text.RegularExpressions.Regex r;
                switch (inputType)
                {
                    case PriceController.KeyBordType.最大长度无验证:
                        // The pattern is matched against the single typed character, so it limits
                        // which characters may be typed, not the length.
                        r = new System.Text.RegularExpressions.Regex(@"^[一-龥a-zA-Z0-9]+$");
                        e.Handled = !r.IsMatch(e.KeyChar.ToString());
                        break;
                    case PriceController.KeyBordType.金额:
                    case PriceController.KeyBordType.面积:
                    case PriceController.KeyBordType.无验证:
                        // char.IsNumber also accepts non-ASCII numerals; these go on to the
                        // pattern check below.
                        if (!(char.IsNumber(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '.'))
                        {
                            e.Handled = true;
                        }
                        else if (e.KeyChar == '.')
                        {
                            // Looks at the whole text, so a second '.' is refused even if the
                            // selected span holds the existing one.
                            if (_text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            // A '.' typed at the start replaces the entire text with "0." and puts
                            // the caret after it, so "12" with the caret at 0 becomes "0.". This
                            // also runs when the text already has a dot.
                            if (SelectionStart == 0)
                            {
                                e.Handled = true;
                                Text = "0.";
                                Select(2, 0);
                            }
                        }
                        else
                        {
                            string _regex = string.Empty;
                            switch (inputType)
                            {
                                case PriceController.KeyBordType.金额:
                                    // Up to 12 integer digits with no leading zero, or a lone 0,
                                    // then 1 or 2 decimals. "123.45" passes and "0123" fails.
                                    // "12." is reached only through the '.' branch above.
                                    _regex = "^([1-9]\\d{0,11}|\\d)(\\.\\d{1,2})?$";
                                    break;
                                case PriceController.KeyBordType.面积:
                                    // Same shape with up to 8 integer digits and up to 6 decimals.
                                    _regex = "^([1-9]\\d{0,7}|\\d)(\\.\\d{1,6})?$";
                                    break;
                                case PriceController.KeyBordType.无验证:
                                    // The integer part has no length limit; the decimal count
                                    // comes from otherDigitCount.
                                    _regex = "^([1-9]\\d+|\\d)+(\\.\\d{0," + otherDigitCount +
                                             "})?$";
                                    break;
                            }
                            if (!string.IsNullOrEmpty(SelectedText))
                            {
                                //如果有选中
                                _text = _text.Remove(SelectionStart, SelectionLength);

                            }
                            // Enter also reaches here, and a candidate ending in '\r' fails every
                            // pattern, so Enter is marked handled.
                            _text = _text.Insert(SelectionStart, e.KeyChar.ToString());
                            e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(_text, _regex);
                            
                        }
                        break;
                    case PriceController.KeyBordType.整数:
                        // Digits only, with leading zeros allowed. Any other key, including '-',
                        // fails because the inserted character breaks the match.
                        string _intRegex = "^([0-9]\\d+|[0-9])?$";
                        if (!string.IsNullOrEmpty(SelectedText))
                        {
                            //如果有选中
                            _text = _text.Remove(SelectionStart, SelectionLength);

                        }
                        _text = _text.Insert(SelectionStart, e.KeyChar.ToString());
                        e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(_text, _intRegex);
                        break;
                }
            }
            // The base handler still runs when Handled is true; the flag alone stops the character
            // from being inserted.
            base.OnKeyPress(e);
        }
    }
}
