/*
 * A label that can mark itself required with a red asterisk and shortens text longer than
 * ShowMaxLength to a prefix plus "...". The full text is kept in defaltTex and shown in a tooltip
 * on hover; setting shorter text clears both.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.LabelEx
{
    public class LabelRequired : Label
    {
        /// <summary>
        /// The setter invalidates the control, so the asterisk drawn in OnPaint appears or
        /// disappears at once.
        /// </summary>
        [Description("是否必填")]
        public bool IsRequired
        {
            get
            {
                return isRequired;
            }
            set
            {
                isRequired = value;
                this.Invalidate();
            }
        }
        bool isRequired = false;
        /// <summary>
        /// 显示的最大长度
        /// </summary>
        public int ShowMaxLength { get; set; } = 8;
        System.Windows.Forms.ToolTip m_ToolTip = new System.Windows.Forms.ToolTip();

        public LabelRequired()
        {
            // The tooltip shows with no delay and stays up for 50 seconds; these values are in
            // milliseconds.
            m_ToolTip.AutoPopDelay = 50000;
            m_ToolTip.InitialDelay = 0;
            m_ToolTip.ReshowDelay = 0;
        }

        /// <summary>
        /// 默认显示文字
        /// </summary>
        string defaltTex = string.Empty;
        ///文本改变时截断过长的文字
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.Text.Length > ShowMaxLength)
            {
                string fullText = this.Text;
                // Assigning Text re-enters this method. The new text is exactly ShowMaxLength
                // long, so the nested call takes the else branch. With the default of 8,
                // "ABCDEFGHIJ" becomes "ABCDE...". defaltTex is set only after this assignment, so
                // the nested call cannot clear the new value.
                this.Text = (fullText.Substring(0, ShowMaxLength - 3) + "...");
                //保存原来的值
                defaltTex = fullText;
            }
            else if (!string.IsNullOrEmpty(defaltTex))
            {
                defaltTex = string.Empty;
                m_ToolTip.SetToolTip(this, null);
            }
        }

        ///鼠标停留
        protected override void OnMouseHover(System.EventArgs e)
        {
            base.OnMouseHover(e);
            if (!string.IsNullOrEmpty(defaltTex))
            {
                m_ToolTip.ShowAlways = true;
                m_ToolTip.SetToolTip(this, defaltTex);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;//获取绘图图面
            if (IsRequired)
            {
                // The asterisk is drawn over the leading space that the text of a required label
                // starts with; Text itself is left as set.
                Rectangle rect = new Rectangle(0, 0, this.Width, ClientRectangle.Height);
                g.DrawString("* ", this.Font, Brushes.Red, rect);
            }
        }
    }
}
