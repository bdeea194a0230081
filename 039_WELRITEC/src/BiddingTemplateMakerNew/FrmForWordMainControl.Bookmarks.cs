using System.Collections.Generic;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.MinTemplateModels.DataItems;
using Word = Microsoft.Office.Interop.Word;

namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// 书签的编号、查找与删除，文档中数据项的保存（模板工具的 Word 章节编辑）
    /// </summary>
    public partial class FrmForWordMainControl
    {
        /// <summary>
        /// 书签名加上第一个未用的序号：与素材库 Word 编辑的相同
        /// </summary>
        public string GetNewPrefixBkNo(Word.Document document, string bookMarkName)
        {
            return MaterialsManagerForChoice.FrmForWordMainControl.FrmMainControlManager().GetNewPrefixBkNo(document, bookMarkName);
        }

        /// <summary>
        /// 删除书签，保留其文字：与素材库 Word 编辑的相同
        /// </summary>
        public bool DeleteBookMark(Word.Document document, string bookMarkFullName)
        {
            return MaterialsManagerForChoice.FrmForWordMainControl.FrmMainControlManager().DeleteBookMark(document, bookMarkFullName);
        }

        /// <summary>
        /// 光标所在处（或选中内容中）的第一个书签名，没有时为空
        /// </summary>
        public string GetBookMarkFromPosition(Word.Document document)
        {
            foreach (Word.Bookmark bookmark in document.Application.Selection.Range.Bookmarks)
            {
                return bookmark.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// 与该书签同一数据项（名称到最后一个“_”为止相同）的书签在文档中的个数
        /// </summary>
        public int GetSimilarBookMark(Word.Document document, string bookMarkFullName)
        {
            return GetDataItemBookmarks(document, bookMarkFullName.Substring(0, bookMarkFullName.LastIndexOf('_') + 1)).Count;
        }

        /// <summary>
        /// 删除文档中该数据项的全部书签（gxebd_数据项ID_序号），文字写回数据项的值
        /// </summary>
        public void DelDataItemBookmark(Word.Document document, string dataItemId, string dataItemValue)
        {
            foreach (string name in GetDataItemBookmarks(document, "gxebd_" + dataItemId + "_"))
            {
                if (!string.IsNullOrEmpty(dataItemValue))
                    WordHelper.UpdateDataItemValue(document, name, dataItemValue);
                WordHelper.SetBookMarkFontColorFromName(document, name, Word.WdColor.wdColorBlack);
                DeleteBookMark(document, name);
            }
        }

        /// <summary>
        /// 文档变量 DataItemList 中保存的文档数据项，没有时为空列表
        /// </summary>
        public DataItemList GetDocumentDataItems(Word.Document document)
        {
            foreach (Word.Variable variable in document.Variables)
            {
                if (variable.Name == "DataItemList" && !string.IsNullOrEmpty(variable.Value))
                    return XmlSerializerHelper.Deserializer<DataItemList>(variable.Value, "dataItemList") ?? new DataItemList();
            }
            return new DataItemList();
        }

        /// <summary>
        /// 把文档数据项写入文档变量 DataItemList（与素材库、投标文件制作读取的相同）；列表为空时删除该变量
        /// </summary>
        public void SetDocumentDataItems(Word.Document document, DataItemList list)
        {
            foreach (Word.Variable variable in document.Variables)
            {
                if (variable.Name == "DataItemList")
                {
                    variable.Delete();
                    break;
                }
            }
            if (list == null || list.ItemList.Count == 0)
                return;
            object value = GetDataItemListStr(list);
            document.Variables.Add("DataItemList", ref value);
        }

        /// <summary>
        /// 数据项加入文档的数据项（已有的同ID数据项不重复加入）
        /// </summary>
        public void AddToDocumentDataItems(DataItemList current, DataItemList added)
        {
            foreach (DataItem item in added.ItemList)
            {
                if (!current.ItemList.Exists(x => x.DataItemId == item.DataItemId))
                    current.ItemList.Add(item);
            }
        }

        /// <summary>
        /// 光标处书签对应的数据项，不是数据项书签时为null
        /// </summary>
        public DataItem GetDataItemFromPosition(Word.Document document, DataItemList dataItemList)
        {
            string bookMarkName = GetBookMarkFromPosition(document);
            return string.IsNullOrEmpty(bookMarkName) ? null : BookMarkToDataItem(bookMarkName, dataItemList);
        }

        private static List<string> GetDataItemBookmarks(Word.Document document, string prefix)
        {
            List<string> names = new List<string>();
            foreach (Word.Bookmark bookmark in document.Bookmarks)
            {
                if (bookmark.Name.StartsWith(prefix) && int.TryParse(bookmark.Name.Substring(prefix.Length), out _))
                    names.Add(bookmark.Name);
            }
            return names;
        }
    }
}
