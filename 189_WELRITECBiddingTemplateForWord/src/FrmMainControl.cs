/*
 * Loads and saves the project's data-item list as XML, and wraps Word interop work on the active
 * document's Selection. The Word work covers jumping to bookmarks or inserting a file, building a
 * table that cross-references the level-2 headings under one level-1 heading, and adding numbered
 * bookmarks that carry data-item values. It also bookmarks every match of a text and checks that
 * the price and bid-structure bookmarks are complete. Nearly every Word method reads and moves
 * document.Application.Selection, so each call changes where the next one acts. Find keeps its
 * last search text in _dataItemValueText, and bookmark numbering and deletion go to the
 * FrmForWordMainControl manager.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.MaterialsManagerForChoice;
using Microsoft.Office.Interop.Word;
using Comm.Controls.Office;
using Comm.Library;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Application = WELRITEC.BaseLibrary.Application;
using Comm.Controls;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmMainControl
    {

        // The template tool's bookmark and data-item work; the singleton (FrmMainControlManager, _dataItemValueText)
        // stands in FrmMainControl.cs beside the template maker.

        #region 数据项序列化和反序列化

        /// <summary>
        /// 获取数据项
        /// </summary>
        /// <returns>返回数据项</returns>
        public DataItemList GetBaseDataItems()
        {
            // The file path comes from the project info. A missing file yields an empty list
            // instead of an error, so a project with no saved items starts empty.
            string path = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            if (!File.Exists(path)) return new DataItemList();
            DataItemList list = XmlSerializerHelper.DeserializerFromFile<DataItemList>(path, "dataItemList");
            return list;
        }

        /// <summary>
        /// 保存数据项
        /// </summary>
        public void SetBaseDataItems(DataItemList list)
        {
            string path = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // Writes to the same path GetBaseDataItems reads from, replacing whatever list was
            // stored there.
            XmlSerializerHelper.SerializerToFile<DataItemList>(list, path);

        }

        /// <summary>
        /// 序列化数据项
        /// </summary>
        /// <param name="list">数据项</param>
        /// <returns>返回字符串数据项</returns>
        public string GetDataItemListStr(DataItemList list)
        {
            // Serializes with the root name "dataItemList", the same root name GetBaseDataItems
            // passes when reading the file back.
            return XmlSerializerHelper.Serializer<DataItemList>(list, "dataItemList");
        }

        #endregion

        #region Word方法封装

        /// <summary>
        /// 插入文档
        /// </summary>
        /// <param name="filePath">插入文档的地址</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <param name="doc">文档</param>
        public void InsertTable(string filePath, string bookMarkName, Document doc)
        {
            try
            {
                // A relative filePath is resolved against the startup folder. An absolute filePath
                // passes through Path.Combine unchanged.
                filePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.StartupPath, filePath);
                // When the bookmark already exists, the selection only moves to it and no file is
                // inserted. When it is missing, the file's content goes in at the current
                // selection.
                if (!doc.Bookmarks.Exists(bookMarkName))
                {
                    object missing = System.Type.Missing;
                    doc.Application.Selection.InsertFile(filePath, ref missing, ref missing, ref missing, ref missing);
                }
                else
                {
                    object name = bookMarkName;
                    object objSel = WdGoToItem.wdGoToBookmark;
                    object missot = System.Reflection.Missing.Value;
                    doc.Application.Selection.GoTo(ref objSel, ref missot, ref missot, ref name);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged here and then thrown again, so the caller still sees the
                // failure.
                LogHelper.WriteLog("异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 插入文档
        /// </summary>
        /// <param name="filePath">插入文档的地址</param>
        /// <param name="bookMarkName">书签名称</param>
        /// <param name="doc">文档</param>
        public void InsertTable(string filePath, string bookMarkName, string[] bookMarkNames, Document doc)
        {
            try
            {
                filePath = System.IO.Path.Combine(Application.StartupPath, filePath);
                // The names are tried in array order. The first one that exists gets the selection
                // and the method returns, so the file is inserted only when none of them exists.
                foreach (string name in bookMarkNames)
                {
                    if (doc.Bookmarks.Exists(name))
                    {
                        object missing1 = name;
                        object objSel1 = WdGoToItem.wdGoToBookmark;
                        object missot1 = System.Reflection.Missing.Value;
                        doc.Application.Selection.GoTo(ref objSel1, ref missot1, ref missot1, ref missing1);
                        return;
                    }
                }

                object missing = System.Type.Missing;
                doc.Application.Selection.InsertFile(filePath, ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 插入投标章节
        /// </summary>
        /// <param name="document">文档</param>
        public void InsertTenderStruct(Document document)
        {
            try
            {
                // If the table's bookmark already exists, the method only jumps to it, so repeated
                // calls do not build a second table.
                if (document.Bookmarks.Exists("gxebdItem_tenderStruct"))
                {
                    object name = "gxebdItem_tenderStruct";
                    object objSel = WdGoToItem.wdGoToBookmark;
                    object missot = System.Type.Missing;
                    document.Application.Selection.GoTo(ref objSel, ref missot, ref missot, ref name);
                    return;
                }

                //添加书签
                object start = document.Application.Selection.Start;
                object end = document.Application.Selection.End;

                Range range = document.Range(ref start, ref end);
                object start1 = range;

                // The bookmark is added before the heading walk moves the selection away, so the
                // insert point can be found again by name afterwards.
                document.Bookmarks.Add("gxebdItem_tenderStruct", ref start1);

                //跳转到投标文件格式位置
                object objSel2 = WdGoToItem.wdGoToBookmark;
                object missot2 = System.Type.Missing;
                object name2 = "gxebdItem_submitDocStruct";
                try
                {
                    Range result = document.Application.Selection.GoTo(ref objSel2, ref missot2, ref missot2, ref name2);
                    // The paragraph at gxebdItem_submitDocStruct must be outline level 1.
                    // Otherwise the bookmark is removed and the method stops without a table.
                    if (document.Application.Selection.Paragraphs[1].OutlineLevel != WdOutlineLevel.wdOutlineLevel1)
                    {
                        Bookmark addedMark = WordHelper.GetBookMarkByID(document, "gxebdItem_tenderStruct");
                        if (addedMark != null)
                            addedMark.Delete();
                        return;
                    }

                    // The walk starts at the heading after the level-1 paragraph. It records each
                    // non-empty level-2 heading and stops at the next level-1 heading or when no
                    // heading is left. For example, level-1 "A", level-2 "B" and "C", then level-1
                    // "D" gives headTextList = [B, C].
                    List<int> headPasSize = new List<int>();
                    List<string> headTextList = new List<string>();
                    bool b = true;
                    b = ExOffice.GotoNextHeading(document.Application.Selection);
                    while (b)
                    {
                        var p = document.Application.Selection.Paragraphs[1];
                        if (p.OutlineLevel == WdOutlineLevel.wdOutlineLevel2)
                        {
                            // A heading paragraph holding only a paragraph mark gets no row.
                            if (p.Range.Text != "\r" && p.Range.Text != "\n")
                            {
                                // The trailing paragraph mark '\r' and cell-end mark '\a' are
                                // trimmed before special characters are filtered out.
                                string nodeText = ExOffice.FilterSpecialCharacters(p.Range.Text.Trim('\r', '\a'));
                                headPasSize.Add(p.Range.Start);
                                headTextList.Add(nodeText);
                            }
                        }
                        else if (p.OutlineLevel == WdOutlineLevel.wdOutlineLevel1)
                        {
                            headPasSize.Add(p.Range.Start);
                            break;
                        }

                        b = ExOffice.GotoNextHeading(document.Application.Selection);
                        if (!b)
                            headPasSize.Add(p.Range.End);
                    }

                    // The selection is set back to the saved bookmark range, so the table replaces
                    // that range rather than landing at the last heading visited.
                    Bookmark bookMarkByID = WordHelper.GetBookMarkByID(document, "gxebdItem_tenderStruct");
                    document.Application.Selection.Start = bookMarkByID.Range.Start;
                    document.Application.Selection.End = bookMarkByID.Range.End;


                    Selection docsel = document.Application.Selection;
                    object defaultTableBehavior = WdDefaultTableBehavior.wdWord9TableBehavior;
                    object autoFitBehavior = WdAutoFitBehavior.wdAutoFitFixed;
                    // The table has one header row plus one row per heading, and three columns: a
                    // merged label, the heading text, and a cross reference. Two headings give 3
                    // rows.
                    Table table = document.Tables.Add(docsel.Range, headTextList.Count + 1, 3,
                        ref defaultTableBehavior, ref autoFitBehavior);

                    table.Cell(1, 1).Range.Text = "名称";
                    table.Cell(1, 2).Range.Text = "文档";
                    table.Cell(1, 3).Range.Text = "章节";

                    table.Rows[1].Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    table.Rows[1].Range.Font.Bold = 9999998;

                    for (int i = 0; i < headTextList.Count; i++)
                    {
                        string name1 = headTextList[i];
                        // Data rows start at row 2 because row 1 holds the header.
                        int rowIndex = i + 2;
                        int colNameIndex = 2;
                        int colValueIndex = 3;
                        table.Cell(rowIndex, colNameIndex).Range.Text = name1;

                        object type = WdReferenceType.wdRefTypeHeading;
                        object set = "1";
                        object @true = true;
                        object @false = false;
                        object insertAsHyperlink = " ";

                        // Word returns the document's heading list here. The loop reads indices 1
                        // through Length, treating the array as 1-based, and takes the first item
                        // whose text contains the heading text as the reference number.
                        Array items = (Array)document.GetCrossReferenceItems(ref type);
                        bool isFind = false;

                        //获取目录段落序号
                        if (items != null)
                        {
                            for (int j = 1; j <= items.Length; j++)
                            {
                                string item = items.GetValue(j).ToString();
                                if (item.Contains(name1))
                                {
                                    set = j;
                                    isFind = true;
                                    break;
                                }
                            }
                        }
                        else
                            return;

                        // The value cell is emptied and selected, and MoveLeftDocPos(1) runs
                        // before the reference is inserted at the selection.
                        table.Cell(rowIndex, colValueIndex).Range.Text = "";
                        table.Cell(rowIndex, colValueIndex).Select();
                        document.MoveLeftDocPos(1);
                        // When no heading list item contains the heading text, the value cell
                        // stays empty.
                        if (isFind)
                        {
                            // Inserts heading number "set"'s text as a hyperlinked reference. The
                            // position and separate-number options are off, and " " is passed as
                            // the separator string.
                            document.Application.Selection.InsertCrossReference(ref type, WdReferenceKind.wdContentText, ref set, ref @true,
                            ref @false, ref @false, ref insertAsHyperlink);

                            table.Cell(rowIndex, colValueIndex).Range.Font.Name = "仿宋_GB2312";
                            table.Cell(rowIndex, colValueIndex).Range.Font.Size = 12;
                        }
                    }

                    // Rows.Count > 2 means at least two headings. Column 1 from row 2 down to the
                    // last row is then merged into one cell.
                    if (table.Rows.Count > 2)
                    {
                        //合并单元格
                        Cell mergecell = table.Columns[1].Cells[table.Rows.Count];
                        table.Cell(2, 1).Merge(mergecell);
                    }
                    // With exactly one heading nothing is merged, but cell (2,1) still gets the
                    // label. With no headings the table keeps only its header row.
                    if (table.Rows.Count > 1)
                    {
                        table.Cell(2, 1).Range.Text = "投标文件";
                        table.Cell(2, 1).VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    }

                }
                catch (Exception ex)
                {
                    // Errors after the bookmark was added are logged and the bookmark is removed,
                    // so a later call can build the table again.
                    LogHelper.WriteLog("异常", ex);
                    Bookmark addedMark = WordHelper.GetBookMarkByID(document, "gxebdItem_tenderStruct");
                    if (addedMark != null)
                        addedMark.Delete();
                }
            }
            catch (Exception ex)
            {
                // Failures before the inner try, such as adding the bookmark or jumping to an
                // existing one, are only logged here. Nothing is rethrown and the caller gets no
                // signal.
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 转到下个标题
        /// </summary>
        /// <param name="document">文档</param>
        public void GotoNextHeading(Document document)
        {
            document.GotoNextHeading();
        }

        /// <summary>
        /// 清除空白格式
        /// </summary>
        /// <param name="document">文档</param>
        public void ClearNullHeading(Document document)
        {
            // Starts at the first heading and continues only if that selection has a heading
            // style. It then visits each following heading in turn.
            document.GotoFirstHeading();

            if (document.IsHeadingStyle())
            {
                bool flag = true;
                int num = 0;
                while (flag)
                {
                    num++;
                    // A heading counts as blank when nothing is left after removing page breaks
                    // '\f' and paragraph marks. Its formatting is then cleared, which removes the
                    // heading style from the empty paragraph.
                    string s = document.GetSelectionFirstParagraph().Range.Text.Replace("\f", "").Replace("\r", "");
                    if (s == "")
                        document.Application.Selection.ClearFormatting();
                    flag = document.GotoNextHeading();
                }
            }
        }

        #endregion

        #region 书签处理方法

        /// <summary>
        /// 根据书签名称查找数据项
        /// </summary>
        /// <param name="bookMarkFullName">书签全名</param>
        /// <param name="dataItemList">数据项列表</param>
        /// <returns>返回对应的数据项，找不到返回null</returns>
        public DataItem BookMarkToDataItem(string bookMarkFullName, DataItemList dataItemList)
        {
            // The item whose variable the bookmark is: "gxebd_" + id, optionally with a numeric
            // "_n" suffix, so with ids "a" and "ab" bookmark "gxebd_ab_1" gives "ab".
            foreach (DataItem item in dataItemList.ItemList)
            {
                // Items are checked in list order and the first match wins. A non-numeric suffix
                // such as "gxebd_a_x" does not match item "a".
                string prefix = "gxebd_" + item.DataItemId + "_";
                if (bookMarkFullName == "gxebd_" + item.DataItemId || bookMarkFullName.StartsWith(prefix) && int.TryParse(bookMarkFullName.Substring(prefix.Length), out _))
                    return item;
            }
            // Returns null when no item matches, which includes an empty list.
            return null;
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="document">文档</param>
        /// <param name="bookMarkName">添加书签的位置</param>
        /// <param name="bookMarkValue">书签值</param>
        /// <param name="needIncreasing">是否自动编号</param>
        /// <param name="needChangeValue">是否需要修改数据项</param>
        /// <param name="message">返回消息</param>
        /// <returns>返回添加是否成功</returns>
        public bool AddBookMark(Document document, string bookMarkName, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            try
            {
                // The existence check uses bookMarkName exactly as passed, before any prefix or
                // number is added. A hit only moves the selection and returns false with an empty
                // message, which tells ReplaceAllAndAddBKMark to stop without showing a box.
                if (document.Bookmarks.Exists(bookMarkName))
                {
                    object name = bookMarkName;
                    object objSel = WdGoToItem.wdGoToBookmark;
                    object missot = System.Type.Missing;
                    document.Application.Selection.GoTo(ref objSel, ref missot, ref missot, ref name);
                    message = "";
                    return false;
                }

                string name1 = bookMarkName;

                // The value is padded with one space on each side, so "Name" becomes " Name " (6
                // characters). This padded text is what gets inserted or written into the
                // bookmark.
                bookMarkValue = " " + bookMarkValue + " ";
                //判断是否需要添加预定义的前缀名称
                if (withPrefix)
                    name1 = "gxebd_" + name1;
                if (needIncreasing)
                {
                    //如果已存在最终的书签名，在编号上+1
                    name1 = name1 + "_";
                    // Picks the lowest free number from 1 to 999. If gxebd_x_1 and gxebd_x_2
                    // exist, the name becomes gxebd_x_3. If all 999 are taken, the loop ends
                    // without a break and the name keeps its trailing "_".
                    for (int count = 1; count < 1000; count++)
                    {
                        Bookmark bookMarkByID = WordHelper.GetBookMarkByID(document, name1 + count);
                        if (bookMarkByID == null)
                        {
                            name1 = name1 + count;
                            break;
                        }
                    }
                }

                Selection selection = document.Application.Selection;//获取当前选中的Selection对象
                Range r;
                int start = selection.Start;
                int end = selection.End;
                r = selection.Range; 

                // The notice bookmark skips this check. Any other name is refused when the
                // selected range already contains an unprotect bookmark or an editable, lowercase
                // or uppercase price bookmark, and the message names the blocking bookmark.
                if (bookMarkName != "gxebdItem_notice")
                {
                    if (r.Bookmarks.Count > 0)
                    {
                        foreach (var item in r.Bookmarks)
                        {
                            Bookmark bookmark = (Bookmark)item;
                            if (bookmark.Name.Contains("gxebdItem_unprotect") || bookmark.Name.Contains("gxebdprice_editable_") || bookmark.Name.Contains("gxebdprice_lowercase") || bookmark.Name.Contains("gxebdprice_uppercase"))
                            {
                                message = "当前位置已有书签:" + bookmark.Name + "，请删除后再操作";
                                return false;
                            }
                        }
                    }
                }

                // With a caret and no selected text, the padded value is inserted and the
                // selection is stretched over exactly those characters, so the bookmark covers the
                // new text. With selected text, nothing is inserted and the bookmark covers the
                // selection as it is.
                if (start == end)
                {
                    int count = bookMarkValue.Length;
                    selection.InsertAfter(bookMarkValue);
                    selection.End = selection.Start + count;
                    r = selection.Range;
                }
                else
                    r = selection.Range;

                document.AddBookmark(r, name1);
               
                // The bookmark text is replaced by the padded value and coloured blue. DelBookMark
                // later turns it back to black.
                if (needChangeValue)
                {
                    WordHelper.UpdateDataItemValue(document, name1, bookMarkValue);
                    WordHelper.SetBookMarkFontColorFromName(document, name1, WdColor.wdColorBlue);
                }

                message = "插入书签成功";
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                // Any interop failure returns false, and the message carries the exception text.
                message = "插入书签失败" + ex.Message;

                return false;
            }
        }

        public bool AddBookMark(Document document, string bookMarkName, string[] bookMarkNames, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            // This overload also only jumps to an existing bookmark of the exact name. It returns
            // false with an empty message before screen updating is touched.
            if (document.Bookmarks.Exists(bookMarkName))
            {
                object name = bookMarkName;
                object objSel = WdGoToItem.wdGoToBookmark;
                object missot = System.Reflection.Missing.Value;
                document.Application.Selection.GoTo(ref objSel, ref missot, ref missot, ref name);
                message = "";
                return false;
            }

            // Screen updating is turned off for the edit. The finally block turns it back on for
            // every path after this line, including the early return on a conflicting bookmark.
            document.Application.ScreenUpdating = false;
            try
            {
                
                Selection selection = document.Application.Selection;//获取当前选中的Selection对象
                Range r;
                int start = selection.Start;
                int end = selection.End;
                r = selection.Range;

                // In this overload, only an editable price bookmark already inside the selection
                // blocks the new one.
                if (r.Bookmarks.Count > 0)
                {
                    foreach (var item in r.Bookmarks)
                    {
                        Bookmark bookmark = (Bookmark)item;
                        if (bookmark.Name.Contains("gxebdprice_editable_"))
                        {
                            message = "当前位置已有书签:" + bookmark.Name + "，请删除后再操作";
                            return false;
                        }
                    }
                }

                //添加基准书签名称，直接使用新建的前缀和序号就可以了
                string saveName = bookMarkName;

                // With needIncreasing, the numbered name comes from the manager's
                // GetNewPrefixBkNo; otherwise bookMarkName is used as given.
                if (needIncreasing)
                    saveName = GetNewPrefixBkNo(document, bookMarkName);

                // The bookmark covers the current selection unchanged. No text is inserted and the
                // data-item value is not written.
                document.AddBookmark(((Range)selection.Range), saveName);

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

        public int ReplaceAllAndAddBKMark(string sourceSring, DataItem dataItem, Document document, int cursorStart)
        {
            // Each pass finds the next match and bookmarks it as the data item. The match is
            // selected, so AddBookMark covers it and overwrites it with the padded item name, and
            // the next search moves past it. The returned count is the number of bookmarks added.
            int count = 0;
            Bookmark firstBookmark = null;
            while (true)
            {
                bool success = Find(sourceSring, document);
                // The search wraps, so a match inside the first bookmark added here is text this
                // loop wrote (the data item name can hold the search text), and the loop ends.
                if (success && firstBookmark != null)
                {
                    int foundStart = document.Application.Selection.Start;
                    if (foundStart >= firstBookmark.Range.Start && foundStart < firstBookmark.Range.End)
                        success = false;
                }
                if (success == false)
                {
                    //定位到之前光标继续插入
                    document.ActiveWindow.ActivePane.VerticalPercentScrolled = cursorStart;
                    break;
                }

                // The match start is kept so the bookmark just added can be found by position
                // afterwards.
                int matchStart = document.Application.Selection.Start;
                string message = "";
                bool successRes = AddBookMark(document, dataItem.DataItemId, dataItem.DataItemName, true, true, true, out message);
                if (successRes)
                {
                    count++;
                    if (firstBookmark == null)
                    {
                        // Only the first added bookmark is recorded. It is found as the bookmark
                        // that starts at the match and whose name contains the item id, and it
                        // marks where a wrapped search has come back to.
                        foreach (Bookmark bookmark in document.Bookmarks)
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
                    // An empty message means AddBookMark found a bookmark with that id and moved
                    // there, so no box is shown. Other failures show their message, and the loop
                    // stops either way.
                    if (!string.IsNullOrEmpty(message))
                        FrmMessage.Show(message, "提示", FrmMessageType.Ok);
                    break;
                }
            }

            return count;
        }

        public bool Find(string text, Document document)
        {
            Microsoft.Office.Interop.Word.Find find = document.Application.Selection.Find;
            //该判断必要，不判断中文替换之后直接替换数字查找不到
            if (this._dataItemValueText != text)
            {
                find.ClearFormatting();
                this._dataItemValueText = text;
            }

            object findText = _dataItemValueText;
            object missing = System.Type.Missing;
            object @true = true,
            @false = false,
            matchWildcards = false,
            wrap = WdFindWrap.wdFindContinue,
            matchSoundsLike = false,
            matchAllWordForms = false,
            matchByte = false,
            matchCase = false,
            format = "",
            findType = WdReplace.wdReplaceNone;
            // Every match option is false, the search runs forward and wraps at the document end,
            // format is off, and nothing is replaced. A true result leaves the match selected,
            // which ReplaceAllAndAddBKMark relies on.
            bool doFind = find.Execute(ref findText, ref matchCase, ref matchByte, ref matchSoundsLike, ref matchAllWordForms, ref matchWildcards, ref @true,
            ref wrap, ref @false, ref format, ref findType, ref missing, ref missing, ref missing, ref missing);

            return doFind;
        }

        public bool DelBookMark(Document document, string bookMarkFullName, DataItem dataItem)
        {
            // Before the bookmark goes, the item's stored value is written into its text, so the
            // document keeps the real value instead of the placeholder name. A null item or null
            // value skips this step.
            if (dataItem != null && dataItem.DataItemValue != null)
            {
                WordHelper.UpdateDataItemValue(document, bookMarkFullName, dataItem.DataItemValue);
            }
            // Black undoes the blue set by AddBookMark. The method returns true whatever
            // DeleteBookMark returns.
            WordHelper.SetBookMarkFontColorFromName(document, bookMarkFullName, WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);
            return true;
        }

        public bool DelBookMark(Document document, string bookMarkFullName)
        {
            // Same as the other overload, but the bookmark text is left as it is.
            WordHelper.SetBookMarkFontColorFromName(document, bookMarkFullName, WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);
            return true;
        }

        /// <summary>
        /// 检查是否存在该书签
        /// </summary>
        /// <param name="document">文档</param>
        /// <param name="bookmark">书签</param>
        /// <returns>返回是否存在该书签</returns>
        public bool CheckBookMark(Document document, string bookmark)
        {
            if (document.Bookmarks.Exists(bookmark))
                return true;
            return false;
        }

        public bool CheckPriceBookMark(Document document, out string msg)
        {
            // The horizontal set has 4 names and the vertical set has 5. gxebdprice_lowercase,
            // gxebdItem_price and gxebdItem_bidPrice belong to both sets.
            string[] priceItemNames = new string[] { "gxebdItem_price_Horizontal", "gxebdprice_lowercase", "gxebdItem_price", "gxebdItem_bidPrice" };
            string[] priceItemVer = new string[] { "gxebdItem_price_Vertical", "gxebdprice_uppercase", "gxebdprice_lowercase", "gxebdItem_price", "gxebdItem_bidPrice" };
            // When a layout's anchor bookmark exists, every name in that set must exist. The
            // message names the first one missing.
            if (document.Bookmarks.Exists("gxebdItem_price_Horizontal"))
            {
                foreach (string item in priceItemNames)
                {
                    if (!document.Bookmarks.Exists(item))
                    {
                        msg = "横向开标一览表存在，但是缺少" + item + "书签";
                        return false;
                    }
                }
            }
            else if (document.Bookmarks.Exists("gxebdItem_price_Vertical"))
            {
                foreach (string item in priceItemVer)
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
                // With neither anchor present, the horizontal count is at most 3 and the vertical
                // count at most 4, so neither can be complete. The check passes at the all-or-none
                // test only when no name from either set exists.
                int countHExiste = 0;
                int countHNonExiste = 0;
                for (int i = 0; i < priceItemNames.Length; i++)
                {
                    if (document.Bookmarks.Exists(priceItemNames[i]))
                        countHExiste++;
                    else
                        countHNonExiste++;
                }

                int countVExiste = 0;
                int countVNonExiste = 0;
                for (int i = 0; i < priceItemVer.Length; i++)
                {
                    if (document.Bookmarks.Exists(priceItemVer[i]))
                        countVExiste++;
                    else
                        countVNonExiste++;
                }
                if (countHExiste == 0 || countHExiste == priceItemNames.Length)
                {
                    if (countHNonExiste == 0 || countHNonExiste == priceItemNames.Length)
                    {
                        if (countVExiste == 0 || countVExiste == priceItemVer.Length)
                        {
                            if (countVNonExiste == 0 || countVNonExiste == priceItemVer.Length)
                            {
                                msg = "检查通过";
                                return true;
                            }
                        }
                    }
                }
                // Any shared name present makes the horizontal count partial. The first missing
                // horizontal name is then always the absent anchor; for example, only
                // gxebdItem_price present reports gxebdItem_price_Horizontal.
                if ((0 < countHExiste && countHExiste < priceItemNames.Length) || (0 < countHNonExiste && countHNonExiste < priceItemNames.Length))
                {
                    foreach (string item in priceItemNames)
                    {
                        if (!document.Bookmarks.Exists(item))
                        {
                            msg = "横向开标一览表缺少" + item + "书签";
                            return false;
                        }
                    }
                }
                else if ((0 < countVExiste && countVExiste < priceItemVer.Length)
                || (0 < countVNonExiste && countVNonExiste < priceItemVer.Length))
                {
                    foreach (string item in priceItemVer)
                    {
                        if (!document.Bookmarks.Exists(item))
                        {
                            msg = "竖向开标一览表缺少" + item + "书签";
                            return false;
                        }
                    }
                }


            }

            // This line is reached only from the anchor branches, after every name in the set was
            // found.
            msg = "检查通过";
            return true;
        }

        /// <summary>
        /// 检查投标书文档结构书签
        /// </summary>
        public bool CheckBidFileStructBookMark(Document document, out string msg)
        {

            // Both the start-position bookmark and the table bookmark from InsertTenderStruct must
            // exist. When the start bookmark is missing, that is what gets reported, even if the
            // table is missing too.
            if (document.Bookmarks.Exists("gxebdItem_submitDocStruct") && document.Bookmarks.Exists("gxebdItem_tenderStruct"))
            {
                msg = "检查通过";
                return true;
            }
            else
            {
                if (!document.Bookmarks.Exists("gxebdItem_submitDocStruct"))
                    msg = "缺少投标文档格式开始位置书签";
                else msg = "缺少投标文档格式表格";
                return false;
            }
        }



        #endregion



        // 书签编号与删除：与素材库 Word 编辑的相同（FrmForWordMainControl.Bookmarks.cs）
        private string GetNewPrefixBkNo(Document document, string bookMarkName)
        {
            // Supplies the numbered name that AddBookMark's second overload uses when
            // needIncreasing is set.
            return FrmForWordMainControl.FrmMainControlManager().GetNewPrefixBkNo(document, bookMarkName);
        }

        private bool DeleteBookMark(Document document, string bookMarkFullName)
        {
            return FrmForWordMainControl.FrmMainControlManager().DeleteBookMark(document, bookMarkFullName);
        }
    }
}
