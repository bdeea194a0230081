/*
 * Extends TextBox with a watermark: a borderless Label, added as a child control, shows
 * WaterMarkText in WaterMarkColor over the text area while the box is empty. The overrides keep
 * the label sized, fonted and aligned like the box. They hide it on focus, on mouse-down or on a
 * click on the label. They show it again when the text is empty after a text change, a Text
 * assignment or a loss of focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TextBoxEx
{
    public partial class Control_WaterMarkTextBox : TextBox
    {
        /// <summary>
        ///水印标签
        /// </summary>
        private readonly Label lblwaterText = new Label()
        {
            Top = 0,
            Left = 2,
            AutoSize = false
        };

        /// <summary>
        /// 提示语显示
        /// </summary>
        [Description("水印文字"), Category("数据"), DefaultValue("")]
        public string WaterMarkText
        {
            get
            {
                // The text is stored only on the label, so the prompt shown by
                // CheckValueIsNullOrEmpty is this same text.
                return lblwaterText.Text;
            }
            set
            {
                lblwaterText.Text = value;
            }
        }

        /// <summary>
        /// 是否认为是必须填写项
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// 水印颜色
        /// </summary>
        [Description("水印颜色"), Category("外观"), DefaultValue("")]
        public Color WaterMarkColor
        {
            get
            {
                return lblwaterText.ForeColor;
            }
            set
            {
                lblwaterText.ForeColor = value;
            }
        }

        public int otherDigitCount = 0;

        public Control_WaterMarkTextBox()
        {
            lblwaterText.BorderStyle = BorderStyle.None;
            // Default light gray; setting WaterMarkColor after construction, for example from the
            // designer, replaces it.
            lblwaterText.ForeColor = System.Drawing.Color.FromArgb(199, 199, 199);
            // As a child control, the label draws on top of the text area and moves with the box.
            this.Controls.Add(lblwaterText);
            lblwaterText.Click += LblwaterText_Click;
        }

        private void LblwaterText_Click(object sender, EventArgs e)
        {
            // The label takes the mouse click, so hiding it, focusing the box and raising Click
            // make a click on the watermark behave like a click on the box itself.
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
                // Visibility is set here as well as in OnTextChanged, so the label follows the
                // assigned value even when the text is unchanged and no TextChanged event fires.
                lblwaterText.Visible = String.IsNullOrEmpty(value);
                base.Text = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Leaves 20 pixels clear when a multiline box can show a vertical scrollbar, 4
            // otherwise: a box 200 wide gives a label 180 or 196 wide.
            if (this.Multiline && (this.ScrollBars == ScrollBars.Vertical || this.ScrollBars == ScrollBars.Both))
                lblwaterText.Width = this.Width - 20;
            else
                lblwaterText.Width = this.Width - 4;
            lblwaterText.Height = this.Height;
            base.OnSizeChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Shows the watermark again whenever the text becomes empty, even while the box has
            // focus, for example after the last character is deleted.
            lblwaterText.Visible = base.Text == String.Empty;
            base.OnTextChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            lblwaterText.Visible = false;
            base.OnMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Hidden on focus whatever the content, so the caret area is uncovered as soon as
            // editing starts.
            lblwaterText.Visible = false;
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Reappears on leaving only if nothing was typed.
            lblwaterText.Visible = base.Text == String.Empty;
            base.OnLostFocus(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            // Keeps the watermark in the same font as the typed text.
            lblwaterText.Font = this.Font;
            base.OnFontChanged(e);
        }

        protected override void OnTextAlignChanged(EventArgs e)
        {
            // Maps each horizontal alignment to the vertically centred label alignment. Since the
            // label spans the full box height, the watermark sits at mid-height.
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
    }
}
