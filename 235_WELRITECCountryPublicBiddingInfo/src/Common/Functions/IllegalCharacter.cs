/*
 * Strips invisible control characters from the text of TextBox and RichTextBox controls, walking a
 * control tree recursively and rewriting each box's Text.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Common.Functions
{
    /// <summary>
    /// 用来清除非法字符的操作
    /// </summary>
    public static class IllegalCharacter
    {
        /// <summary>
        /// 删除非法字符
        /// </summary>
        /// <param name="str"></param>
        private static string DeleteIllegalCharacter(string str)
        {
            // A null string becomes an empty string.
            if (str == null)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder(str);
            for (int i = sb.Length - 1; i > -1; i--)
            {
                //不显示字符范围
                if (sb[i] >= 0 && sb[i] <= 32 && sb[i] != 32 && sb[i] != 9 && sb[i] != 13 && sb[i] != 10)
                {
                    sb.Remove(i, 1);
                }
            }
            return (sb.ToString());
        }

        /// <summary>
        /// 清除textbox中所有空控件里面的非法字符
        /// </summary>
        /// <param name="control"></param>
        public static void DeleteTextBoxIllegalCharacter(Control control)
        {
            // A TextBox or RichTextBox is cleaned and its child controls are not visited. Any
            // other control is left as is, and the method recurses into its children.
            if (control is TextBox || control is RichTextBox)
            {
                control.Text = DeleteIllegalCharacter(control.Text);
            }
            else
            {
                foreach (Control c in control.Controls)
                {
                    DeleteTextBoxIllegalCharacter(c);
                }
            }
        }
    }
}
