/*
 * A RichTextBox that IsCanEdit can lock. When it is false, WndProc drops focus, key and
 * mouse-button messages before the base control sees them, and OnKeyPress marks each key as
 * handled. The box then cannot be focused, clicked into or typed into. When it is true, every
 * message passes through unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 自动换行编辑控件
    /// </summary>
    public class Control_RichTextBox : RichTextBox
    {
        public Control_RichTextBox()
        {
            // The arrow cursor is set in both modes, not only when the box is locked.
            Cursor = Cursors.Arrow;
        }

        [Category("IsCanEdit")]
        public bool IsCanEdit { get; set; }

        protected override void WndProc(ref Message m)
        {
            if (IsCanEdit) { base.WndProc(ref m); return; }
            if (m.Msg != WM_SETFOCUS && m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP && m.Msg != WM_LBUTTONDOWN && m.Msg != WM_LBUTTONUP && m.Msg != WM_LBUTTONDBLCLK && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_RBUTTONUP && m.Msg != WM_RBUTTONDBLCLK)
                base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!IsCanEdit)
            {
                //不处理键盘事件
                e.Handled = true;
            }
            else
                base.OnKeyPress(e);
        }

        #region
        /// <summary>
        /// Standard Win32 window message codes for the messages filtered in WndProc.
        /// </summary>
        private const int WM_SETFOCUS = 0x7;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONUP = 0x205;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        #endregion
    }
}
