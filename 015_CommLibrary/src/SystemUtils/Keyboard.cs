/*
 * Static WinForms keyboard helpers: they report whether Shift, Control or Alt is held, and they
 * supply KeyPress handlers that limit TextBox typing to positive integers, signed integers or
 * signed decimals. On Win32NT, KeyIsPress asks user32 for the key's live state; elsewhere it maps
 * the three modifier codes to Keys flags and reads Control.ModifierKeys. The handlers go on a
 * TextBox's KeyPress event and cancel a keystroke by setting e.Handled; other senders are ignored.
 */
namespace Comm.Library.SystemUtils
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class Keyboard
    {
        /// <summary>
        /// SHIFT
        /// </summary>
        public const int VK_SHIFT = 16;

        /// <summary>
        /// CONTROL
        /// </summary>
        public const int VK_CONTROL = 17;

        /// <summary>
        /// alt键
        /// </summary>
        public const int VK_ALT = 18;

        /// <summary>
        /// 获取键盘输入
        /// </summary>
        /// <param name="nVirtKey">键码</param>
        /// <returns>键盘状态码</returns>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState", CharSet = CharSet.Auto)]
        public static extern short GetAsyncKeyState(int nVirtKey);

        /// <summary>
        /// 按键是否在按下状态
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Is press return true</returns>
        public static bool KeyIsPress(int key)
        {
            // user32 只在Windows上有：其他系统读窗体记录的修饰键状态
            if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT)
            {
                // Only the three modifier constants map to Keys flags, so any other key code
                // returns false off Windows.
                Keys modifier = key == VK_CONTROL ? Keys.Control : key == VK_SHIFT ? Keys.Shift : key == VK_ALT ? Keys.Alt : Keys.None;
                return modifier != Keys.None && (Control.ModifierKeys & modifier) == modifier;
            }
            // A negative short means the high bit is set, i.e. the key is down at the moment of
            // the call, regardless of the message queue.
            return GetAsyncKeyState(key) < 0;
        }

        /// <summary>
        /// Control键是否被按下
        /// </summary>
        /// <returns>
        /// Is press return true
        /// </returns>
        public static bool ControlIsPress()
        {
            return KeyIsPress(VK_CONTROL);
        }

        /// <summary>
        /// Shift键是否被按下 
        /// </summary>
        /// <returns>
        /// Is press return true
        /// </returns>
        public static bool ShiftIsPress()
        {
            return KeyIsPress(VK_SHIFT);
        }

        /// <summary>
        /// Alt键是否被按下
        /// </summary>
        /// <returns>
        /// Is press return true
        /// </returns>
        public static bool AltIsPress()
        {
            return KeyIsPress(VK_ALT);
        }

        /// <summary>
        /// 键盘输入正数数字
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">KeyPress事件参数</param>
        public static void KeyInputPositiveIntNumber(object sender, KeyPressEventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }

            // Character code 8 returns before any filtering, so it is never blocked.
            if (e.KeyChar == 8)
            {
                return;
            }

            var textBox = sender as TextBox;

            // char.IsNumber accepts any Unicode numeric character, not only ASCII 0 to 9.
            if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 键盘输入数字
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">KeyPress事件参数</param>
        public static void KeyInputIntNumber(object sender, KeyPressEventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }

            if (e.KeyChar == 8)
            {
                return;
            }

            var textBox = sender as TextBox;

            // A minus is accepted only at caret position 0 and only if the text does not already
            // start with one. For text "12", caret 0 gives "-12", but caret 2 is blocked; for
            // "-5", any minus is blocked.
            if (e.KeyChar.Equals('-'))
            {
                if (textBox.SelectionStart > 0)
                {
                    e.Handled = true;
                }

                if (textBox.Text.Length > 0 && textBox.Text[0] == '-')
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 键盘输入数字
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">KeyPress事件参数</param>
        public static void KeyInputFloatNumber(object sender, KeyPressEventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }

            if (e.KeyChar == 8)
            {
                return;
            }

            var textBox = sender as TextBox;

            if (e.KeyChar.Equals('-'))
            {
                if (textBox.SelectionStart > 0)
                {
                    e.Handled = true;
                }

                if (textBox.Text.Length > 0 && textBox.Text[0] == '-')
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar.Equals('.'))
            {
                // A second '.' is blocked anywhere, since the whole current text is checked
                // regardless of caret or selection.
                if (textBox.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }

}
