using Comm.Controls.Office;
using Word = Microsoft.Office.Interop.Word;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// Word文档的扩展方法（书签、标题定位），由 ExOffice 的静态方法完成
    /// </summary>
    public static class WordDocumentExtensions
    {
        /// <summary>
        /// 按名称得到文档中的书签，没有时为null
        /// </summary>
        public static Word.Bookmark GetBookmark(this Word.Document document, string bookmarkName)
        {
            return ExOffice.GetBookmark(document, bookmarkName);
        }

        /// <summary>
        /// 按名称得到文档中的书签，没有时为null
        /// </summary>
        public static Word.Bookmark GetBookMarkByID(this Word.Document document, string bookmarkName)
        {
            return ExOffice.GetBookmark(document, bookmarkName);
        }

        /// <summary>
        /// 在指定区域添加书签
        /// </summary>
        public static void AddBookmark(this Word.Document document, Word.Range range, string bookmarkName)
        {
            ExOffice.AddBookmark(document, range, bookmarkName);
        }

        /// <summary>
        /// 更新书签（数据项）的值，书签覆盖新的文本
        /// </summary>
        public static void UpdateDataItemValue(this Word.Document document, string bookmarkName, string value)
        {
            ExOffice.UpdateBookmarkText(document, bookmarkName, value);
        }

        /// <summary>
        /// 设置书签文字的颜色
        /// </summary>
        public static void SetBookMarkFontColorFromName(this Word.Document document, string bookmarkName, Word.WdColor wdColor)
        {
            WordHelper.SetBookMarkFontColorFromName(document, bookmarkName, wdColor);
        }

        /// <summary>
        /// 定位到下一个标题，定位成功时为真
        /// </summary>
        public static bool GotoNextHeading(this Word.Document document)
        {
            return ExOffice.GotoNextHeading(document);
        }

        /// <summary>
        /// 定位到第一个标题
        /// </summary>
        public static bool GotoFirstHeading(this Word.Document document)
        {
            return ExOffice.GotoFirstHeading(document);
        }

        /// <summary>
        /// 当前选区是否为标题样式
        /// </summary>
        public static bool IsHeadingStyle(this Word.Document document)
        {
            return ExOffice.IsHeadingStyle(document);
        }

        /// <summary>
        /// 当前选区的第一个段落
        /// </summary>
        public static Word.Paragraph GetSelectionFirstParagraph(this Word.Document document)
        {
            return ExOffice.GetSelectionFirstParagraph(document);
        }

        /// <summary>
        /// 光标左移
        /// </summary>
        public static void MoveLeftDocPos(this Word.Document document, int count)
        {
            ExOffice.MoveLeftDocPos(document, count);
        }
    }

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
        /// 在指定区域添加书签
        /// </summary>
        public static void AddBookmark(Word.Document document, Word.Range range, string bookmarkName)
        {
            ExOffice.AddBookmark(document, range, bookmarkName);
        }

        /// <summary>
        /// 更新书签（数据项）的值，书签覆盖新的文本
        /// </summary>
        public static void UpdateDataItemValue(Word.Document document, string bookmarkName, string value)
        {
            ExOffice.UpdateBookmarkText(document, bookmarkName, value);
        }

        /// <summary>
        /// 按数据项ID更新文档中的数据项书签（gxebd_<ID>_<序号>，同一数据项可有多处）
        /// </summary>
        public static void UpdateDataItemValue(Word.Document document, System.Collections.Generic.Dictionary<string, string> values)
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            foreach (Word.Bookmark bookmark in document.Bookmarks)
                names.Add(bookmark.Name);
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^" + PrefixBookmark + @"(.*)_\d{1,3}$");
            foreach (string name in names)
            {
                System.Text.RegularExpressions.Match match = reg.Match(name);
                string value;
                if (match.Success && values.TryGetValue(match.Groups[1].Value, out value))
                    ExOffice.UpdateBookmarkText(document, name, value ?? string.Empty);
            }
        }
    }

    public partial class PriceInfoHelper
    {
        /// <summary>
        /// 单元格中是否有投标报价书签
        /// </summary>
        private bool HasBidPriceBookmark(Word.Cell cell)
        {
            return cell.Range.Bookmarks.Exists(BM_BidPrice);
        }
    }
}
