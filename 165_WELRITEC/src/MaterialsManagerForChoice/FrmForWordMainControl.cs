/*
 * Works on an open Word document through Office interop to turn text into named bookmarks tied to
 * data items, and keeps data items in XML files. The project's items are read from, and written
 * to, a path from PlatformFactory; DataItemList loads them once and caches them. Find moves Word's
 * shared Selection to a match and AddBookMark then bookmarks that selection, so the two must run
 * in that order. Other members check price-table bookmarks, turn table XML into HTML files, parse
 * startup parameters into Consts and read Unicode text from the Win32 clipboard.
 */
using System;
using Word = Microsoft.Office.Interop.Word;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.MaterialsManagerService;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Model;
using Comm.Library;
using System.Text.RegularExpressions;
using System.Text;
using WELRITEC.BaseModel;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.MaterialsManagerForChoice
{
    public partial class FrmForWordMainControl
    {
        //处理结果静态对象
        private string _dataItemValueText = "";
        private object missing = System.Reflection.Missing.Value;

        //处理结果静态对象
        private WELRITEC.MinTemplateModels.DataItems.DataItemList _dataItemList = null;
        /// <summary>
        /// 数据项集合
        /// </summary>
        public WELRITEC.MinTemplateModels.DataItems.DataItemList DataItemList
        {
            get
            {
                // The list is loaded from the project file on first read; assigning null makes the
                // next read load it again.
                if (_dataItemList == null)
                {
                    _dataItemList = GetBaseDataItems();
                }
                return _dataItemList;
            }
            set
            {
                _dataItemList = value;
            }
        }

        #region   主对象操作
        private Word.Application docApplication;
        //主对象
        private static FrmForWordMainControl _instance = null;

        /// <summary>
        /// Creates one shared instance on the first call and returns that same instance on every
        /// later call.
        /// </summary>
        public static FrmForWordMainControl FrmMainControlManager()
        {
            if (_instance == null) _instance = new FrmForWordMainControl();
            return _instance;
        }


        #endregion


        #region     全局数据项

        /// <summary>
        /// 获取基础数据项
        /// </summary>
        /// <returns></returns>
        public WELRITEC.MinTemplateModels.DataItems.DataItemList GetBaseDataItems()
        {
            string dataitemFile = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // A missing file yields an empty list rather than null, so callers can iterate without
            // a check.
            if (!File.Exists(dataitemFile)) return new DataItemList();
            // Read with the root name "dataItemList", the same root GetDataItemListStr uses when
            // it produces text.
            WELRITEC.MinTemplateModels.DataItems.DataItemList dataItemlist = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.MinTemplateModels.DataItems.DataItemList>(dataitemFile, "dataItemList");
            return dataItemlist;
        }

        /// <summary>
        /// 设置基础数据项
        /// </summary>
        /// <returns></returns>
        public void SetBaseDataItems(WELRITEC.MinTemplateModels.DataItems.DataItemList list)
        {
            string dataitemFile = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // Writes to the same path GetBaseDataItems reads, replacing the file; the cached
            // DataItemList is not changed here.
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.MinTemplateModels.DataItems.DataItemList>(list, dataitemFile);
        }


        /// <summary>
        /// 保存DataItem工作文件
        /// </summary>
        /// <returns></returns>
        public void SaveBaseDataItems(WELRITEC.MinTemplateModels.DataItems.DataItemList list, string filePath)
        {
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.MinTemplateModels.DataItems.DataItemList>(list, filePath);
        }
        /// <summary>
        /// 获取工作文件的数据项
        /// </summary>
        /// <param name="dataFile"></param>
        /// <returns></returns>
        public DataItemList GetBaseDataItem(string dataFile)
        {
            // Same rule as the project file: a missing dataFile gives an empty list.
            if (!File.Exists(dataFile)) return new DataItemList();
            WELRITEC.MinTemplateModels.DataItems.DataItemList dataItemlist = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.MinTemplateModels.DataItems.DataItemList>(dataFile, "dataItemList");
            return dataItemlist;
        }

        /// <summary>
        /// DataItemList转换为文本
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public string GetDataItemListStr(DataItemList list)
        {
            // Text form of the list, with the same root name the file readers expect.
            return Comm.Library.XML.XmlSerializerHelper.Serializer<DataItemList>(list, "dataItemList");

        }
        /// <summary>
        /// tableinfolist转换为文本
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        public string GetTableInfoListStr(List<TableInfo> tables)
        {
            // Root element for the table list is "data".
            return Comm.Library.XML.XmlSerializerHelper.Serializer<List<TableInfo>>(tables, "data");
        }
        /// <summary>
        /// 将DataItemList按DataItemType分组
        /// </summary>
        /// <param name="dataItemList"></param>
        /// <returns></returns>
        public List<WELRITEC.MinTemplateModels.DataItems.DataItem> CreateGroupDataItemList(DataItemList dataItemList)
        {
            try
            {
                List<WELRITEC.MinTemplateModels.DataItems.DataItem> motherDataItemList = new List<WELRITEC.MinTemplateModels.DataItems.DataItem>();

                // Groups by DataItemType in first-seen order. For example, items typed A, B, A
                // give two parents: A holds the first and third items, and B holds the second.
                foreach (WELRITEC.MinTemplateModels.DataItems.DataItem child in dataItemList.ItemList)
                {
                    WELRITEC.MinTemplateModels.DataItems.DataItem mother = GetGroupDataItem(ref motherDataItemList, child);
                    mother.DataItemList.Add(child);
                }

                return motherDataItemList;
            }
            catch (Exception ex)
            {
                // Any failure, including a null dataItemList, returns null instead of a partial
                // list.
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取按类型分组的DataItem
        /// </summary>
        /// <param name="motherDataItemList"></param>
        /// <param name="childDataItem"></param>
        /// <returns></returns>
        private DataItem GetGroupDataItem(ref List<DataItem> motherDataItemList, DataItem childDataItem)
        {
            try
            {
                foreach (DataItem child in motherDataItemList)
                {
                    // Linear scan, so grouping n items over k types takes about n times k
                    // comparisons.
                    if (child.DataItemType == childDataItem.DataItemType) return child;
                }
                DataItem dataItem = new DataItem();
                dataItem.DataItemType = childDataItem.DataItemType;
                // The parent is synthetic: its name, value and id are all the type text, so type
                // "Project" gives a parent whose id is "Project".
                dataItem.DataItemName = childDataItem.DataItemType;
                dataItem.DataItemValue = childDataItem.DataItemType;
                dataItem.DataItemId = childDataItem.DataItemType;
                dataItem.DataType = "string";
                motherDataItemList.Add(dataItem);
                return dataItem;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        #endregion

        #region   书签操作

        /// <summary>
        /// 书签转数据项
        /// </summary>
        /// <param name="bookMarkFullName">书签全名称</param>
        /// <param name="dataItemList">数据项集合</param>
        /// <returns>数据项</returns>
        public DataItem BookMarkToDataItem(string bookMarkFullName, DataItemList dataItemList)
        {
            // Returns the first item in list order that matches, or null when none does. With id
            // A1, gxebd_A1 and gxebd_A1_3 match, while gxebd_A12 and gxebd_A1_x do not.
            foreach (DataItem item in dataItemList.ItemList)
            {
                // Matches "gxebd_" + id, optionally with a numeric "_n" suffix, so an id that is
                // contained in a longer one does not claim that longer name's bookmark.
                string prefix = "gxebd_" + item.DataItemId + "_";
                if (bookMarkFullName == "gxebd_" + item.DataItemId || bookMarkFullName.StartsWith(prefix) && int.TryParse(bookMarkFullName.Substring(prefix.Length), out _)) return item;
            }
            return null;
        }
        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="document">Word文档</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <param name="bookMarkValue">书签值</param>
        /// <param name="withPrefix">是否在书签名前加gxebd_前缀</param>
        /// <param name="needIncreasing">书签是否添加_字符，编写所有未恶化的数据项值</param>
        /// <param name="message">返回消息文本</param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string finalBookmarkName, out string message)
        {
            finalBookmarkName = bookMarkName;
            try
            {
                // The existence check uses bookMarkName as passed, before any prefix or number is
                // added. On a hit, the selection jumps to that bookmark and false comes back with
                // an empty message.
                if (document.Bookmarks.Exists(bookMarkName))
                {
                    object objBkmk = bookMarkName;
                    object what = Word.WdGoToItem.wdGoToBookmark;
                    object which = Type.Missing;
                    document.Application.Selection.GoTo(ref what, ref which, ref which, ref objBkmk);
                    message = "";
                    return false;
                }

                string realBkName = bookMarkName;
                // The value is padded with one space on each side, so "abc" becomes " abc " (5
                // characters), and that padded text is also what UpdateDataItemValue receives.
                bookMarkValue = " " + bookMarkValue + " ";
                //添加插入标识
                if (withPrefix)
                    realBkName = "gxebd_" + realBkName;
                // Numbering picks the lowest free suffix from 1 to 999, so with gxebd_A1_1 taken
                // the name becomes gxebd_A1_2. If all 999 are taken, the name keeps only the
                // trailing underscore.
                if (needIncreasing)
                {
                    realBkName += '_';
                    for (int i = 1; i < 1000; i++)
                    {
                        var h = WordHelper.GetBookMarkByID(document, realBkName + i);
                        if (h == null)
                        {
                            realBkName += i;
                            break;
                        }
                    }
                }


                Word.Selection sel = document.Application.Selection;
                var startNum = sel.Start;
                var endNum = sel.End;
                var range = sel.Range;

                //添加严格判断是否已经插入过书签
                if (range.Bookmarks.Count > 0)
                {
                    // Matches by substring: a range already covered by an unprotect,
                    // editable-price or price-case bookmark is refused, while other bookmarks in
                    // the range do not block.
                    foreach (Word.Bookmark logicBookMark in range.Bookmarks)
                    {
                        if (logicBookMark.Name.Contains("gxebdItem_unprotect") ||
                            logicBookMark.Name.Contains("gxebdprice_editable_") ||
                            //添加书签排除大小写
                            logicBookMark.Name.Contains("gxebdprice_lowercase") ||
                            logicBookMark.Name.Contains("gxebdprice_uppercase"))
                        {
                            message = $"当前位置已有书签:{logicBookMark.Name}，请删除后再操作";
                            return false;
                        }
                    }
                }

                // A collapsed selection gets the padded value typed in, and the selection is then
                // set to span exactly those characters. A non-empty selection is bookmarked as it
                // stands, and the value is not inserted.
                if (startNum == endNum)
                {
                    var lenth = bookMarkValue.Length;
                    sel.InsertAfter(bookMarkValue);
                    sel.End = sel.Start + lenth;
                    range = sel.Range;
                }
                else { range = sel.Range; }


                // With withPrefix and needIncreasing, id A1 is bookmarked as gxebd_A1_1, although
                // the check at the top looked for plain A1.
                WordHelper.AddBookmark(document, range, realBkName);

                // A prefixed name starts with gxebd_ followed by the id, so AddEditor is reached
                // only when withPrefix is false and the name itself begins with
                // gxebdItem_unprotect.
                if (realBkName.StartsWith("gxebdItem_unprotect")) Comm.Controls.Office.ExOffice.AddEditor(document);

                //插入可变更书签，自动更新数据项
                if (needChangeValue)
                {
                    //数据更新
                    WordHelper.UpdateDataItemValue(document, realBkName, bookMarkValue);

                    //设置书签字体颜色
                    WordHelper.SetBookMarkFontColorFromName(document, realBkName, Word.WdColor.wdColorBlue);
                }

                // finalBookmarkName equals the input name on every earlier return and changes only
                // here, after the bookmark exists.
                finalBookmarkName = realBkName;
                message = "插入书签成功";
                return true;
            }
            catch (Exception ex)
            {
                // Interop failures are caught and returned as false, with the exception text after
                // the failure prefix in message.
                LogHelper.WriteLog("异常", ex);
                message = "插入书签失败" + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="document">Word文档</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <param name="bookMarkValue">书签值</param>
        /// <param name="withPrefix">是否在书签名前加gxebd_前缀</param>
        /// <param name="needIncreasing">书签是否添加_字符，编写所有未恶化的数据项值</param>
        /// <param name="message">返回消息文本</param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            string finalBookmarkName = "";
            // Same as the full overload, with the final bookmark name discarded.
            return AddBookMark(document, bookMarkName, bookMarkValue, withPrefix, needIncreasing, needChangeValue, out finalBookmarkName, out message);
        }


        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="document">Word文档</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <param name="bookMarkValue">书签值</param>
        /// <param name="withPrefix">是否在书签名前加gxebd_前缀</param>
        /// <param name="needIncreasing">书签是否添加_字符，编写所有未恶化的数据项值</param>
        /// <param name="message">返回消息文本</param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName, string[] bookMarkNames, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            // This check runs before ScreenUpdating is turned off, so this early return needs no
            // restore.
            if (document.Bookmarks.Exists(bookMarkName))
            {
                object objBkmk = bookMarkName;
                object what = Word.WdGoToItem.wdGoToBookmark;
                object which = Type.Missing;
                document.Application.Selection.GoTo(ref what, ref which, ref which, ref objBkmk);
                message = "";
                return false;
            }


            // Screen redraw is paused for the edit and turned back on in finally, also when the
            // check below returns early.
            document.Application.ScreenUpdating = false;
            try
            {
                //确定新的书签开始和结束位置
                Word.Selection sel = document.Application.Selection;
                Word.Range range;
                int startNum = sel.Start;
                int endNum = sel.End;
                range = sel.Range;
                //添加严格判断是否已经插入过书签
                if (range.Bookmarks.Count > 0)
                {
                    foreach (Word.Bookmark logicBookMark in range.Bookmarks)
                    {
                        // Only gxebdprice_editable_ bookmarks block here, a narrower test than in
                        // the other overloads.
                        if (logicBookMark.Name.Contains("gxebdprice_editable_"))
                        {
                            message = $"当前位置已有书签:{logicBookMark.Name}，请删除后再操作";
                            return false;
                        }
                    }
                }


                string realBkName = bookMarkName;

                if (needIncreasing)
                    realBkName = GetNewPrefixBkNo(document, bookMarkName);

                // Bookmarks the current selection range as is, without inserting text; with
                // needIncreasing, the name comes from GetNewPrefixBkNo.
                WordHelper.AddBookmark(document, document.Application.Selection.Range, realBkName);

                message = "插入书签成功";
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                message = "插入书签失败" + ex.Message;
                return false;
            }
            finally
            {
                document.Application.ScreenUpdating = true;
            }
        }


        /// <summary>
        /// 批量替换文本且添加书签
        /// </summary>
        /// <param name="sourceSring"></param>
        /// <param name="dataItem">数据项</param>
        /// <param name="document">word文档</param>
        /// <returns></returns>
        public int ReplaceAllAndAddBKMark(string sourceSring, WELRITEC.MinTemplateModels.DataItems.DataItem dataItem, Word.Document document, int cursorStart)
        {
            int count = 0;
            string firstBookmarkName = null;
            while (true)
            {
                bool isFind = this.Find(sourceSring, document);
                // The search wraps, so a match inside the first bookmark added here is text this
                // loop wrote (the data item name can hold the search text), and the loop ends.
                if (isFind && firstBookmarkName != null)
                {
                    Word.Bookmark firstBookmark = WordHelper.GetBookMarkByID(document, firstBookmarkName);
                    int foundStart = document.Application.Selection.Start;
                    if (firstBookmark != null && foundStart >= firstBookmark.Range.Start && foundStart < firstBookmark.Range.End)
                        isFind = false;
                }
                if (!isFind)
                {
                    // The scroll position is restored from cursorStart only when no further match
                    // is found; a break after a failed add leaves the view at the last match.
                    document.ActiveWindow.ActivePane.VerticalPercentScrolled = cursorStart;
                    break;
                }
                string msg = "";
                string bookmarkName = "";
                // Find leaves the match selected, so AddBookMark takes its non-empty-selection
                // path and bookmarks that range, then calls UpdateDataItemValue with the padded
                // item name because needChangeValue is true.
                bool isSuccess = this.AddBookMark(document, dataItem.DataItemId, dataItem.DataItemName, true, true, true, out bookmarkName, out msg);
                if (isSuccess)
                {
                    count++;
                    if (firstBookmarkName == null) firstBookmarkName = bookmarkName;
                }
                else
                {
                    // An empty message means a bookmark named by the bare DataItemId already
                    // existed, and the loop stops without a prompt.
                    if (!string.IsNullOrEmpty(msg))
                        WELRITEC.FrmMessageBox.FrmMessage.Show(msg, "提示");
                    break;
                }
            }
            return count;
        }

        /// <summary>
        /// 搜索词语
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool Find(string text, Word.Document document)
        {
            Word.Find find = document.Application.Selection.Find;
            // ClearFormatting runs only when the search text changes; repeated calls with the same
            // text keep whatever formatting criteria the Find object already holds.
            if (_dataItemValueText != text)
            {
                find.ClearFormatting();
                this._dataItemValueText = text;
            }
            object findText = text;
            object missing = Type.Missing;
            object matchCase = false;
            object forward = true;
            object matchWholeWord = false;
            // The search wraps at the end of the document and continues from the start, so
            // repeated calls can come back to earlier matches.
            object wrap = Word.WdFindWrap.wdFindContinue;
            object matchWildcards = false;
            object matchSoundsLike = false;
            object matchAllWordForms = false;
            object matchKashida = false;
            object format = "";
            object replace = Word.WdReplace.wdReplaceNone;
            // True means a match was found and Word moved the Selection onto it; the search is
            // literal, case-insensitive, not whole-word, and replaces nothing.
            return find.Execute(ref findText, ref matchWholeWord, ref matchKashida, ref matchWildcards, ref matchSoundsLike, ref matchAllWordForms, ref forward, ref wrap, ref matchCase, ref format, ref replace, ref missing, ref missing, ref missing, ref missing);
        }
        /// <summary>
        /// 删除书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkFullName">带gxebd_的书签全名</param>
        /// <returns></returns>
        public bool DelBookMark(Word.Document document, string bookMarkFullName)
        {
            // Recolors the bookmark text black before removing it, undoing the blue that
            // AddBookMark sets when needChangeValue is true. Always returns true.
            WELRITEC.BaseLibrary.WordHelper.SetBookMarkFontColorFromName(document, bookMarkFullName, Word.WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);
            return true;
        }

        /// <summary>
        /// 删除带有字符的书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkFullName">带gxebd_的书签全名</param>
        /// <returns></returns>
        public bool DelBookMark_table(Word.Document document, string bookMarkFullName)
        {
            // Same black recoloring, followed by DeleteBookMark_table; always returns true.
            WELRITEC.BaseLibrary.WordHelper.SetBookMarkFontColorFromName(document, bookMarkFullName, Word.WdColor.wdColorBlack);
            DeleteBookMark_table(document, bookMarkFullName);
            return true;
        }

        public bool DelBookMark(string document, string bookMarkFullName)
        {
            // Works on a file path through Aspose rather than on an open Word document.
            AsposeWordEx.DeleteBookMarkById(document, bookMarkFullName);
            return true;
        }
        /// <summary>
        /// 是否存在某个书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmark"></param>
        /// <returns></returns>
        public bool CheckBookMark(Word.Document document, string bookmark)
        {
            if (document.Bookmarks.Exists(bookmark)) return true;
            else return false;
        }
        /// <summary>
        /// 检查当前文档量标的1览表书签是否符合要求
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public bool CheckPriceBookMark(Word.Document document, out string msg)
        {
            // The two lists share gxebdprice_lowercase, gxebdItem_price and gxebdItem_bidPrice;
            // the first entry of each list is its layout marker.
            string[] hbookMarks = new string[] { "gxebdItem_price_Horizontal", "gxebdprice_lowercase", "gxebdItem_price", "gxebdItem_bidPrice" };
            string[] vbookMarks = new string[] { "gxebdItem_price_Vertical", "gxebdprice_uppercase", "gxebdprice_lowercase", "gxebdItem_price", "gxebdItem_bidPrice" };

            // When a marker exists, every name in its list must exist, and msg names the first
            // missing one in list order. If both markers exist, only the horizontal list is
            // checked.
            if (document.Bookmarks.Exists("gxebdItem_price_Horizontal"))
            {
                foreach (string bookmark in hbookMarks)
                {
                    if (!document.Bookmarks.Exists(bookmark))
                    {
                        msg = "横向开标一览表存在，但是缺少" + bookmark + "书签";
                        return false;
                    }
                }
            }
            else if (document.Bookmarks.Exists("gxebdItem_price_Vertical"))
            {
                foreach (string bookmark in vbookMarks)
                {
                    if (!document.Bookmarks.Exists(bookmark))
                    {
                        msg = "竖向开标一览表存在，但是缺少" + bookmark + "书签";
                        return false;
                    }
                }
            }
            else
            {
                //判断都没有 或者两个都有
                int hCount = 0; int hNoCount = 0;
                for (int i = 0; i < hbookMarks.Length; i++)
                {
                    if (document.Bookmarks.Exists(hbookMarks[i])) hCount++;
                    else hNoCount++;
                }
                int vCount = 0;
                int vNoCount = 0;
                for (int i = 0; i < vbookMarks.Length; i++)
                {
                    if (document.Bookmarks.Exists(vbookMarks[i])) vCount++;
                    else vNoCount++;
                }

                // Neither marker exists here, so hCount is at most 3 and vCount at most 4. This
                // test therefore passes only when no name from either list exists.
                if ((hCount == 0 || hCount == hbookMarks.Length) && (hNoCount == 0 || hNoCount == hbookMarks.Length) && (vCount == 0 || vCount == vbookMarks.Length) && (vNoCount == 0 || vNoCount == vbookMarks.Length))
                {
                    msg = "检查通过";
                    return true;
                }
                // Here some listed name exists. If any horizontal name exists, the first missing
                // entry is always the horizontal marker itself, so a document with only
                // gxebdItem_price reports gxebdItem_price_Horizontal.
                if (0 < hCount && hCount < hbookMarks.Length || 0 < hNoCount && hNoCount < hbookMarks.Length) //存在缺失项
                {
                    foreach (string bookmark in hbookMarks)
                    {
                        if (!document.Bookmarks.Exists(bookmark))
                        {
                            msg = "横向开标一览表缺少" + bookmark + "书签";
                            return false;
                        }
                    }
                }
                else if (0 < vCount && vCount < vbookMarks.Length || 0 < vNoCount && vNoCount < vbookMarks.Length) //存在缺失项
                {
                    // Reached with no horizontal names at all, so some vertical-only name such as
                    // gxebdprice_uppercase exists and the message names gxebdItem_price_Vertical.
                    // Every path of this else branch returns before the pass below.
                    foreach (string bookmark in vbookMarks)
                    {
                        if (!document.Bookmarks.Exists(bookmark))
                        {
                            msg = "竖向开标一览表缺少" + bookmark + "书签";
                            return false;
                        }
                    }
                }

            }

            // Reached only from the marker branches, after every name in the chosen list was
            // found.
            msg = "检查通过";
            return true;
        }

        #endregion

        #region Html格式转XMl
        /// <summary>
        /// 将XML转换为HTML
        /// </summary>
        /// <param name="xmlPath">XML文件路径</param>
        /// <param name="htmlPath">HTML文件路径</param>
        /// <param name="tableName">表格名称</param>
        public void XmlToHtml(string xmlPath, string htmlPath, string tableName = "")
        {
            //加载XML文件
            StreamReader sr = new StreamReader(xmlPath, Encoding.UTF8);
            // The whole text is lowercased, tags and cell content alike, so "ABC" in a cell is
            // written as "abc".
            string strXml = sr.ReadToEnd().ToLower();
            sr.Close();
            // str1 is everything before the first "<tr"; replacing it with empty text drops that
            // leading part, and any later copy of the same text, leaving the rows.
            string str1 = Regex.Split(strXml, "<tr", RegexOptions.IgnoreCase)[0];
            strXml = strXml.Replace(str1, "");
            // Every "</table>" is removed, so only the single closing tag added below ends the
            // table.
            strXml = strXml.Replace("</table>", "");
            string strHtml = "";
            string strHead = "<html>  <div align=center>";
            strHead += "<style type=\"text/css\">";

            strHead += "table.gridtable {    font-family: Microsoft YaHei;    font-size:14px;    color:#333333;    border-width: 1px;    border-color: #666666;    border-collapse: collapse;}";
            strHead += "table.gridtable th {    border-width: 1px;    padding: 8px;    border-style: solid;    border-color: #666666;    background-color: #dedede;}";
            strHead += "table.gridtable td {    border-width: 1px;    padding: 8px;    border-style: solid;    border-color: #666666;    background-color: #ffffff;}";

            strHead += "</style>";
            strHead += "<p style=\"margin-top:0pt; margin-bottom:0pt; text-indent:12pt; text-align:center; line-height:16pt; widows:0; orphans:0\">";
            // tableName is placed into the title span as given, with no escaping.
            strHead += string.Format("<a><span style=\"font-family:Microsoft YaHei; font-size:16pt;\">{0}</span></a></p><br/>", tableName);
            strHead += "  <table class=gridtable border=1  width=\"100%\"";

            // The result is the style header, the title, the table opening, the original rows and
            // one closing tag.
            strHtml = strHead + strXml + "</table>";

            StreamWriter sw = new StreamWriter(htmlPath, false, Encoding.UTF8);
            sw.Write(strHtml);
            sw.Close();

        }
        /// <summary>
        /// 将XML转换为HTML
        /// </summary>
        /// <param name="xmlPath">XML文件路径</param>
        /// <param name="htmlPath">HTML文件路径</param>
        /// <param name="width">表格宽度</param>
        public void XmlToHtml(string xmlPath, string htmlPath, double width)
        {
            //加载XML文件
            StreamReader sr = new StreamReader(xmlPath, Encoding.UTF8);
            string strXml = sr.ReadToEnd().ToLower();
            sr.Close();

            string str1 = Regex.Split(strXml, "<tr", RegexOptions.IgnoreCase)[0];
            strXml = strXml.Replace(str1, "");
            strXml = strXml.Replace("</table>", "");

            string strHead = "<html>  <div align=center>";
            strHead += "<style type=\"text/css\">";

            strHead += "table.gridtable {    font-family: Microsoft YaHei;    font-size:10px;    color:#333333;    border-width: 1px;    border-color: #666666;    border-collapse: collapse;}";
            strHead += "table.gridtable th {    border-width: 1px;    padding: 3px;    border-style: solid;    border-color: #666666;    background-color: #dedede;}";
            strHead += "table.gridtable td {    border-width: 1px;    padding: 3px;    border-style: solid;    border-color: #666666;    background-color: #ffffff;}";
            strHead += "</style>";
            // The width argument becomes a percentage, so 80 gives width="80%"; this overload has
            // no title and uses 10px text with 3px padding.
            strHead += "  <table class=gridtable border=1  width=\"" + width.ToString() + "%\"";
            string tail = "   </div>    </div>  </body>  </html> ";

            string strHtml = strHead + strXml + "</table>";

            // Closing div, body and html tags follow the table, unlike the other overload.
            strHtml += tail;

            // Overwrites any existing file at htmlPath.
            StreamWriter sw = new StreamWriter(htmlPath, false, Encoding.UTF8);
            sw.Write(strHtml);
            sw.Close();
        }
        #endregion
        /// <summary>
        /// 打开工具的字符参数序列化
        /// </summary>
        /// <param name="paraStr"></param>
        /// <returns></returns>
        public bool MakeStrToDic(string paraStr)
        {
            bool b = true;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(paraStr))
                {
                    // Input is key=value pairs joined by '&', such as
                    // "templatePath=D:\t.doc&fileId=7". Each pair splits at its first '=', so a
                    // value may itself contain '='.
                    string[] paraArry = paraStr.Trim().Split('&');
                    foreach (string para in paraArry)
                    {
                        // Pairs without '=' are skipped.
                        if (!string.IsNullOrEmpty(para) && para.Contains("="))
                        {
                            string dicKey = para.Substring(0, para.IndexOf("="));
                            string dicValue = para.Substring(para.IndexOf("=") + 1);
                            // A repeated key makes Add throw, which the catch below handles.
                            // Consts is written only after parsing ends, so nothing is assigned in
                            // that case.
                            dic.Add(dicKey, dicValue);
                        }
                    }
                }

                foreach (KeyValuePair<string, string> pair in dic)
                {
                    if (!string.IsNullOrEmpty(pair.Key))
                    {
                        // Keys match case-insensitively, and unknown keys are ignored; an empty
                        // key, as in "=x", never reaches the switch.
                        switch (pair.Key.ToLower())
                        {
                            case "templatepath":
                                Consts.EditPath = pair.Value;
                                break;
                            case "templatetype":
                                Consts.templateType = pair.Value;
                                break;
                            case "templatetypecode":
                                Consts.templateTypeCode = pair.Value;
                                break;
                            case "industrytype":
                                Consts.industryType = pair.Value;
                                break;
                            case "industrytypecode":
                                Consts.industryTypeCode = pair.Value;
                                break;
                            case "professionaltype":
                                Consts.professionalType = pair.Value;
                                break;
                            case "professionaltypecode":
                                Consts.professionalTypeCode = pair.Value;
                                break;
                            case "fileid":
                                Consts.fileID = pair.Value;
                                break;
                            case "filename":
                                Consts.fileName = pair.Value;
                                break;
                            case "accesstoken":
                                Consts.accessToken = pair.Value;
                                break;
                            case "username":
                                Consts.userName = pair.Value;
                                break;
                            case "password":
                                Consts.password = pair.Value;
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                b = false;
                LogHelper.WriteLog("范本制作工具启动参数序列化异常:" + e.Message);
            }
            // Also true for null or empty input, where nothing is set.
            return b;
        }
    }

    /// <summary>
    /// Reads Unicode text straight from the Win32 clipboard through user32 and kernel32 calls.
    /// </summary>
    public static class Clipboard
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetClipboardData(uint uFormat);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool IsClipboardFormatAvailable(uint format);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern bool CloseClipboard();

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        /// <summary>
        /// The standard Win32 clipboard format id for UTF-16 text.
        /// </summary>
        private const uint CF_UNICODETEXT = 13;

        public static string GetText()
        {
            if (!IsClipboardFormatAvailable(CF_UNICODETEXT))
                return null;

            // Fails while another window holds the clipboard open, and null is returned then.
            if (!OpenClipboard(IntPtr.Zero))
                return null;

            string data = null;
            IntPtr hClipboardData = GetClipboardData(CF_UNICODETEXT);
            if (hClipboardData != IntPtr.Zero)
            {
                // The handle is locked only long enough to copy the text into a managed string,
                // then unlocked; the clipboard is closed whether or not data was read.
                IntPtr pchData = GlobalLock(hClipboardData);
                if (pchData != IntPtr.Zero)
                {
                    // Reads characters up to the first null character.
                    data = System.Runtime.InteropServices.Marshal.PtrToStringUni(pchData);
                    GlobalUnlock(hClipboardData);
                }
            }
            CloseClipboard();
            return data;
        }

        /// <summary>
        /// Does the same full read as GetText and reports true only when a string came back; an
        /// exception is logged and gives false.
        /// </summary>
        public static bool ContainsText()
        {
            var b = true;
            try
            {
                if (!IsClipboardFormatAvailable(CF_UNICODETEXT))
                    return false;

                if (!OpenClipboard(IntPtr.Zero))
                    return false;

                string data = null;
                IntPtr hClipboardData = GetClipboardData(CF_UNICODETEXT);
                if (hClipboardData != IntPtr.Zero)
                {
                    IntPtr pchData = GlobalLock(hClipboardData);
                    if (pchData != IntPtr.Zero)
                    {
                        data = System.Runtime.InteropServices.Marshal.PtrToStringUni(pchData);
                        GlobalUnlock(hClipboardData);
                    }
                }
                CloseClipboard();
                if (data == null)
                {
                    return false;
                }
                else
                {
                    b = true;
                }
            }
            catch (Exception ex)
            {
                b = false;
                LogHelper.WriteLog("ContainsText方法异常，异常：" + ex.Message, ex);
            }
            return b;
        }
    }
}
