/*
 * Reports whether the watermark box is empty. When Titp is true, it also shows the box's
 * WaterMarkText in a message box owned by the box, as the prompt.
 */
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TextBoxEx
{
    #region 必填文本框
    public partial class Control_WaterMarkTextBox : TextBox
    {
        /// <summary>
        /// 检查文本是否为空，为空时可弹出水印文字提示
        /// </summary>
        public bool CheckValueIsNullOrEmpty(bool Titp = true)
        {
            // Whitespace-only text counts as filled, so this returns false for it.
            if (string.IsNullOrEmpty(Text))
            {
                if (Titp)
                {
                    MessageBox.Show(this, WaterMarkText);
                }
                return true;
            }
            else
                return false;
        }
    }
    #endregion
}
