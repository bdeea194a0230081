/*
 * Shows text in a label until the label is clicked, then swaps in an editable rich text box that
 * fills the same panel. The label shows FixedValue followed by the edited text, and it is
 * rewritten on every change to either one and on every text change in the box. A click opens the
 * box only when IsRtcCanEdit is true. Moving the mouse out of the box swaps the label back and
 * raises textChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 自动换行编辑控件
    /// </summary>
    public class Control_EditRichTextBox : Panel
    {
        private string fixedValue;
        /// <summary>
        /// Starts hidden with IsCanEdit on, so every window message reaches it while it is shown;
        /// the label is what the user normally sees.
        /// </summary>
        private readonly Control_RichTextBox richTextBox = new Control_RichTextBox
        {
            IsCanEdit = true,
            Dock = DockStyle.Fill,
            SelectionAlignment = HorizontalAlignment.Left,
            Visible = false
        };

        private readonly Label lbl = new Label
        {
            Font = new Font("Microsoft YaHei", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            TextAlign = ContentAlignment.BottomLeft,
            Dock = DockStyle.Fill,
            Visible = true,
            BorderStyle = BorderStyle.None
        };

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool IsRtcCanEdit { get; set; }

        /// <summary>
        /// 显示的文本
        /// </summary>
        [Category("显示内容"),]
        public string ViewText {
            // The getter always rebuilds the text from FixedValue and ValueText, so a value given
            // to the setter stays on the label only until the next change to either of them or to
            // the box text.
            get
            {
                return FixedValue + ValueText;
            }
            set { lbl.Text = value; }
        }

        /// <summary>
        /// 固定显示的文本
        /// </summary>
        public string FixedValue {
            get { return fixedValue; }
            set
            {
                fixedValue = value;
                lbl.Text = ViewText;
            }
        }

        /// <summary>
        /// 编辑值
        /// </summary>
        public string ValueText {
            get { return richTextBox.Text; }
            set
            {
                richTextBox.Text = value;
                lbl.Text = ViewText;
            }
        }

        public ContentAlignment Alignment {
            get { return lbl.TextAlign; }
            set
            {
                lbl.TextAlign = value;
            }
        }

        public Control_EditRichTextBox()
        {
            InitControl();
            EventBand();
        }

        private void InitControl()
        {
            Controls.Add(richTextBox);
            Controls.Add(lbl);
        }

        private void EventBand()
        {
            lbl.MouseClick += LblClick;
            richTextBox.TextChanged += RtbTextChanged;
            richTextBox.MouseLeave += RtbLeaved;
        }

        private void LblClick(object sender, EventArgs e)
        {
            // Without IsRtcCanEdit the click does nothing and the label stays shown.
            if (!IsRtcCanEdit) return;
            richTextBox.Visible = true;
            lbl.Visible = false;
            richTextBox.Focus();
            // Puts the caret after the last character so typing continues the existing text.
            richTextBox.Select(richTextBox.TextLength, richTextBox.TextLength);
        }

        private void RtbTextChanged(object sender, EventArgs e)
        {
            ValueText = richTextBox.Text;
            lbl.Text = ViewText;
        }

        private void RtbLeaved(object sender, EventArgs e)
        {
            // Editing ends when the pointer leaves the box, not when focus is lost; textChanged is
            // raised on every such leave, whether or not the text was changed.
            richTextBox.Visible = false;
            lbl.Visible = true;
            if (textChanged != null)
                textChanged(this, e);
        }

        /// <summary>
        /// Public delegate field invoked from RtbLeaved with this control as sender; when it is
        /// null, nothing is raised.
        /// </summary>
        public EventHandler textChanged;
    }
}
