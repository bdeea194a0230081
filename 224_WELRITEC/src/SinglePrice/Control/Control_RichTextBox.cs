/*
 * A rich text box that becomes inert when IsCanEdit is false. It drops focus, keyboard and
 * mouse-button window messages before the base class sees them, and it also marks key presses as
 * handled. This means text can be set in code but cannot be selected or typed by the user.
 */
using System.Windows.Forms;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 富文本
    /// </summary>
    public class Control_RichTextBox : RichTextBox
    {

        public Control_RichTextBox()
            : base()
        {
            // The arrow cursor replaces the text I-beam, so the box does not look editable when
            // hovered.
            this.Cursor = Cursors.Arrow;
        }

        [System.ComponentModel.Category("IsCanEdit")]
        public bool IsCanEdit { get; set; }

        //鼠标操作无法选中文本
        const int WM_SETFOCUS = 0x0007;
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_LBUTTONDBLCLK = 0x0203;
        const int WM_RBUTTONDOWN = 0x0204;
        const int WM_RBUTTONUP = 0x0205;
        const int WM_RBUTTONDBLCLK = 0x0206;
        //键盘操作无法选中文本
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;

        protected override void WndProc(ref Message m)
        {
            // When editing is allowed, every message goes straight to the base class.
            if (IsCanEdit == true)
                base.WndProc(ref m);
            else
            {
                // Swallowing these messages means the box can't take focus or start a mouse
                // selection. Other messages still pass through, so painting and scrolling keep
                // working.
                if (m.Msg == WM_SETFOCUS || m.Msg == WM_KEYDOWN || m.Msg == WM_KEYUP || m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP || m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_RBUTTONUP || m.Msg == WM_RBUTTONDBLCLK)
                    return;
                else
                    base.WndProc(ref m);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {

            if (!IsCanEdit)
            {
                // This still blocks characters if one arrives by another route while editing is
                // off.
                e.Handled = true;
            }
            else
                base.OnKeyPress(e);

        }
    }
}
