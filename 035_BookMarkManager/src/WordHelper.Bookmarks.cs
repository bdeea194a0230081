namespace BookMarkManager
{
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
    }
}
