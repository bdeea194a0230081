/*
 * Restricts a WinForms TextBox to non-negative decimal input. SetDouble turns off shortcuts and
 * the built-in context menu so pasting cannot get past the filter, then attaches Double_KeyPress,
 * which rejects keys other than digits, backspace and a point, mapping full-width '。' to '.'.
 */
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo
{
    public static class TextBoxHelper
    {
        public static void SetDouble(this TextBox textBox)
        {
            textBox.ShortcutsEnabled = false;
            // Unsubscribing first means repeated SetDouble calls on one box still leave a single
            // handler attached.
            textBox.KeyPress -= Double_KeyPress;
            textBox.KeyPress += Double_KeyPress;
        }

        private static void Double_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox text_box = sender as TextBox;
            if (e.KeyChar == '。')
            {
                e.KeyChar = '.';
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && !(e.KeyChar == '.'))
                e.Handled = true;
            if (e.KeyChar == '.')
            {
                string candidate = text_box.Text.Remove(text_box.SelectionStart, text_box.SelectionLength)
                    .Insert(text_box.SelectionStart, e.KeyChar.ToString());
                // Rejects a point in an empty box, and also when the caret is at the start or the
                // whole text is selected, since the candidate would then begin with ".".
                if (!(text_box.Text.Length > 0) || candidate.StartsWith("."))
                    e.Handled = true;
                else
                {
                    float tmp_f;
                    bool currentParses = false;
                    bool candidateParses = false;
                    currentParses = float.TryParse(text_box.Text, out tmp_f);
                    // Tries the text with the point placed at the caret, replacing any selection;
                    // "12" + "." parses as a number, so the point is kept.
                    candidateParses = float.TryParse(candidate, out tmp_f);

                    // For "1.5", a second point gives "1.5.", which fails while the current text
                    // parses, so it is rejected.
                    if (!candidateParses)
                    {
                        if (currentParses)
                            e.Handled = true;
                        else
                            e.Handled = false;
                    }
                }

            }
        }

    }
}
