/*
 * Part of the form class FrmForWordMainControl. It keeps one lazily created shared instance and
 * works on an open Word document through the application's Selection. It loads, saves and
 * serializes the base data item list as XML, groups data items by type, and inserts template files
 * or jumps to bookmarks that already exist. It also builds a bid-file structure table with heading
 * cross-references, adds and removes gxebd_ data-item bookmarks, and checks that the price and
 * structure bookmark sets are complete. Nearly every Word operation moves the user's selection, so
 * each step depends on where the previous step left it. Find keeps the last search text in a field
 * shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;
using WELRITEC.BaseModel.Materials;
using WELRITEC.MaterialsManagerForChoice;
using WELRITEC.BaseModel.Users;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using Comm.Controls.Office;
namespace WELRITEC.BiddingTemplateForWord
{
    public partial class FrmForWordMainControl
    {
        /// <summary>
        /// Set once by FrmMainControlManager and never reset here, so every caller shares one form
        /// object.
        /// </summary>
        private static FrmForWordMainControl _instance = null;

        public static FrmForWordMainControl FrmMainControlManager()
        {
            // Only the first call constructs the form; later calls return the same object.
            if (_instance == null)
                _instance = new FrmForWordMainControl();
            return _instance;
        }

        /// <summary>
        /// 读取保存的基础信息
        /// </summary>
        /// <returns></returns>
        public WELRITEC.BaseModel.DataItems.DataItemList GetBaseDataItems()
        {
            string filepath = Platform.PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();

            // A missing file yields an empty list rather than null, so callers can iterate over
            // the result at once.
            if (!File.Exists(filepath))
            {
                return new WELRITEC.BaseModel.DataItems.DataItemList();
            }
            else
            {
                // There is no try block here, so a file that fails to deserialize throws to the
                // caller.
                WELRITEC.BaseModel.DataItems.DataItemList list = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.BaseModel.DataItems.DataItemList>(filepath, "dataItemList");
                return list;
            }

        }

        /// <summary>
        /// 把基础信息数据写入XML
        /// </summary>
        /// <param name="list">基础信息集合</param>
        public void SetBaseDataItems(WELRITEC.BaseModel.DataItems.DataItemList list)
        {
            string filepath = Platform.PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();

            // Writes to the same platform-supplied path that GetBaseDataItems reads, replacing the
            // saved list.
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<WELRITEC.BaseModel.DataItems.DataItemList>(list, filepath);

        }

        public string GetDataItemListStr(WELRITEC.BaseModel.DataItems.DataItemList list)
        {
            // Returns the XML as a string instead of writing a file, using the dataItemList root
            // name that GetBaseDataItems reads with.
            return Comm.Library.XML.XmlSerializerHelper.Serializer<WELRITEC.BaseModel.DataItems.DataItemList>(list, "dataItemList");
        }




        /// <summary>
        /// 生成分组的数据项列表
        /// </summary>
        /// <param name="dataItemList"></param>
        /// <returns></returns>
        public List<WELRITEC.BaseModel.DataItems.DataItem> CreateGroupDataItemList(WELRITEC.BaseModel.DataItems.DataItemList dataItemList)
        {
            // Builds one parent item per distinct DataItemType, in first-seen order, and appends
            // each child to its parent's DataItemList. Example: items typed A, B, A give two
            // parents, A holding items 1 and 3 and B holding item 2. Any exception, such as a null
            // ItemList, is logged and null is returned, not an empty list.
            try
            {
                List<WELRITEC.BaseModel.DataItems.DataItem> motherList = new List<WELRITEC.BaseModel.DataItems.DataItem>();

                foreach (WELRITEC.BaseModel.DataItems.DataItem childDataItem in dataItemList.ItemList)
                {
                    WELRITEC.BaseModel.DataItems.DataItem motherDataItem = GetGroupDataItem(ref motherList, childDataItem);
                    // If GetGroupDataItem hit an exception and returned null, this line throws,
                    // and the catch below turns the whole result into null.
                    motherDataItem.DataItemList.Add(childDataItem);
                }
                return motherList;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        private WELRITEC.BaseModel.DataItems.DataItem GetGroupDataItem(ref List<WELRITEC.BaseModel.DataItems.DataItem> motherDataItemList, WELRITEC.BaseModel.DataItems.DataItem childDataItem)
        {
            try
            {
                // Linear search, so the first parent with an equal type string wins; type
                // comparison is ordinal and case-sensitive.
                foreach (WELRITEC.BaseModel.DataItems.DataItem motherDataItem in motherDataItemList)
                {
                    if (motherDataItem.DataItemType == childDataItem.DataItemType)
                        return motherDataItem;
                }

                // A new parent reuses the type string as its name, value and id, so grouped items
                // are recognised by id equal to their type.
                WELRITEC.BaseModel.DataItems.DataItem dataItem = new WELRITEC.BaseModel.DataItems.DataItem();
                dataItem.DataItemType = childDataItem.DataItemType;
                dataItem.DataItemName = childDataItem.DataItemType;
                dataItem.DataItemValue = childDataItem.DataItemType;
                dataItem.DataItemId = childDataItem.DataItemType;
                dataItem.DataType = "string";

                motherDataItemList.Add(dataItem);
                return dataItem;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 插入表格文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMarkName">书签名称</param>
        public void InsertTable(string filePath, string bookMarkName, Word.Document doc)
        {
            try
            {
                // Paths are taken relative to the application startup folder; Path.Combine returns
                // filePath unchanged if it is already rooted.
                filePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.StartupPath, filePath);

                // The file is inserted at the current selection only when the bookmark is absent;
                // otherwise the selection just moves to the bookmark, so the table is not inserted
                // a second time.
                if (!doc.Bookmarks.Exists(bookMarkName))
                {
                    object objOptional = Type.Missing;
                    doc.Application.Selection.InsertFile(filePath, ref objOptional, ref objOptional, ref objOptional, ref objOptional);
                }
                else
                {
                    object fgo = bookMarkName;
                    object gtn = Word.WdGoToItem.wdGoToBookmark;
                    object missing = Missing.Value;
                    doc.Application.Selection.GoTo(ref gtn, ref missing, ref missing, ref fgo);

                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                // Logs, then rethrows, so the caller still sees the failure.
                throw ex;
            }
        }

        /// <summary>
        /// 插入表格文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="bookMarkName">书签名称</param>
        public void InsertTable(string filePath, string bookMarkName, string[] bookMarkNames, Word.Document doc)
        {
            try
            {
                filePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.StartupPath, filePath);
                // The first name in bookMarkNames that exists wins: the selection jumps there and
                // nothing is inserted. The file is inserted only when none exist, which includes
                // an empty array.
                foreach (string bmName in bookMarkNames)
                {
                    if (doc.Bookmarks.Exists(bmName))
                    {
                        object fgo = bmName;
                        object gtn = Word.WdGoToItem.wdGoToBookmark;
                        object missing = Missing.Value;
                        doc.Application.Selection.GoTo(ref gtn, ref missing, ref missing, ref fgo);

                        return;
                    }
                }
                object objOptional = Type.Missing;
                doc.Application.Selection.InsertFile(filePath, ref objOptional, ref objOptional, ref objOptional, ref objOptional);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 插入投标文档结构
        /// </summary>
        /// <param name="document"></param>
        public void InsertTenderStruct(Word.Document document)
        {
            try
            {
                // When the table bookmark exists, the method only moves the selection there; the
                // table is never rebuilt.
                if (document.Bookmarks.Exists(Consts.BM_BIDFILE_STRUCT_TABLE))
                {
                    object furtherGoto = Consts.BM_BIDFILE_STRUCT_TABLE;
                    object pointGoto = Word.WdGoToItem.wdGoToBookmark;
                    object missing = Missing.Value;
                    document.Application.Selection.GoTo(ref pointGoto, ref missing, ref missing, ref furtherGoto);
                    return;
                }
                else
                {
                    // Bookmarks the current selection as the table's place before the selection
                    // moves to the start-location bookmark, so the table can be put back here
                    // later.
                    object iSelectionStart = document.Application.Selection.Start;
                    object iSelectionEnd = document.Application.Selection.End;
                    Word.Range range = document.Range(ref iSelectionStart, ref iSelectionEnd);
                    object obj1 = range;
                    document.Bookmarks.Add(Consts.BM_BIDFILE_STRUCT_TABLE, ref obj1);

                    object difgoto = Word.WdGoToItem.wdGoToBookmark;
                    object missing = Type.Missing;
                    object bookmarkName = Consts.BM_BIDFILE_STRUCT_START_LOCATION;
                    Word.Range locateRange = document.Application.Selection.GoTo(ref difgoto, ref missing, ref missing, ref bookmarkName);
                    // The table is built only when the start-location paragraph is a level-1
                    // heading. Otherwise the table bookmark stays in place with no table under it.
                    if (document.Application.Selection.Paragraphs[1].OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel1)
                    {
                        List<int> orderList = new List<int>();
                        List<string> catalogList = new List<string>();

                        bool stat = true;
                        // Walks heading by heading after the start location. Non-empty level-2
                        // headings become table rows, and the walk stops at the next level-1
                        // heading or when no heading follows.
                        stat = ExOffice.GotoNextHeading(document.Application.Selection);
                        while (stat)
                        {
                            Word.Paragraph curParagraph = document.Application.Selection.Paragraphs[1];
                            if (curParagraph.OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel2)
                            {
                                // Headings whose whole text is a paragraph mark are skipped, so
                                // empty headings get no row.
                                if (curParagraph.Range.Text != "\r" && curParagraph.Range.Text != "\n")
                                {
                                    // Trims the paragraph mark and the cell marker before
                                    // filtering, so the text can be compared with cross-reference
                                    // item text below.
                                    string catalogText = ExOffice.FilterSpecialCharacters(curParagraph.Range.Text.Trim('\r', '\a'));
                                    orderList.Add(curParagraph.Range.Start);
                                    catalogList.Add(catalogText);
                                }
                            }
                            else if (curParagraph.OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel1)
                            {
                                orderList.Add(curParagraph.Range.Start);
                                break;
                            }

                            stat = ExOffice.GotoNextHeading(document.Application.Selection);
                            if (!stat)
                            {
                                orderList.Add(curParagraph.Range.End);
                            }
                        }

                        Word.Bookmark bk = document.GetBookMarkByID(Consts.BM_BIDFILE_STRUCT_TABLE);

                        // Reselects the range saved in the table bookmark; the table is added
                        // there, not at the heading where the walk ended.
                        document.Application.Selection.Start = bk.Range.Start;
                        document.Application.Selection.End = bk.Range.End;
                        Word.Selection selection = document.Application.Selection;
                        object DefBehavior = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
                        object AutoFitBehavior = Word.WdAutoFitBehavior.wdAutoFitFixed;
                        // One header row plus one row per collected heading, with three columns.
                        // Example: four level-2 headings give a 5-row table.
                        Word.Table table = document.Tables.Add(selection.Range, catalogList.Count + 1, 3, ref DefBehavior, ref AutoFitBehavior);
                        table.Cell(1, 1).Range.Text = "名称";
                        table.Cell(1, 2).Range.Text = "文档";
                        table.Cell(1, 3).Range.Text = "章节";
                        table.Rows[1].Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        // wdToggle flips the bold state of the header row.
                        table.Rows[1].Range.Font.Bold = (int)Word.WdConstants.wdToggle;
                        for (int i = 0; i < catalogList.Count; i++)
                        {
                            string catalogText = catalogList[i];
                            // Data rows start at row 2 because row 1 is the header; column 2 gets
                            // the heading text and column 3 a reference to it.
                            int curRow = i + 2;
                            int nameColumnIndex = 2;
                            int chapterIndex = 3;
                            table.Cell(curRow, nameColumnIndex).Range.Text = catalogText;
                            object RefType = Word.WdReferenceType.wdRefTypeHeading;
                            object referenceKey = "1";
                            object insertAsHyperlink = true;
                            object pararef = false;
                            object partreferencename = false;
                            object Separator = " ";
                            object objnaCross = document.GetCrossReferenceItems(ref RefType);
                            bool isExist = false;
                            if (objnaCross != null)
                            {
                                Array array = (Array)objnaCross;
                                // The loop treats the array as 1-based, and the matching index j
                                // is passed as the reference item number. Matching uses Contains,
                                // so the first heading whose text includes the catalog text wins.
                                // A heading "1 Price" would match a catalog text "Price" before a
                                // later heading "Price".
                                for (int j = 1; j <= array.Length; j++)
                                {
                                    string tempReferStr =  array.GetValue(j).ToString();
                                    if (tempReferStr.Contains(catalogText))
                                    {
                                        referenceKey = j;
                                        isExist = true;
                                        break;
                                    }
                                }
                            }
                            else
                                return;
                            // The chapter cell is emptied before the reference is inserted, and
                            // stays empty when no matching heading was found.
                            table.Cell(curRow, chapterIndex).Range.Text = "";
                            table.Cell(curRow, chapterIndex).Select();
                            document.MoveLeftDocPos(1);
                            if (isExist)
                            {
                                // Inserts the heading text as a hyperlinked cross-reference, then
                                // sets the cell's font and size.
                                document.Application.Selection.InsertCrossReference(ref RefType, Word.WdReferenceKind.wdContentText,
                        ref referenceKey, ref insertAsHyperlink, ref pararef, ref partreferencename, ref Separator);
                                table.Cell(curRow, chapterIndex).Range.Font.Name = "仿宋_GB2312";
                                table.Cell(curRow, chapterIndex).Range.Font.Size = 12;
                            }


                        }

                        // With two or more data rows, column 1 from row 2 to the last row is
                        // merged into one cell. Example: 5 rows merge rows 2 to 5.
                        if (table.Rows.Count > 2)
                        {
                            Word.Cell cell = table.Columns[1].Cells[table.Rows.Count];
                            table.Cell(2, 1).Merge(cell);
                        }
                        // With at least one data row, the merged first-column cell gets the group
                        // label, centered vertically. A table with only a header is left without
                        // it.
                        if (table.Rows.Count > 1)
                        {
                            table.Cell(2, 1).Range.Text = "投标文件";
                            table.Cell(2, 1).VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike InsertTable, errors here are logged and swallowed, so the caller cannot
                // tell that the table was not built.
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 跳转到下一标题
        /// </summary>
        /// <param name="document"></param>
        public void GotoNextHeading(Word.Document document)
        {
            document.GotoNextHeading();
        }

        /// <summary>
        /// 清除空标题
        /// </summary>
        /// <param name="document"></param>
        public void ClearNullHeading(Word.Document document)
        {
            document.GotoFirstHeading();
            // Does nothing unless the first heading reached is in a heading style.
            if (document.IsHeadingStyle())
            {
                bool stat = true;
                int clearCount = 0;
                while (stat)
                {
                    clearCount++;
                    // Page breaks and paragraph marks are removed, so a heading holding only those
                    // counts as empty.
                    string headingStr = document.GetSelectionFirstParagraph().Range.Text.Replace("\f", "").Replace("\r", "");
                    if (headingStr == "")
                        document.Application.Selection.ClearFormatting();

                    // The loop ends when no further heading can be reached.
                    stat = document.GotoNextHeading();
                }
            }
        }



        /// <summary>
        /// 把书签转换为数据项
        /// </summary>
        /// <param name="bookMarkFullName">带前缀的书签名称</param>
        /// <returns>返回数据项</returns>
        public WELRITEC.BaseModel.DataItems.DataItem BookMarkToDataItem(string bookMarkFullName, WELRITEC.BaseModel.DataItems.DataItemList dataItemList)
        {
            // Returns the item whose variable the name is: "gxebd_" + id, optionally with a numeric
            // "_n" suffix; with ids "a" then "ab", "gxebd_ab_1" yields "ab".
            foreach (WELRITEC.BaseModel.DataItems.DataItem item in dataItemList.ItemList)
            {
                // The numeric suffix check keeps ids that share a prefix apart. With ids "a" and
                // "a_b", the name gxebd_a_b_2 fails for "a" because "b_2" is not a number, and
                // matches "a_b".
                string prefix = "gxebd_" + item.DataItemId + "_";
                if (bookMarkFullName == "gxebd_" + item.DataItemId || bookMarkFullName.StartsWith(prefix) && int.TryParse(bookMarkFullName.Substring(prefix.Length), out _))
                    return item;

            }
            // Null when no item matches, including any name without the gxebd_ prefix.
            return null;
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="bookMarkValue"></param>
        /// <param name="withPrefix"></param>
        /// <param name="needIncreasing"></param>
        /// <param name="needChangeValue"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName,
                    string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            try
            {
                // The existence check uses the name as given, before any prefix or number is
                // added. On a hit the selection jumps there and false is returned with an empty
                // message.
                if (document.Bookmarks.Exists(bookMarkName))
                {
                    object fgo = bookMarkName;
                    object gtn = Word.WdGoToItem.wdGoToBookmark;
                    object missing = Missing.Value;
                    document.Application.Selection.GoTo(ref gtn, ref missing, ref missing, ref fgo);
                    message = "";
                    return false;
                }
                string bk_new_start = bookMarkName;
                // The value is padded with one space on each side; this padded text is what gets
                // inserted and written.
                bookMarkValue = " " + bookMarkValue + " ";
                if (withPrefix)
                    bk_new_start = "gxebd_" + bk_new_start;



                // Tries suffixes 1 to 999 and takes the first unused one. Example: with gxebd_x_1
                // and gxebd_x_2 present, the new name is gxebd_x_3. If all 999 are taken, the name
                // keeps its trailing underscore.
                if (needIncreasing)
                {
                    bk_new_start += "_";
                    for (int i = 1; i < 1000; i++)
                    {
                        Word.Bookmark bm = document.GetBookMarkByID(bk_new_start + i);
                        if (bm == null)
                        {
                            bk_new_start = bk_new_start + i;
                            break;
                        }
                    }
                }
                Word.Selection selection = document.Application.Selection;
                int start = selection.Start;
                int end = selection.End;
                Word.Range range = selection.Range;

                // Refuses to bookmark a selection that already overlaps a bookmark whose name
                // contains the unprotect, editable-price or price-case markers.
                if (range.Bookmarks.Count > 0)
                {
                    foreach (Word.Bookmark item in range.Bookmarks)
                    {
                        if (item.Name.Contains(Consts.BM_UNPROTECT_PREFIX) || item.Name.Contains(Consts.BM_PRICE_EDITABLE_PREFIX)
                            || item.Name.Contains(Consts.BM_PRICE_LOWERCASE) || item.Name.Contains(Consts.BM_PRICE_UPPERCASE))
                        {
                            message = "当前位置已有书签:" + item.Name + "，请删除后再操作";
                            return false;
                        }
                    }
                }

                // With an empty selection, the padded value is inserted and the selection is
                // stretched over it. Example: "Name" becomes " Name " and the selection runs from
                // Start to Start + 6. A non-empty selection is bookmarked as it is, with nothing
                // inserted.
                if (start == end)
                {
                    int bkValueCountLen = bookMarkValue.Length;
                    selection.InsertAfter(bookMarkValue);
                    selection.End = selection.Start + bkValueCountLen;
                    range = selection.Range;
                }
                else
                    range = selection.Range;


                document.AddBookmark(range, bk_new_start);

                // The value is written into the bookmark and colored blue; DelBookMark later turns
                // it back to black.
                if (needChangeValue)
                {
                    document.UpdateDataItemValue(bk_new_start, bookMarkValue);
                    document.SetBookMarkFontColorFromName(bk_new_start, Word.WdColor.wdColorBlue);
                }

                message = "插入书签成功";
                return true;

            }
            catch (Exception ex)
            {
                // Failures are logged, and the message carries the exception text for display.
                Comm.Library.LogHelper.WriteLog("异常", ex);
                message = "插入书签失败" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 添加书签(用于评审表增行书签)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="bookMarkValue"></param>
        /// <param name="withPrefix"></param>
        /// <param name="needIncreasing"></param>
        /// <param name="needChangeValue"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName, string[] bookMarkNames,
                    string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            // Returns before ScreenUpdating is turned off, so this early exit needs no restore.
            if (document.Bookmarks.Exists(bookMarkName))
            {
                object fgo = bookMarkName;
                object gtn = Word.WdGoToItem.wdGoToBookmark;
                object missing = Missing.Value;
                document.Application.Selection.GoTo(ref gtn, ref missing, ref missing, ref fgo);
                message = "";
                return false;
            }
            // Screen updating is off during the edit, and the finally block turns it back on on
            // every later path, including errors.
            document.Application.ScreenUpdating = false;
            try
            {
                Word.Selection selection = document.Application.Selection;
                int start = selection.Start;
                int end = selection.End;
                Word.Range range = selection.Range;

                if (range.Bookmarks.Count > 0)
                {
                    foreach (Word.Bookmark item in range.Bookmarks)
                    {
                        // Only editable-price bookmarks block this overload; the other markers
                        // checked by the first AddBookMark are allowed.
                        if (item.Name.Contains(Consts.BM_PRICE_EDITABLE_PREFIX))
                        {
                            message = "当前位置已有书签:" + item.Name + "，请删除后再操作";
                            return false;
                        }
                    }
                }
                // The name is used without the gxebd_ prefix, and the current selection is
                // bookmarked as it is, with no value text inserted.
                string bk_new_start = string.Empty;
                bk_new_start = bookMarkName;
                if (needIncreasing)
                {
                    bk_new_start = this.GetNewPrefixBkNo(document, bookMarkName);
                }
                document.AddBookmark(document.Application.Selection.Range, bk_new_start);
                message = "插入书签成功";
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                message = "插入书签失败" + ex.Message;
                return false;
            }
            finally
            {
                document.Application.ScreenUpdating = true;
            }
        }

        public int ReplaceAllAndAddBKMark(string sourceSring, WELRITEC.BaseModel.DataItems.DataItem dataItem, Word.Document document, int cursorStart)
        {

            int replaceCount = 0;
            Word.Bookmark firstBookmark = null;

            // Ends when Find reports no match, when it comes back to text bookmarked here, or when
            // a bookmark can't be added. Each pass adds the next numbered gxebd_<DataItemId>_n with
            // DataItemName as its value. An empty message from AddBookMark shows no dialog.
            while (true)
            {
                bool finded = Find(sourceSring, document);
                // The search wraps, so a match inside the first bookmark added here is text this
                // loop wrote (the data item name can hold the search text), and the loop ends.
                if (finded && firstBookmark != null)
                {
                    int foundStart = document.Application.Selection.Start;
                    if (foundStart >= firstBookmark.Range.Start && foundStart < firstBookmark.Range.End)
                        finded = false;
                }

                if (finded == false)
                {
                    // cursorStart is applied as the window's vertical scroll percentage, so
                    // callers must pass a percentage, not a character position.
                    document.ActiveWindow.ActivePane.VerticalPercentScrolled = cursorStart;
                    break;
                }

                // Find left the match selected, and AddBookMark bookmarks that selection, so the
                // match start is also the new bookmark's start.
                int matchStart = document.Application.Selection.Start;
                string message = "";
                // Because the match is a non-empty selection, the bookmark covers the matched
                // text, and the padded DataItemName is then written into it as its value.
                bool inserted = AddBookMark(document, dataItem.DataItemId, dataItem.DataItemName, true, true, true, out message);
                if (inserted)
                {
                    replaceCount++;
                    if (firstBookmark == null)
                    {
                        // Finds the bookmark just added by its start position and a name that
                        // contains the id; only the first one is remembered, to stop the
                        // wrap-around.
                        foreach (Word.Bookmark bookmark in document.Bookmarks)
                        {
                            if (bookmark.Range.Start == matchStart && bookmark.Name.Contains(dataItem.DataItemId))
                            {
                                firstBookmark = bookmark;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(message))
                        FrmMessage.Show(message);
                    break;
                }

            }
            // The number of bookmarks added, which can be zero.
            return replaceCount;
        }


        /// <summary>
        /// The last search text, shared across Find calls, so formatting is cleared only when the
        /// text changes.
        /// </summary>
        private string _dataItemValueText = "";

        /// <summary>
        /// 文本在文档中查找
        /// </summary>
        /// <param name="text"></param>
        public bool Find(string text, Word.Document document)
        {
            Word.Find findObject = document.Application.Selection.Find;
            // Find formatting is cleared only on a new search text; repeated calls with the same
            // text reuse the Find object's state.
            if (_dataItemValueText != text)
            {
                findObject.ClearFormatting();
                _dataItemValueText = text;
            }

            object findText = _dataItemValueText;
            object missing = Type.Missing;
            object bWrap = true;
            object matchCase = false;
            object matchWildcards = false;
            object wrap = Word.WdFindWrap.wdFindContinue;
            object replace = false;
            object matchKashida = false;
            object matchAlefHamza = false;
            object matchDiacritics = false;
            object matchSoftHypen = false;
            object replaceWith = "";
            object replacee = Word.WdReplace.wdReplaceNone;

            // Execute takes its options by position, not by these variable names. In order they
            // turn off MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike and
            // MatchAllWordForms, search forward, wrap with wdFindContinue, ignore formatting and
            // make no replacement.
            object retValue = findObject.Execute(ref findText, ref matchCase, ref matchSoftHypen, ref replace, ref matchAlefHamza, ref matchKashida,
                   ref bWrap, ref wrap, ref matchWildcards, ref replaceWith, ref replacee, ref missing, ref missing, ref missing, ref missing);
            // True means a match was found and selected, so the Selection has moved. Searching
            // wraps from the document end back to the start.
            return (bool)retValue;

        }

        /// <summary>
        /// 删除书签及书签下的内容，并加入书签值
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkFullName"></param>
        /// <returns></returns>
        public bool DelBookMark(Word.Document document, string bookMarkFullName, WELRITEC.BaseModel.DataItems.DataItem dataItem)
        {

            // A null item or value skips the value write, but the bookmark is still turned black
            // and deleted; true is always returned.
            if (dataItem != null && dataItem.DataItemValue != null)
            {
                document.UpdateDataItemValue(bookMarkFullName, dataItem.DataItemValue);
            }
            document.SetBookMarkFontColorFromName(bookMarkFullName, Word.WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);
            return true;
        }

        /// <summary>
        /// 删除书签及书签下的内容，不加入书签值
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkFullName"></param>
        /// <returns></returns>
        public bool DelBookMark(Word.Document document, string bookMarkFullName)
        {
            document.SetBookMarkFontColorFromName(bookMarkFullName, Word.WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);
            return true;
        }

        /// <summary>
        /// 检查书签是否存在
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookmark"></param>
        /// <returns></returns>
        public bool CheckBookMark(Word.Document document, string bookmark)
        {
            if (document.Bookmarks.Exists(bookmark))
                return true;
            else
                return false;
        }

        public bool CheckPriceBookMark(Word.Document document, out string msg)
        {
            // The horizontal set needs four bookmarks and the vertical set five; they share the
            // lowercase-price and both start-location names.
            string[] bookMarks_Horizontal = new string[] { Consts.BM_PRICE_HORIZONTAL, Consts.BM_PRICE_LOWERCASE, Consts.BM_PRICE_START_LOCATION, Consts.BM_BIDPRICE_START_LOCATION };
            string[] bookMarks_Vertical = new string[] { Consts.BM_PRICE_VERTICAL, Consts.BM_PRICE_UPPERCASE, Consts.BM_PRICE_LOWERCASE, Consts.BM_PRICE_START_LOCATION, Consts.BM_BIDPRICE_START_LOCATION };

            // When the horizontal marker exists, every horizontal name is required, and the first
            // one missing is named in msg. The vertical branch works the same way.
            if (document.Bookmarks.Exists(Consts.BM_PRICE_HORIZONTAL))
            {
                foreach (string item in bookMarks_Horizontal)
                {
                    if (!document.Bookmarks.Exists(item))
                    {
                        msg = "横向开标一览表存在，但是缺少" + item + "书签";
                        return false;
                    }

                }
            }
            else if (document.Bookmarks.Exists(Consts.BM_PRICE_VERTICAL))
            {
                foreach (string item in bookMarks_Vertical)
                {
                    if (!document.Bookmarks.Exists(item))
                    {
                        msg = "竖向开标一览表存在，但是缺少" + item + "书签";
                        return false;
                    }


                }
            }
            else
            {
                // Here neither marker exists, so each set has at least its marker missing.
                int iExistNumberHor = 0, iNoExistNumberHor = 0;
                for (int i = 0; i < bookMarks_Horizontal.Length; i++)
                {
                    if (document.Bookmarks.Exists(bookMarks_Horizontal[i]))
                        iExistNumberHor++;
                    else
                        iNoExistNumberHor++;

                }
                var iExistNumberVer = 0;
                var iNoExistNumberVer = 0;
                for (int i = 0; i < bookMarks_Vertical.Length; i++)
                {
                    if (document.Bookmarks.Exists(bookMarks_Vertical[i]))
                        iExistNumberVer++;
                    else
                        iNoExistNumberVer++;

                }

                // Because found plus missing equals the set size, these tests pass only when each
                // set is entirely absent, which means no price table at all.
                if (iExistNumberHor == 0 || iExistNumberHor == bookMarks_Horizontal.Length)
                    if (iNoExistNumberHor == 0 || iNoExistNumberHor == bookMarks_Horizontal.Length)
                        if (iExistNumberVer == 0 || iExistNumberVer == bookMarks_Vertical.Length)
                            if (!(iNoExistNumberVer != 0 && iNoExistNumberVer != bookMarks_Vertical.Length))
                            {
                                msg = "检查通过";
                                return true;
                            }
                // A partial set is reported against the horizontal list first. Example: only the
                // lowercase-price bookmark present gives 1 of 4 horizontal found, and msg names
                // the missing horizontal marker.
                if (0 < iExistNumberHor && iExistNumberHor < bookMarks_Horizontal.Length || 0 < iNoExistNumberHor && iNoExistNumberHor < bookMarks_Horizontal.Length)
                {
                    foreach (string item in bookMarks_Horizontal)
                    {
                        if (!document.Bookmarks.Exists(item))
                        {
                            msg = "横向开标一览表缺少" + item + "书签";
                            return false;
                        }

                    }
                }
                else if (0 < iExistNumberVer && iExistNumberVer < bookMarks_Vertical.Length || 0 < iNoExistNumberVer && iNoExistNumberVer < bookMarks_Vertical.Length)
                {
                    foreach (string item in bookMarks_Vertical)
                    {
                        if (!document.Bookmarks.Exists(item))
                        {
                            msg = "竖向开标一览表缺少" + item + "书签";
                            return false;
                        }

                    }

                }
            }

            // Reached when the set named by an existing marker is complete.
            msg = "检查通过";
            return true;
        }

        public bool CheckBidFileStructBookMark(Word.Document document, out string msg)
        {
            // Both bookmarks are required. When both are missing, the missing start location is
            // the one reported.
            if (document.Bookmarks.Exists(Consts.BM_BIDFILE_STRUCT_START_LOCATION) &&
                            document.Bookmarks.Exists(Consts.BM_BIDFILE_STRUCT_TABLE))
            {
                msg = "检查通过";
                return true;
            }
            else if (!document.Bookmarks.Exists(Consts.BM_BIDFILE_STRUCT_START_LOCATION))
            {
                msg = "缺少投标文档格式开始位置书签";
                return false;
            }
            else
            {
                msg = "缺少投标文档格式表格";
                return false;
            }

        }


    }
}
