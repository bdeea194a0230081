using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;

namespace BookMarkManager
{
    /// <summary>
    /// 书签的查找、编号与删除，文档变量的读写
    /// </summary>
    public partial class FrmForWordMainControl
    {
        /// <summary>
        /// 按名称得到文档中的书签，没有时为null
        /// </summary>
        public static Word.Bookmark GetBookMarkByID(Word.Document document, string bookmarkName)
        {
            return WordHelper.GetBookMarkByID(document, bookmarkName);
        }

        /// <summary>
        /// 选中内容中（或包含选中内容）的书签名称
        /// </summary>
        public List<string> GetBookMarkFromPosition(Word.Document document)
        {
            List<string> names = new List<string>();
            foreach (Word.Bookmark bookmark in document.Application.Selection.Range.Bookmarks)
            {
                names.Add(bookmark.Name);
            }
            return names;
        }

        /// <summary>
        /// 文档中仍引用该数据项的书签（名称含 _数据项ID_）个数
        /// </summary>
        public int GetSimilarBookMark(Word.Document document, string dataItemId)
        {
            return WordHelper.GetBookmarksByName(document, "_" + dataItemId + "_").Count;
        }

        /// <summary>
        /// 书签名加上第一个未用的序号（"name_1"、"name_2"…）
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
        /// 删除书签，保留其文字；没有该书签时为false
        /// </summary>
        public bool DeleteBookMark(Word.Document document, string bookMarkFullName)
        {
            Word.Bookmark bookmark = GetBookMarkByID(document, bookMarkFullName);
            if (bookmark == null)
                return false;
            bookmark.Delete();
            return true;
        }

        /// <summary>
        /// 删除表格书签，表格留下
        /// </summary>
        public bool DeleteBookMark_table(Word.Document document, string bookMarkFullName)
        {
            return DeleteBookMark(document, bookMarkFullName);
        }

        /// <summary>
        /// 删除不是本插件插入的书签（名称不以 evrovan 开头）
        /// </summary>
        public void DelOutOfDateBookmark(Word.Document document)
        {
            List<Word.Bookmark> others = new List<Word.Bookmark>();
            foreach (Word.Bookmark bookmark in document.Bookmarks)
            {
                if (!bookmark.Name.StartsWith("evrovan"))
                    others.Add(bookmark);
            }
            foreach (Word.Bookmark bookmark in others)
            {
                bookmark.Delete();
            }
        }

        /// <summary>
        /// 当前文档中的文档变量，没有时新建（值为空）
        /// </summary>
        public Word.Variable GetVariableByName(string variableName)
        {
            Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
            foreach (Word.Variable variable in document.Variables)
            {
                if (variable.Name == variableName)
                    return variable;
            }
            object value = string.Empty;
            return document.Variables.Add(variableName, ref value);
        }

        /// <summary>
        /// 当前文档中文档变量的值，没有时为空
        /// </summary>
        public string GetVariableValueByName(string variableName)
        {
            foreach (Word.Variable variable in Globals.ThisAddIn.Application.ActiveDocument.Variables)
            {
                if (variable.Name == variableName)
                    return variable.Value;
            }
            return string.Empty;
        }
    }
}
