using Word = Microsoft.Office.Interop.Word;
using WELRITEC.BaseLibrary;

namespace WELRITEC.MaterialsManagerForChoice
{
    /// <summary>
    /// 书签编号与删除（AddBookMark、DelBookMark、DelBookMark_table 调用）
    /// </summary>
    public partial class FrmForWordMainControl
    {
        /// <summary>
        /// 书签名加上第一个未用的序号（"name_1"、"name_2"…），与 AddBookMark 的编号相同
        /// </summary>
        public string GetNewPrefixBkNo(Word.Document document, string bookMarkName)
        {
            string prefix = bookMarkName + "_";
            for (int i = 1; i < 1000; i++)
            {
                if (!document.Bookmarks.Exists(prefix + i))
                    return prefix + i;
            }
            return prefix;
        }

        /// <summary>
        /// 删除书签，保留其文字
        /// </summary>
        public bool DeleteBookMark(Word.Document document, string bookMarkFullName)
        {
            Word.Bookmark bookmark = WordHelper.GetBookMarkByID(document, bookMarkFullName);
            if (bookmark == null)
                return false;
            bookmark.Delete();
            return true;
        }

        /// <summary>
        /// 删除书签及其中的文字
        /// </summary>
        public bool DeleteBookMark_table(Word.Document document, string bookMarkFullName)
        {
            Word.Bookmark bookmark = WordHelper.GetBookMarkByID(document, bookMarkFullName);
            if (bookmark == null)
                return false;
            Word.Range range = bookmark.Range;
            bookmark.Delete();
            range.Text = string.Empty;
            return true;
        }
    }
}
