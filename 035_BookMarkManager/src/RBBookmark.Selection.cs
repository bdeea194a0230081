using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace BookMarkManager
{
    public partial class RBBookmark
    {
        /// <summary>
        /// 光标是否在本插件的书签（变量、填空、表格书签：名称以 evrovan 开头）上
        /// </summary>
        private bool InitCtrlEdit(Word.Selection sel)
        {
            foreach (Word.Bookmark bookmark in sel.Range.Bookmarks)
            {
                if (bookmark.Name.StartsWith("evrovan"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 勾选“编辑按钮”时在文档开头加一个复选框控件
        /// </summary>
        private void ToggleRichTextControlOnDocument(object sender, RibbonControlEventArgs e)
        {
            if (addRichTextCheckBox.Checked)
                AddRichTextControlAtSelection();
        }
    }
}
