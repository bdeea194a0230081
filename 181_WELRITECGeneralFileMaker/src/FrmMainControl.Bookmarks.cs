namespace WELRITEC.GeneralFileMaker
{
    using System.Text.RegularExpressions;
    using Microsoft.Office.Interop.Word;
    using WELRITEC.BaseLibrary;

    /// <summary>
    /// Word 编辑器中数据项书签（gxebd_&lt;ID&gt;_&lt;序号&gt;）与可编辑区域的判断
    /// </summary>
    public partial class FrmMainControl
    {
        private static readonly Regex DataItemBookmarkRegex = new Regex(@"^" + WordHelper.PrefixBookmark + @"(.*)_\d{1,3}$");

        /// <summary>
        /// 文档中该位置所在的数据项书签，没有时为null
        /// </summary>
        private Bookmark GetDocPositionBookmark(Selection Sel, int position)
        {
            object start = position;
            foreach (Bookmark bookmark in _document.Range(ref start, ref start).Bookmarks)
            {
                if (DataItemBookmarkRegex.IsMatch(bookmark.Name))
                {
                    return bookmark;
                }
            }
            return null;
        }

        /// <summary>
        /// 以书签中的文字更新它的数据项的值
        /// </summary>
        private void UpdateDataItemByBookmark(string text, Bookmark bookmark)
        {
            Match match = DataItemBookmarkRegex.Match(bookmark.Name);
            if (!match.Success || DataItemList == null)
            {
                return;
            }
            DataItem item = DataItemList.ItemList.Find(x => x.DataItemId == match.Groups[1].Value);
            if (item != null)
            {
                item.DataItemValue = text.Trim();
            }
        }

        /// <summary>
        /// 选区中是否有解锁（可编辑）的区域
        /// </summary>
        private bool IsHaveUnlockBookmark(Selection sel)
        {
            return sel.Editors.Count > 0;
        }

        /// <summary>
        /// 选区是否在只读数据项的书签中
        /// </summary>
        public bool IsInReadOnlyDataItemBookmark(Selection sel)
        {
            if (DataItemList == null)
            {
                return false;
            }
            foreach (Bookmark bookmark in sel.Bookmarks)
            {
                Match match = DataItemBookmarkRegex.Match(bookmark.Name);
                if (match.Success)
                {
                    DataItem item = DataItemList.ItemList.Find(x => x.DataItemId == match.Groups[1].Value);
                    if (item != null && item.DataItemReadOnly == "true")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
