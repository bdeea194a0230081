namespace BookMarkManager
{
    using System;
    using System.Collections.Generic;
    using Comm.Controls.Office;
    using Word = Microsoft.Office.Interop.Word;

    public sealed partial class WordHelper
    {
        /// <summary>
        /// 按名称得到文档中的书签，没有时为null
        /// </summary>
        public static Word.Bookmark GetBookMarkByID(Word.Document document, string bookmarkName)
        {
            return ExOffice.GetBookmark(document, bookmarkName);
        }

        /// <summary>
        /// 名称中含有name的书签（变量的书签为 evrovan_&lt;数据项ID&gt;_&lt;序号&gt;）
        /// </summary>
        public static List<string> GetBookmarksByName(Word.Document document, string name)
        {
            return GetBookmarkNames(document, bkName => bkName.Contains(name));
        }

        /// <summary>
        /// 表格书签（evrovanItem_Table...）
        /// </summary>
        public static List<string> GetAllTableBookmarks(Word.Document document)
        {
            return GetBookmarkNames(document, bkName => bkName.StartsWith("evrovanItem_Table"));
        }

        /// <summary>
        /// 变量书签（evrovan_...）
        /// </summary>
        public static List<string> GetAllContentBookmarks(Word.Document document)
        {
            return GetBookmarkNames(document, bkName => bkName.StartsWith("evrovan_"));
        }

        /// <summary>
        /// 填空书签（evrovanItem_unprotect_...）
        /// </summary>
        public static List<string> GetAllBlankBookmarks(Word.Document document)
        {
            return GetBookmarkNames(document, bkName => bkName.StartsWith("evrovanItem_unprotect_"));
        }

        /// <summary>
        /// 更新书签（数据项）的值，书签覆盖新的文本
        /// </summary>
        public static void UpdateDataItemValue(Word.Document document, string bookmarkName, string value)
        {
            ExOffice.UpdateBookmarkText(document, bookmarkName, value);
        }

        private static List<string> GetBookmarkNames(Word.Document document, Predicate<string> match)
        {
            List<string> names = new List<string>();
            foreach (Word.Bookmark bookmark in document.Bookmarks)
            {
                if (match(bookmark.Name))
                    names.Add(bookmark.Name);
            }
            return names;
        }
    }
}
