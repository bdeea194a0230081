/*
 * Drives a Word document through Office interop to build bidding templates. It loads and saves the
 * project's data item list as XML, groups items by type, inserts files and tables, and marks data
 * item text with named bookmarks. Bookmark names carry the structure: names beginning with
 * "gxebd_" tie text to data items, and fixed names such as gxebdItem_tenderStruct and the price
 * bookmarks mark special regions that the Check methods later verify. Nearly every Word step acts
 * on the application's shared Selection, so methods first move it with GoTo or Find, and the order
 * of calls matters. One instance is shared through FrmMainControlManager, and _dataItemValueText
 * keeps the last search text between Find calls.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using Comm.Library.XML;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManagerForChoice;
using Comm.Controls.Office;

using Comm.Library;
using WELRITEC.BiddingTemplateMakerNew;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmForWordMainControl
    {

        #region 单例模式
        /// <summary>
        /// Created on the first FrmMainControlManager call and returned by every later call.
        /// </summary>
        static FrmForWordMainControl _instance = null;

        /// <summary>
        /// 获取 当前FrmForWordMainControl的实例
        /// </summary>
        /// <returns>FrmForWordMainControl</returns>
        public static FrmForWordMainControl FrmMainControlManager()
        {
            if (_instance == null)
                _instance = new FrmForWordMainControl();

            return _instance;
        }

        #endregion


        #region 读取数据项
        /// <summary>
        /// 读取数据项
        /// </summary>
        /// <returns></returns>

        public WELRITEC.MinTemplateModels.DataItems.DataItemList GetBaseDataItems()
        {
            // A missing file yields an empty list rather than an error. An existing file is
            // deserialized with the root element name "dataItemList".
            string dataItemsFilePath = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            if (!File.Exists(dataItemsFilePath))
                return new DataItemList();

            WELRITEC.MinTemplateModels.DataItems.DataItemList dataItemList =
                XmlSerializerHelper.DeserializerFromFile<DataItemList>(dataItemsFilePath, "dataItemList");

            return dataItemList;
        }
        #endregion

        #region 保存数据项

        public void SetBaseDataItems(WELRITEC.MinTemplateModels.DataItems.DataItemList list)
        {
            string dataItemsFilePath = PlatformFactory.Manager.ProjectBasicInfoInstance.GetBaseDataItemsFilePath();
            // Writes the list to the same path that GetBaseDataItems reads from, replacing the
            // stored list.
            XmlSerializerHelper.SerializerToFile<WELRITEC.MinTemplateModels.DataItems.DataItemList>(list, dataItemsFilePath);
        }

        #endregion

        /// <summary>
        /// 把数据项序列化成字符串
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public string GetDataItemListStr(WELRITEC.MinTemplateModels.DataItems.DataItemList list)
        {
                // Produces the XML as a string, using the same "dataItemList" root name that is
                // used when reading the file.
                return XmlSerializerHelper.Serializer<WELRITEC.MinTemplateModels.DataItems.DataItemList>(list, "dataItemList");
        }

        #region 创建分组数据项信息
        /// <summary>
        /// 根据数据项创建分组数据项信息并返回数据项组合List
        /// </summary>
        /// <param name="dataItemList"></param>
        /// <returns></returns>

        public List<WELRITEC.MinTemplateModels.DataItems.DataItem> CreateGroupDataItemList(WELRITEC.MinTemplateModels.DataItems.DataItemList dataItemList)
        {
            // Builds a two-level tree. Each distinct DataItemType becomes one group node, in order
            // of first appearance, and each item is appended to its group's DataItemList. For
            // items typed A, B, A the result is [A: item1, item3], [B: item2]. Any exception,
            // including a null group from GetGroupDataItem, is logged and makes the whole result
            // null, so callers must handle null as well as an empty list.
            try
            {
                List<DataItem> tempList = new List<DataItem>();

                foreach (DataItem dataItem in dataItemList.ItemList)
                {
                    //取一级节点类型的数据项
                    DataItem motherDataItem = GetGroupDataItem(ref tempList, dataItem);
                    //把数据项增加到节点数据项数据项list中
                    motherDataItem.DataItemList.Add(dataItem);
                }

                return tempList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }


        /// <summary>
        /// 根据数据项取对应一级分组数据项,如果不存在则新增一个组数据项并返回对应组数据项
        /// </summary>
        /// <param name="motherDataItemList">组数据项数据List</param>
        /// <param name="childDataItem">当前数据项</param>
        /// <returns>组数据项</returns>
        private DataItem GetGroupDataItem(ref List<DataItem> motherDataItemList, DataItem childDataItem)
        {
            try
            {
                //匹配是否已经存在该一级节点类型数据项
                foreach (DataItem tempDataItem in motherDataItemList)
                {
                    if (tempDataItem.DataItemType == childDataItem.DataItemType)
                    {
                        return tempDataItem;
                    }
                }
                //不存在则创建一级数据项组node
                DataItem motherDataItem = new DataItem();
                // The new group node uses the type text as its type, name, value and id, so a
                // group's DataItemId equals its type. Adding it to the caller's list lets the next
                // item of the same type find it.
                motherDataItem.DataItemType = childDataItem.DataItemType;
                motherDataItem.DataItemName = childDataItem.DataItemType;
                motherDataItem.DataItemValue = childDataItem.DataItemType;
                motherDataItem.DataItemId = childDataItem.DataItemType;
                motherDataItem.DataType = "string";
                //加入一级组到list
                motherDataItemList.Add(motherDataItem);

                return motherDataItem;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        #endregion

        #region 插入文件到Word中
        /// <summary>
        /// 插入表格到文档
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="doc"></param>
        public void InsertTable(string filePath, string bookMarkName, Word.Document doc)
        {
            try
            {
                // filePath is taken relative to the application's startup folder; Path.Combine
                // leaves an absolute path unchanged.
                filePath = Path.Combine(Application.StartupPath, filePath);

                // When the bookmark exists, the selection only jumps to it and nothing is
                // inserted. When it is absent, the file goes in at the current selection, so the
                // caller must place the selection first.
                if (!doc.Bookmarks.Exists(bookMarkName))
                {
                    object Nothing = Type.Missing;
                    doc.Application.Selection.InsertFile(filePath, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                }
                else
                {
                    object oBookMark = bookMarkName;
                    System.Object start = Word.WdGoToItem.wdGoToBookmark;
                    System.Object missing = System.Reflection.Missing.Value;

                    doc.Application.Selection.GoTo(ref start, ref missing, ref missing, ref oBookMark);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and then thrown on to the caller.
                LogHelper.WriteLog("异常", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 插入表格到文档
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="bookMarkNames"></param>
        /// <param name="doc"></param>
        public void InsertTable(string filePath, string bookMarkName, string[] bookMarkNames, Word.Document doc)
        {
            try
            {
                filePath = Path.Combine(Application.StartupPath, filePath);

                // The first name in bookMarkNames that exists wins: the selection moves there and
                // the method returns without inserting. The file is inserted at the selection only
                // when none of the names exists.
                foreach (string bookMark in bookMarkNames)
                {
                    if (doc.Bookmarks.Exists(bookMark))
                    {
                        object oBookMark = bookMark;
                        System.Object start = Word.WdGoToItem.wdGoToBookmark;
                        System.Object missing = System.Reflection.Missing.Value;

                        doc.Application.Selection.GoTo(ref start, ref missing, ref missing, ref oBookMark);
                        return;
                    }
                }
                object Nothing = Type.Missing;
                doc.Application.Selection.InsertFile(filePath, ref Nothing, ref Nothing, ref Nothing, ref Nothing);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                throw ex;
            }
        }
        #endregion

        #region 插入文档格式
        //插入文档格式表格
        public void InsertTenderStruct(Word.Document document)
        {
            // Builds the submission-format table under the bookmark gxebdItem_tenderStruct,
            // listing the level-2 headings that follow the gxebdItem_submitDocStruct heading.
            // While the table bookmark exists, a call only jumps to it, so the table is not built
            // twice.
            string oType_str = "gxebdItem_tenderStruct";
            object start, missing;
            try
            {
                //取得当前书签
                if (document.Bookmarks.Exists(oType_str))
                {
                    //选定书签
                    object oBookMark = oType_str;
                    start = Word.WdGoToItem.wdGoToBookmark;
                    missing = System.Reflection.Missing.Value;

                    document.Application.Selection.GoTo(ref start, ref missing, ref missing, ref oBookMark);
                    return;
                }
                else
                {
                    // The new bookmark covers the current selection. It is added before the
                    // heading walk below moves the selection away, because the table is later
                    // placed on its range.
                    object s = document.Application.Selection.Start;
                    object e = document.Application.Selection.End;
                    Word.Range range = document.Range(ref s, ref e);
                    object oType = range;
                    document.Bookmarks.Add("gxebdItem_tenderStruct", ref oType);
                }

                start = Word.WdGoToItem.wdGoToBookmark;
                object d = System.Reflection.Missing.Value;
                object oBookMark2 = "gxebdItem_submitDocStruct";
                try
                {
                    // Moves the shared Selection to the submitDocStruct bookmark, which is where
                    // GotoNextHeading starts walking.
                    Word.Range fnd = document.Application.Selection.GoTo(ref start, ref d, ref d, ref oBookMark2);

                    // The walk starts only if the submitDocStruct bookmark sits on a level-1
                    // heading. Otherwise no table is built and the bookmark is removed.
                    if (document.Application.Selection.Paragraphs[1].OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel1)
                    {

                        List<int> positionList = new List<int>();
                        List<string> headingTextList = new List<string>();

                        bool res = true;

                        //查找各章节内容是否有正常值，如没有则不插入这一行信息
                        res = ExOffice.GotoNextHeading(document.Application.Selection);

                        // Collects the text of each non-empty level-2 heading until the next
                        // level-1 heading or the end of the headings; a heading that is only a
                        // paragraph mark is skipped. The text is trimmed of paragraph and cell
                        // marks and filtered, because it is later matched against cross-reference
                        // items.
                        while (res)
                        {
                            Word.Paragraph heading = document.Application.Selection.Paragraphs[1];

                            if (heading.OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel2)
                            {
                                if (heading.Range.Text != "\r" && heading.Range.Text != "\n")
                                {
                                    //过滤特殊字符
                                    string tempStr = ExOffice.FilterSpecialCharacters(heading.Range.Text.Trim('\r', '\a'));
                                    positionList.Add(heading.Range.Start);
                                    headingTextList.Add(tempStr);
                                }
                            }
                            else if (heading.OutlineLevel == Word.WdOutlineLevel.wdOutlineLevel1)
                            {
                                positionList.Add(heading.Range.Start);
                                break;
                            }
                            res = ExOffice.GotoNextHeading(document.Application.Selection);

                            if (!res)
                                positionList.Add(heading.Range.End);


                        }

                        Word.Bookmark bookmark = WordHelper.GetBookMarkByID(document, "gxebdItem_tenderStruct");

                        // The selection goes back to the tenderStruct bookmark so the table is
                        // added at its range.
                        document.Application.Selection.Start = bookmark.Range.Start;
                        document.Application.Selection.End = bookmark.Range.End;

                        Word.Selection wordSelection = document.Application.Selection;

                        object defTableBehaviour = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
                        object autoFitBehaviour = Word.WdAutoFitBehavior.wdAutoFitFixed;

                        // One header row plus one row per collected heading, in three columns. For
                        // 3 headings the table has 4 rows, with the headings in rows 2 to 4.
                        Word.Table newTable = document.Tables.Add(wordSelection.Range, headingTextList.Count + 1, 3, ref defTableBehaviour, ref autoFitBehaviour);

                        newTable.Cell(1, 1).Range.Text = "名称";
                        newTable.Cell(1, 2).Range.Text = "文档";
                        newTable.Cell(1, 3).Range.Text = "章节";
                        newTable.Rows[1].Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        newTable.Rows[1].Range.Font.Bold = 9999998;

                        // Heading countTemp goes to row countTemp + 2, so heading 0 lands in row
                        // 2. Column 2 gets the heading text and column 3 a hyperlinked
                        // cross-reference to the matching heading.
                        for (int countTemp = 0; countTemp < headingTextList.Count; countTemp++)
                        {
                            string cellText = headingTextList[countTemp];

                            int nextCountRow = (countTemp + 2);
                            int nextCountCell = 2;
                            int nextCountCell3 = 3;

                            newTable.Cell(nextCountRow, nextCountCell).Range.Text = cellText;

                            object wdFieldType = Word.WdReferenceType.wdRefTypeHeading;
                            object oReferenceKind = "1";
                            object oInserAsHyperlink = true;
                            object oPreserveFormatting = false;
                            object oSeparator = false;
                            object oInsertReference = " ";

                            object refs = null;
                            // Word's list of heading cross-reference targets is fetched again for
                            // every row. The loop reads indices 1 through Length and takes the
                            // first entry whose text contains the heading text, storing that index
                            // as the reference item.
                            refs = document.GetCrossReferenceItems(ref wdFieldType);

                            bool isFind = false;
                            if (refs != null)
                            {
                                Array names = (Array)refs;

                                int nextCount = 1;
                                while (nextCount <= names.Length)
                                {
                                    string fileText = names.GetValue(nextCount).ToString();

                                    if (fileText.Contains(cellText))
                                    {
                                        oReferenceKind = nextCount;
                                        isFind = true;
                                        break;
                                    }

                                    nextCount++;
                                }
                            }
                            else {
                                // When Word returns no heading items, the method stops here. The
                                // rows filled so far have no references, and column 1 is not
                                // merged.
                                return;
                            }

                            // Column 3 is emptied and selected, and the selection is shifted one
                            // position left before the cross-reference is inserted there. Without
                            // a match the cell stays empty.
                            newTable.Cell(nextCountRow, nextCountCell3).Range.Text = "";
                            newTable.Cell(nextCountRow, nextCountCell3).Select();
                            ExOffice.MoveLeftDocPos(document, 1);

                            if (isFind)
                            {
                                document.Application.Selection.InsertCrossReference(ref wdFieldType, Word.WdReferenceKind.wdContentText, ref oReferenceKind, ref oInserAsHyperlink, ref oPreserveFormatting, ref oSeparator, ref oInsertReference);

                                newTable.Cell(nextCountRow, nextCountCell3).Range.Font.Name = "仿宋_GB2312";
                                newTable.Cell(nextCountRow, nextCountCell3).Range.Font.Size = 12;
                            }
                        }


                        // With more than one heading row, column 1 from row 2 to the last row is
                        // merged into one cell; for 4 rows, cells (2,1) to (4,1) merge. With
                        // exactly one heading row there is nothing to merge, and with none the
                        // label below is skipped too.
                        if (newTable.Rows.Count > 2)
                        {
                            Word.Cell lastC = newTable.Columns[1].Cells[newTable.Rows.Count];

                            newTable.Cell(2, 1).Merge(lastC);

                        }

                        if (newTable.Rows.Count > 1)
                        {
                            newTable.Cell(2, 1).Range.Text = "投标文件";
                            newTable.Cell(2, 1).VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        }
                    }
                    else
                        WordHelper.GetBookMarkByID(document, "gxebdItem_tenderStruct")?.Delete();
                }
                catch (Exception ex)
                {
                    // Errors after the bookmark was added are logged and the bookmark is removed,
                    // so a later call can build the table again.
                    LogHelper.WriteLog("异常", ex);
                    WordHelper.GetBookMarkByID(document, "gxebdItem_tenderStruct")?.Delete();
                }
            }
            catch (Exception ex)
            {
                // Errors raised by the bookmark check, the jump or the bookmark add are only
                // logged here.
                LogHelper.WriteLog("异常", ex);
            }
        }
        #endregion

        #region 清理空白的标题节

        /// <summary>
        /// 跳转到下一个标题
        /// </summary>
        /// <param name="document"></param>
        public void GotoNextHeading(Word.Document document)
        {
            // Moves the selection to the next heading. The result of ExOffice.GotoNextHeading is
            // discarded, so callers cannot tell whether a heading was found.
            ExOffice.GotoNextHeading(document);
        }

        /// <summary>
        /// 清理空白的标题节
        /// </summary>
        /// <param name="document"></param>
        public void ClearNullHeading(Word.Document document)
        {
            // Starts at the first heading and, only if the selection there has a heading style,
            // visits every later heading until GotoNextHeading reports none left.
            ExOffice.GotoFirstHeading(document);

            //从第1个标题开始清理空白的章节内容
            if (ExOffice.IsHeadingStyle(document))
            {
                bool res = true;

                int count = 0;
                // A heading counts as blank when its first paragraph holds nothing but form-feed
                // and paragraph-mark characters. Only its formatting is cleared; the paragraph
                // itself stays in the document.
                while (res)
                {
                    count++;
                    //检测是否为空白章节
                    string tempText = ExOffice.GetSelectionFirstParagraph(document).Range.Text.Replace("\u000C", "").Replace("\r", "");
                    //清除空白章节的格式
                    if (tempText == "")
                        document.Application.Selection.ClearFormatting();
                    //下一个章节
                    res = ExOffice.GotoNextHeading(document);
                }



            }
        }



        #endregion

        #region 书签信息操作


        /// <summary>
        /// Returns the first item, in list order, whose id the bookmark name encodes, or null if
        /// there is none. With id "name", "gxebd_name" and "gxebd_name_3" match, but "gxebd_name_x"
        /// does not, because the suffix must parse as an integer.
        /// </summary>
        public DataItem BookMarkToDataItem(string bookMarkFullName, WELRITEC.MinTemplateModels.DataItems.DataItemList dataItemList)
        {
            // Matches "gxebd_" + id, optionally with a numeric "_n" suffix, so an id "name" does
            // not match a bookmark made for "name2".
            foreach (DataItem item in dataItemList.ItemList)
            {
                string prefix = "gxebd_" + item.DataItemId + "_";
                if (bookMarkFullName == "gxebd_" + item.DataItemId || bookMarkFullName.StartsWith(prefix) && int.TryParse(bookMarkFullName.Substring(prefix.Length), out _))
                    return item;
            }

            return null;
        }

        //添加书签信息
        /// <summary>
        /// 在当前位置添加书签
        /// </summary>
        /// <param name="document"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="bookMarkValue"></param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            // Bookmarks the selection, or newly inserted text when the selection is empty, and
            // reports the outcome in message. A false result with an empty message means the exact
            // name already existed and the selection was moved to it; ReplaceAllAndAddBKMark uses
            // this to stop without showing a warning.
            try
            {
                //防止  在本位置新增两个书签
                if (document.Bookmarks.Exists(bookMarkName))
                {
                    object oBookMark = bookMarkName;
                    System.Object what = Word.WdGoToItem.wdGoToBookmark;
                    System.Object missing = System.Reflection.Missing.Value;

                    document.Application.Selection.GoTo(ref what, ref missing, ref missing, ref oBookMark);
                    message = "";
                    return false;
                }

                // Pads the value with one space on each side, so "Price" becomes " Price " (7
                // characters). That padded text is what gets inserted and written into the
                // bookmark.
                bookMarkValue = " " + bookMarkValue + " ";
                //当前blocBookMarkName
                if (withPrefix)
                    bookMarkName = "gxebd_" + bookMarkName;

                // Appends the first free number from 1 to 999. If gxebd_name_1 and gxebd_name_2
                // exist, the new name is gxebd_name_3.
                if (needIncreasing)
                {
                    bookMarkName = bookMarkName + "_";
                    for (int tempA = 1; tempA < 1000; tempA++)
                    {
                        if (WordHelper.GetBookMarkByID(document, bookMarkName + tempA) == null)
                        {
                            bookMarkName = bookMarkName + tempA;
                            break;
                        }
                    }
                }

                Word.Selection selection = document.Application.Selection;

                Word.Range dRange;//dRange为获取的当前Range

                int start = selection.Start;
                int end = selection.End;
                // 插入当前Range的ID      
                dRange = selection.Range;

                // Refuses to add a bookmark where protected or price bookmarks already sit. Names
                // are matched by substring, so any name containing one of these parts blocks the
                // insert.
                if (dRange.Bookmarks.Count > 0)//这里是用来判断当前Range位置有没有书签，若无，返回0
                {
                    foreach (Word.Bookmark bookmark in dRange.Bookmarks)
                    {
                        if (bookmark.Name.Contains("gxebdItem_unprotect")//不可编辑
                            || bookmark.Name.Contains("gxebdprice_editable_")//可编辑
                            || bookmark.Name.Contains("gxebdprice_lowercase")//小写
                            || bookmark.Name.Contains("gxebdprice_uppercase")//大写
                            )
                        {
                            message = "当前位置已有书签:" + bookmark.Name + "，请删除后再操作";
                            return false;
                        }
                    }
                }
                // With an empty selection, the padded value is inserted and the selection is
                // widened to exactly its length, so the bookmark spans the new text. A non-empty
                // selection is bookmarked as it stands.
                if (start == end)
                {
                    int length = bookMarkValue.Length;
                    selection.InsertAfter(bookMarkValue);
                    selection.End = selection.Start + length;
                    //获取书签范围
                    dRange = selection.Range;
                }
                else dRange = selection.Range;// dRange为获取的当前Range

                ExOffice.AddBookmark(document, dRange, bookMarkName);
                // With needChangeValue set, the bookmarked text is set to the padded value and
                // coloured blue.
                if (needChangeValue)
                {
                    WordHelper.UpdateDataItemValue(document, bookMarkName, bookMarkValue);
                    //当为范本插入自定义数据项时，需要设置书签char为蓝色,
                    WordHelper.SetBookMarkFontColorFromName(document, bookMarkName, Word.WdColor.wdColorBlue);
                }
                message = "插入书签成功";
                return true;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                message = "插入书签失败" + ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Bookmarks the current selection as it is: no text is inserted and no value or colour
        /// changes. The name comes from GetNewPrefixBkNo when needIncreasing is set, and only
        /// gxebdprice_editable_ bookmarks in the range block the insert.
        /// </summary>
        public bool AddBookMark(Word.Document document, string bookMarkName, string[] bookMarkNames, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {

            //防止  在本位置新增两个书签
            if (document.Bookmarks.Exists(bookMarkName))
            {
                object oBookMark = bookMarkName;
                System.Object start = Word.WdGoToItem.wdGoToBookmark;
                System.Object missing = System.Reflection.Missing.Value;

                document.Application.Selection.GoTo(ref start, ref missing, ref missing, ref oBookMark);
                message = "";
                return false;
            }
            // Screen updating is switched off only after the existence check. The finally block
            // turns it back on whether the insert succeeds, fails or returns early.
            document.Application.ScreenUpdating = false;
            try
            {
                //当前blocBookMarkName

                Word.Selection selection = document.Application.Selection;

                Word.Range dRange;//dRange为获取的当前Range

                int start = selection.Start;
                int end = selection.End;
                // 插入当前Range的ID      
                dRange = selection.Range;

                if (dRange.Bookmarks.Count > 0)//这里是用来判断当前Range位置有没有书签，若无，返回0
                {
                    foreach (Word.Bookmark bookmark in dRange.Bookmarks)
                    {
                        if (bookmark.Name.Contains("gxebdprice_editable_"))//可编辑
                        {
                            message = "当前位置已有书签:" + bookmark.Name + "，请删除后再操作";
                            return false;
                        }
                    }
                }


                string tempBookMarkStr = bookMarkName;
                if (needIncreasing)
                    tempBookMarkStr = GetNewPrefixBkNo(document, bookMarkName);

                ExOffice.AddBookmark(document, document.Application.Selection.Range, tempBookMarkStr);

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
        #endregion

        /// <summary>
        /// 文本替换并添加书签
        /// </summary>
        /// <param name="sourceSring">需查找及替换的文本</param>
        /// <param name="dataItem">数据项</param>
        /// <param name="document">文件</param>
        /// <returns></returns>
        public int ReplaceAllAndAddBKMark(string sourceSring, DataItem dataItem, Word.Document document, int cursorStart)
        {
            // Repeatedly finds sourceSring and bookmarks each match for dataItem, returning how
            // many bookmarks were added. Each AddBookMark call uses the item's id and its name as
            // value, with the gxebd_ prefix, numbering and value change all turned on.
            int replaceCount = 0;
            Word.Bookmark firstBookmark = null;
            while (true)
            {
                bool m1 = Find(sourceSring, document);
                // The search wraps, so a match inside the first bookmark added here is text this
                // loop wrote (the data item name can hold the search text), and the loop ends.
                if (m1 && firstBookmark != null)
                {
                    int foundStart = document.Application.Selection.Start;
                    if (foundStart >= firstBookmark.Range.Start && foundStart < firstBookmark.Range.End)
                        m1 = false;
                }
                if (!m1)
                {
                    // The loop ends by restoring the pane's vertical scroll position, with
                    // cursorStart applied as the percentage scrolled.
                    document.ActiveWindow.ActivePane.VerticalPercentScrolled = cursorStart;
                    break;
                }

                //如果找到就在文中添加书签
                int matchStart = document.Application.Selection.Start;
                string message = "";
                bool r = AddBookMark(document, dataItem.DataItemId, dataItem.DataItemName, true, true, true, out message);

                if (r)
                {
                    replaceCount++;
                    if (firstBookmark == null)
                    {
                        // The first successful bookmark is found again by its start position and
                        // id, so later rounds can test whether a wrapped search has landed inside
                        // it.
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
                    // A failure with an empty message means the bookmark name already existed, and
                    // only other failures show a warning. Either way the loop stops.
                    if (!string.IsNullOrEmpty(message))
                        FrmMessage.Show(message, "提示", FrmMessageType.Warning);
                    break;
                }

            }
            return replaceCount;
        }


        /// <summary>        
        /// 在word中查找指定的文本        
        /// </summary>        
        /// <param name="text">要查找的文本</param>        
        /// <returns>找到返回true,反之false</returns>       
        public bool Find(string text, Word.Document document)
        {
            // Searches from the current selection with Word's shared Find object and selects the
            // match on success. Find formatting is cleared only when the text differs from the
            // previous search.
            Word.Find f = document.Application.Selection.Find;
            if (this._dataItemValueText != text)
            {
                f.ClearFormatting();
                this._dataItemValueText = text;
            }

            object oFindText = this._dataItemValueText;
            object oFalse = System.Type.Missing;
            object oTrue = true;
            object oFalse2 = false;
            object oMatchWholeWord = false;
            object oWrap = Word.WdFindWrap.wdFindContinue;
            object oFormatting = false;
            object oMatchSoundsLike = false, oMatchAllWordForms = false, oMatchWildcards = false;
            object oReplaceWith = "";
            object oReplace = Word.WdReplace.wdReplaceNone;

            // Not case-sensitive, not whole-word, no wildcards, searching forward and wrapping
            // with wdFindContinue, so it keeps returning true while any occurrence remains. No
            // replacement is made.
            return f.Execute(ref oFindText, ref oFalse2, ref oMatchWildcards, ref oMatchWholeWord, ref oMatchSoundsLike, ref oMatchAllWordForms, ref oTrue, ref oWrap, ref oFormatting, ref oReplaceWith, ref oReplace, ref oFalse, ref oFalse, ref oFalse, ref oFalse);
        }

        #region 书签操作


        /// <summary>
        /// 解除书签
        /// </summary>
        /// <param name="bookMarkFullName"></param>
        /// <returns></returns>
        public bool DelBookMark(Word.Document document, string bookMarkFullName, DataItem dataItem)
        {
            // With a data item, the bookmarked text is first reset to the item's stored value. The
            // text is then recoloured black while the bookmark still exists, and only after that
            // is the bookmark removed.
            if (dataItem != null && dataItem.DataItemValue != null)
            {
                //清除书签时，除数据项目录外
                WordHelper.UpdateDataItemValue(document, bookMarkFullName, dataItem.DataItemValue);
            }

            WordHelper.SetBookMarkFontColorFromName(document, bookMarkFullName, Word.WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);

            return true;

        }
        /// <summary>
        /// 解除书签
        /// </summary>
        /// <param name="bookMarkFullName"></param>
        /// <returns></returns>
        public bool DelBookMark(Word.Document document, string bookMarkFullName)
        {
            // Like the overload above but without restoring a value: the current text stays, and
            // only its colour goes back to black before the bookmark is removed.
            WordHelper.SetBookMarkFontColorFromName(document, bookMarkFullName, Word.WdColor.wdColorBlack);
            DeleteBookMark(document, bookMarkFullName);

            return true;

        }



        /// <summary>
        /// 检查是否存在已有的书签
        /// </summary>
        /// <param name="bookmark"></param>
        /// <returns></returns>
        public bool CheckBookMark(Word.Document document, string bookmark)
        {

            // Checks the exact name only; unlike BookMarkToDataItem, it does not accept numbered
            // variants.
            if (document.Bookmarks.Exists(bookmark))
                return true;
            return false;
        }
        #endregion

        #region 检查开标一览表书签
        /// <summary>
        /// 检查开标一览表书签
        /// </summary>
        public bool CheckPriceBookMark(Word.Document document, out string msg)
        {
            // Two bookmark sets describe the opening price table: the horizontal layout needs 4
            // names and the vertical 5, with three names shared by both sets.
            string[] horBMs = { "gxebdItem_price_Horizontal", "gxebdprice_lowercase", "gxebdItem_price", "gxebdItem_bidPrice" };

            string[] verBMs = { "gxebdItem_price_Vertical", "gxebdprice_uppercase", "gxebdprice_lowercase", "gxebdItem_price", "gxebdItem_bidPrice" };

            // If a layout marker bookmark exists, every name in that layout's set must exist, and
            // the first missing one is reported. The horizontal marker is checked first.
            if (document.Bookmarks.Exists("gxebdItem_price_Horizontal"))
            {
                foreach (string s in horBMs)
                {
                    if (!document.Bookmarks.Exists(s))
                    {
                        msg = "横向开标一览表存在，但是缺少" + s + "书签";
                        return false;
                    }
                }
            }
            else if (document.Bookmarks.Exists("gxebdItem_price_Vertical"))
            {
                foreach (string s in verBMs)
                {
                    if (!document.Bookmarks.Exists(s))
                    {
                        msg = "竖向开标一览表存在，但是缺少" + s + "书签";
                        return false;
                    }
                }
            }
            else//横向、竖向都不存在时
            {
                // With neither marker present, the document passes only when no name from either
                // set exists, because the marker is always among the missing names. For example, a
                // lone gxebdItem_price gives countH = 1, and the horizontal branch reports
                // gxebdItem_price_Horizontal as missing. A lone gxebdprice_uppercase gives countH
                // = 0 and countV = 1, and the vertical branch reports gxebdItem_price_Vertical.
                int countH = 0;
                int countHFail = 0;
                for (int i = 0; i < horBMs.Length; i++)
                {
                    if (document.Bookmarks.Exists(horBMs[i]))
                        countH = countH + 1;
                    else countHFail++;
                }

                int countV = 0;
                int countVFail = 0;
                for (int i = 0; i < verBMs.Length; i++)
                {
                    if (document.Bookmarks.Exists(verBMs[i]))
                        countV = countV + 1;
                    else countVFail++;
                }

                if ((countH == 0 || countH == horBMs.Length) && (countHFail == 0 || countHFail == horBMs.Length)
                    && (countV == 0 || countV == verBMs.Length) && (countVFail == 0 || countVFail == verBMs.Length))
                {
                    msg = "检查通过";
                    return true;
                }
                else if (0 < countH && countH < horBMs.Length || 0 < countHFail && countHFail < horBMs.Length)
                {
                    foreach (string s in horBMs)
                    {
                        if (!document.Bookmarks.Exists(s))
                        {
                            msg = "横向开标一览表缺少" + s + "书签";
                            return false;
                        }
                    }
                }
                else if (0 < countV && countV < verBMs.Length || 0 < countVFail && countVFail < verBMs.Length)
                {
                    foreach (string s in verBMs)
                    {
                        if (!document.Bookmarks.Exists(s))
                        {
                            msg = "竖向开标一览表缺少" + s + "书签";
                            return false;
                        }
                    }
                }
            }

            // Reached when a marker's full set is present; the branches for the no-marker case
            // always return before this point.
            msg = "检查通过";
            return true;
        }
        #endregion

        #region 检查投标文档格式标签
        /// <summary>
        /// 检查投标文档格式标签
        /// </summary>
        public bool CheckBidFileStructBookMark(Word.Document document, out string msg)
        {

            //文档格式起始位置
            if (document.Bookmarks.Exists("gxebdItem_submitDocStruct")
                && document.Bookmarks.Exists("gxebdItem_tenderStruct"))//文档格式起始位置  添加书签后，需自动添加表格(数据项组成)
            {
                // Both bookmarks must exist: gxebdItem_submitDocStruct marks the format heading,
                // and gxebdItem_tenderStruct marks the table that InsertTenderStruct adds.
                msg = "检查通过";
                return true;
            }

            // When a bookmark is missing, the start bookmark is reported first. A missing table
            // bookmark is reported only when the start bookmark exists.
            if (!document.Bookmarks.Exists("gxebdItem_submitDocStruct"))
            {
                msg = "缺少投标文档格式开始位置书签";
                return false;
            }

            //文档格式位置
            else //文档格式表格
            {
                msg = "缺少投标文档格式表格";
                return false;
            }
        }
        #endregion
       
        /// <summary>
        /// Holds the last text passed to Find; Find clears its formatting only when a new text
        /// differs from this one.
        /// </summary>
        string _dataItemValueText = "";
    }
}
