using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// 光标处的书签与同一数据项的书签（模板工具 Word 编辑删除变量时用）
    /// </summary>
    public partial class FrmMainControl
    {
        /// <summary>
        /// 光标所在处（或选中内容中）的第一个书签名，没有时为空
        /// </summary>
        public string GetBookMarkFromPosition(Document document)
        {
            foreach (Bookmark bookmark in document.Application.Selection.Range.Bookmarks)
            {
                return bookmark.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// 与该书签同一数据项（名称到最后一个“_”为止相同）的书签在文档中的个数
        /// </summary>
        public int GetSimilarBookMark(Document document, string bookMarkFullName)
        {
            return GetDataItemBookMarks(document, bookMarkFullName.Substring(0, bookMarkFullName.LastIndexOf('_') + 1)).Count;
        }

        /// <summary>
        /// 删除文档中该数据项的全部书签（gxebd_数据项ID_序号），文字写回数据项的值
        /// </summary>
        public void DelDataItemBookmark(Document document, string dataItemId, string dataItemValue)
        {
            foreach (string name in GetDataItemBookMarks(document, "gxebd_" + dataItemId + "_"))
            {
                if (!string.IsNullOrEmpty(dataItemValue))
                    WordHelper.UpdateDataItemValue(document, name, dataItemValue);
                DelBookMark(document, name);
            }
        }

        private static List<string> GetDataItemBookMarks(Document document, string prefix)
        {
            List<string> names = new List<string>();
            foreach (Bookmark bookmark in document.Bookmarks)
            {
                int number;
                if (bookmark.Name.StartsWith(prefix) && int.TryParse(bookmark.Name.Substring(prefix.Length), out number))
                    names.Add(bookmark.Name);
            }
            return names;
        }
    }
}
