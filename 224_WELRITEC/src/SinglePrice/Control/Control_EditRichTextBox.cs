/*
 * Shows a value as a read-only label and swaps in a rich text box for editing when the label is
 * clicked. The displayed text is a fixed prefix (FixedValue) followed by the editable part
 * (ValueText), and ValueText is stored in the rich text box itself. Both children fill the panel
 * and only one is visible at a time. LblClick switches to editing, RtbTextChanged keeps the label
 * in step while typing, and RtbLeaved switches back on mouse leave and raises textChanged.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// Control_EditRichTextBox 的控件类
    /// </summary>
    public class Control_EditRichTextBox : Panel
    {
        /// <summary>
        /// 是否能被编辑
        /// </summary>
        public bool IsRtcCanEdit { get; set; }

        /// <summary>
        /// 控件显示的值
        /// </summary>
        [System.ComponentModel.Category("显示内容")]
        public string ViewText
        {
            // The result is built on each read from the two parts, e.g. FixedValue "No." and
            // ValueText "12" give "No.12".
            get { return FixedValue + ValueText; }
            // Writes only the label, not either part, so the next change to FixedValue or
            // ValueText rebuilds the label and replaces this text.
            set { lbl.Text = value; }
        }

        //定义按钮，显示内容，隐藏为不可修改状态
        private readonly Control_RichTextBox richTextBox = new Control_RichTextBox()
        {
            IsCanEdit = true,
            Dock = DockStyle.Fill,
            SelectionAlignment = HorizontalAlignment.Left,
            Visible = false
        };

        //定义标签以显示不可修改的状态
        private readonly Label lbl = new Label()
        {
            Font = new System.Drawing.Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            TextAlign = System.Drawing.ContentAlignment.BottomLeft,
            Dock = DockStyle.Fill,
            Visible = true,
            BorderStyle = BorderStyle.None
        };
        /// <summary>
        /// Starts empty, so until FixedValue is set the label shows only the editable text.
        /// </summary>
        private string fixedValue = "";

        //定义值变化事件
        public EventHandler textChanged = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Control_EditRichTextBox()
        {
            InitControl();
            EventBand();
        }

        /// <summary>
        /// 父容器的基本属性设置
        /// </summary>
        private void InitControl()
        {
            this.Controls.Add(richTextBox);
            this.Controls.Add(lbl);
        }

        /// <summary>
        /// 事件的绑定
        /// </summary>
        private void EventBand()
        {
            lbl.MouseClick += new MouseEventHandler(LblClick);
            richTextBox.TextChanged += new EventHandler(RtbTextChanged);
            richTextBox.MouseLeave += new EventHandler(RtbLeaved);
        }

        /// <summary>
        /// 标签单击事件
        /// </summary>
        private void LblClick(object sender, EventArgs e)
        {
            // Clicks do nothing unless IsRtcCanEdit is set, so the control stays read-only by
            // default.
            if (!IsRtcCanEdit) return;
            richTextBox.Visible = true;
            lbl.Visible = false;
            //光标设置
            richTextBox.Focus();
            // Puts the caret after the existing text so typing appends to it.
            richTextBox.Select(richTextBox.TextLength, richTextBox.TextLength);
        }

        /// <summary>
        /// 文本框的值修改事件绑定到标签修改事件上后又同步到了最外层
        /// </summary>
        private void RtbTextChanged(object sender, EventArgs e)
        {
            // The ValueText setter rebuilds the label, so the read-only view already matches when
            // editing ends.
            ValueText = richTextBox.Text;
            lbl.Text = ViewText;
        }

        /// <summary>
        /// 富文本去掉焦点
        /// </summary>
        private void RtbLeaved(object sender, EventArgs e)
        {
            // Editing ends on mouse leave rather than on focus loss, and only then is the outer
            // textChanged handler told, not on every keystroke.
            richTextBox.Visible = false;
            lbl.Visible = true;
            if (textChanged != null)
            {
                textChanged(this, e);
            }
        }

        /// <summary>
        /// 不可编辑的值
        /// </summary>
        public string FixedValue
        {
            get { return fixedValue; }
            // Setting the prefix refreshes the label at once, e.g. changing "No." to "#" turns
            // "No.12" into "#12".
            set { fixedValue = value; lbl.Text = ViewText; }
        }

        /// <summary>
        /// 可编辑的值
        /// </summary>
        public string ValueText
        {
            get { return richTextBox.Text; }
            set { richTextBox.Text = value; lbl.Text = ViewText; }
        }


        /// <summary>
        /// 文本对齐方式
        /// </summary>
        public ContentAlignment Alignment
        {

            get { return lbl.TextAlign; }
            set { lbl.TextAlign = value; }

        }
    }
}
