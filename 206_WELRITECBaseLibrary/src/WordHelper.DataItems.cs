using System.Collections.Generic;
using System.Text.RegularExpressions;
using Word = Microsoft.Office.Interop.Word;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 数据项书签（gxebd_&lt;ID&gt;_&lt;序号&gt;）的插入、删除、更新，分包内容的复制，选区的判断
    /// </summary>
    public sealed partial class WordHelper
    {
        /// <summary>
        /// 选区是否落在书签（数据项或分包内容）之中
        /// </summary>
        public static bool IsPackBookMark(Word.Selection sel)
        {
            return sel != null && sel.Bookmarks.Count > 0;
        }

        /// <summary>
        /// 选中整个文档（批量更新数据项前）
        /// </summary>
        public static void CheckAll(Word.Selection sel)
        {
            sel.WholeStory();
        }

        /// <summary>
        /// 把书签的内容为其余的包各复制一份，接在原内容之后，书签名加上包号
        /// </summary>
        public static bool CopyBookmarkContentToDocument(Word.Document document, int copyCount, List<string> packNums)
        {
            List<string> names = new List<string>();
            foreach (Word.Bookmark bookmark in document.Bookmarks)
                names.Add(bookmark.Name);
            for (int i = 0; i < copyCount && i < packNums.Count; i++)
            {
                foreach (string name in names)
                {
                    Word.Bookmark bookmark = document.GetBookMarkByID(name);
                    string text = bookmark.Range.Text;
                    object start = bookmark.End;
                    Word.Range after = document.Range(ref start, ref start);
                    after.InsertAfter(text);
                    object end = (int)start + text.Length;
                    object copyStart = start;
                    object copyRange = document.Range(ref copyStart, ref end);
                    document.Bookmarks.Add(name + "_" + packNums[i], ref copyRange);
                }
            }
            return true;
        }

        /// <summary>
        /// 在光标处插入数据项（书签 gxebd_&lt;ID&gt;_&lt;下一个序号&gt;）
        /// </summary>
        public static void InsertDataItem(Word.Document document, string dataItemId, string value)
        {
            int index = 1;
            while (document.Bookmarks.Exists(PrefixBookmark + dataItemId + "_" + index))
                index++;
            Word.Selection sel = document.Application.Selection;
            int start = sel.Start;
            sel.InsertAfter(value ?? string.Empty);
            object rangeStart = start;
            object rangeEnd = start + (value ?? string.Empty).Length;
            object range = document.Range(ref rangeStart, ref rangeEnd);
            document.Bookmarks.Add(PrefixBookmark + dataItemId + "_" + index, ref range);
        }

        /// <summary>
        /// 删除文档中该数据项的所有书签及其文字
        /// </summary>
        public static void DeleteDataItem(Word.Document document, string dataItemId)
        {
            Regex reg = new Regex(@"^" + PrefixBookmark + Regex.Escape(dataItemId) + @"_\d{1,3}$");
            List<string> names = new List<string>();
            foreach (Word.Bookmark bookmark in document.Bookmarks)
                if (reg.IsMatch(bookmark.Name))
                    names.Add(bookmark.Name);
            foreach (string name in names)
            {
                Word.Bookmark bookmark = document.GetBookMarkByID(name);
                Word.Range range = bookmark.Range;
                bookmark.Delete();
                range.Text = string.Empty;
            }
        }

        /// <summary>
        /// 更新内容控件形式的数据项（控件的 Tag 或 Title 为数据项ID）
        /// </summary>
        public static void UpdateContentControlDataItem(Word.Document document, string dataItemId, string value)
        {
            foreach (Word.ContentControl control in document.ContentControls)
            {
                if (control.Tag == dataItemId || control.Title == dataItemId)
                    control.Range.Text = value ?? string.Empty;
            }
        }
    }
}
