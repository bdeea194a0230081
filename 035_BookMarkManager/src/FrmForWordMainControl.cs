/*
 * Inserts and removes bookmarks in a Word document for a task-pane add-in, and keeps three lists
 * held in TaskPaneShared in step with those bookmarks: data items, blank (fill-in) items and table
 * entries. Each list is stored as XML in a document variable. InitVariableByName loads a variable
 * into its shared list, the Check/Remove/Add methods reconcile the list against the bookmarks now
 * in the document, and the Save/Add...ToVariable methods serialize the list back. Base and tender
 * data-item catalogs are read lazily from XML files under the user's documents folder and cached
 * in fields. One instance is shared through FrmMainControlManager, and a nested class reads
 * Unicode text straight from the Win32 clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using Word = Microsoft.Office.Interop.Word;
using BookMarkManager.Control;
using System.Diagnostics;
using BookMarkManager.View;
using Comm.Library.XML;
using BookMarkManager.Model;


namespace BookMarkManager
{
    public partial class FrmForWordMainControl
    {
        /// <summary>
        /// Prepended to the bookmark name when withPrefix is true. The overlap check in the first
        /// AddBookMark overload matches any name starting with "gxebd" without the underscore, so
        /// names such as "gxebdItem_unprotect..." are caught as well.
        /// </summary>
        public const string PrefixBookmark = "gxebd_";
        /// <summary>
        /// Boxed Missing.Value, passed by ref for the optional COM parameters of Selection.GoTo
        /// that this class leaves unset.
        /// </summary>
        object missing = System.Reflection.Missing.Value;

        /// <summary>
        /// Cache for the base catalog. GetBaseDataItems returns it as is only while it holds at
        /// least one item, so an empty list here makes the next call read the file again.
        /// </summary>
        private DataItemList _baseDataItemList=new DataItemList();

        public DataItemList BaseDataItemList
        {
            get { return _baseDataItemList; }
            set { _baseDataItemList = value; }
        }
        /// <summary>
        /// Cache for the tender catalog, filled and checked by GetTenderDataItems by the same rule
        /// as the base catalog.
        /// </summary>
        private DataItemList _tenderDataItemList=new DataItemList();

        public DataItemList TenderDataItemList
        {
            get { return _tenderDataItemList; }
            set { _tenderDataItemList = value; }
        }

        #region 单例控体模式
        /// <summary>
        /// Set on the first call to FrmMainControlManager and reused afterwards. Several methods
        /// below reach the shared state through that accessor rather than through this.
        /// </summary>
        private static FrmForWordMainControl _instance;

        /// <summary>
        /// Wraps the first table inside the named bookmark of the active document in a rich-text
        /// content control, then locks it. A lookup that returns null ends the call silently. Any
        /// COM exception, such as one raised when the range holds no table, is caught and written
        /// to the trace output.
        /// </summary>
        internal void AddContentControl(string bookMarkName)
        {
            try
            {
                Word.Bookmark bk = GetBookMarkByID(Globals.ThisAddIn.Application.ActiveDocument, bookMarkName);
                if (bk == null)
                {
                    return;
                }
                if (bk.Range.Tables.Count < 0)
                {
                    return;
                }
                // Word collections are 1-based, so Tables[1] is the first table that the bookmark
                // range touches.
                Word.Range range = bk.Range.Tables[1].Range;

                Word.ContentControls rngContentControls = Globals.ThisAddIn.Application.ActiveDocument.ContentControls;
                object objRange = (object)range;
                // ContentControls.Add takes the range as a by-ref object, which is why the range
                // was boxed first.
                Word.ContentControl rngContentControl= rngContentControls.Add(Word.WdContentControlType.wdContentControlRichText, ref objRange);

                // LockContents blocks editing of the text inside the control, and
                // LockContentControl blocks deleting the control itself. Together they leave the
                // table fixed in place.
                rngContentControl.LockContents = true;
                rngContentControl.LockContentControl = true;



            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Lazy creation: the first call builds the instance and every later call returns that same
        /// object.
        /// </summary>
        public static FrmForWordMainControl FrmMainControlManager()
        {
            if (_instance == null)
                _instance = new FrmForWordMainControl();
            return _instance;
        }

        /// <summary>
        /// 获取数据项列表
        /// </summary>
        /// <param name="list">数据项数组列表</param>
        /// <returns>数据项数组XML</returns>
        public string GetDataItemListStr(DataItemList list)
        {
            // Uses "dataItemList" as the XML root. GetBaseDataItems and GetTenderDataItems read
            // their files with the same root, and the document variables written by the Save
            // methods hold this exact text.
            return XmlSerializerHelper.Serializer<DataItemList>(list, "dataItemList");
        }
        #endregion

        #region 书签管理

        /// <summary>
        ///  添加书签
        /// </summary>
        ///<param name="document">书签添加到document</param>
        ///<param name="bookMarkName">书签名称，不带gxebd_前缀</param>
        ///<param name="bookMarkValue">书签值</param>
        ///<param name="withPrefix">是否带gxebd_前缀</param>
        ///<param name="needIncreasing">书签是否自动无序号顺延</param>
        ///<param name="needChangeValue">是否添加完成则改变值</param>
        ///<param name="finalBookmarkName">最终书签名称</param>
        ///<param name="message">添加消息</param>
        public bool AddBookMark(Word.Document document, string bookMarkName, string bookMarkValue,bool withPrefix, bool needIncreasing, bool needChangeValue,out string finalBookmarkName, out string message)
        {
            // Starts as the unchanged input name, so the existing-bookmark path and the failure
            // path both report the name the caller passed in. Only the success path at the end
            // replaces it with the prefixed and numbered name.
            finalBookmarkName = bookMarkName;
            try
            {
                #region 检查书签是否已经存在
                //获取文档的书签列表
                if (document.Bookmarks.Exists(bookMarkName))
                {   //存在则提示该书签已经存在，不再添加
                    // Exists is checked against the raw name, before any prefix or number is
                    // added. When the name already exists, the selection jumps to that bookmark
                    // and the method reports success with an empty message; nothing is inserted.
                    object withBkTxt = bookMarkName;
                    object goToWhat = Word.WdGoToItem.wdGoToBookmark;
                    //跳转到列表选中列对应的书签
                    document.Application.Selection.GoTo(
                        ref goToWhat,
                        ref missing,
                        ref missing,
                        ref withBkTxt);
                    message = "";
                    return true;//"该书签已经存在，无需插入书签";
                }
                #endregion

                string finalBKName = bookMarkName;
                // A blank value becomes three spaces, then one space is added on each side so the
                // bookmark always spans visible width. For example, "" becomes "     " (five
                // characters) and "abc" becomes " abc ". A null value makes Trim throw, and the
                // catch then returns false.
                if (string.IsNullOrEmpty(bookMarkValue.Trim()))
                {
                    bookMarkValue = "   ";
                }
                bookMarkValue = " " + bookMarkValue + " ";

                //前缀
                if (withPrefix) finalBKName = PrefixBookmark + finalBKName;

                //有序号顺延的情况下
                if (needIncreasing)
                {
                    // Appends "_" and tries suffixes 1 to 999, taking the first one for which the
                    // lookup returns null. Example: if "gxebd_price_1" exists and "gxebd_price_2"
                    // does not, the result is "gxebd_price_2". If all 999 are taken, the loop ends
                    // without adding a number and the name keeps its trailing underscore.
                    finalBKName = finalBKName + "_";
                    for (int i = 1; i < 1000; i++)
                    {
                        Word.Bookmark bookMark = GetBookMarkByID(document, finalBKName + i);
                        if (bookMark == null)
                        {
                            finalBKName = finalBKName + i;
                            break;
                        }
                    }
                }


                #region 光标为插入点书签时添加书签内容
                // Start and End are captured before anything is inserted, because InsertAfter
                // below moves the selection. The overlap test compares against the positions the
                // user actually selected.
                Word.Selection selection = document.Application.Selection;
                int selectionStart = selection.Start;
                int selectionEnd = selection.End;
                Word.Range bookmarkRange = selection.Range;
                //如果开始和结束没有同一位置,检查是否重叠存在书签
                if (bookmarkRange.Bookmarks.Count > 0)
                {
                    // Only bookmarks whose names begin with "gxebd" count. One is treated as clear
                    // only if it ends before the selection starts or begins after it ends, so
                    // touching boundaries count as overlap. A bookmark ending exactly at the
                    // selection start therefore blocks the insert with a message naming it.
                    foreach (Word.Bookmark bk in bookmarkRange.Bookmarks)
                    {
                        if (bk.Name.StartsWith("gxebd"))
                        {
                            if (bk.Range.End < selectionStart || bk.Range.Start > selectionEnd)
                            {
                                // This message does not stop the loop; it is overwritten on the
                                // success path.
                                message = "当前位置没有书签，可以插入";
                            }
                            else
                            {
                                message = "当前位置已有书签:" + bk.Name + "，请删除后再操作";
                                return false;
                            }
                            
                        }
                    }
                }
                // At a bare insertion point, the padded value is inserted after the cursor and End
                // is reset to Start plus its length, so the bookmark covers exactly the new text.
                // Example: cursor at 100 with " abc " gives 100..105. With a real selection, the
                // selected text is bookmarked as it stands and the value is not inserted.
                if (selectionStart == selectionEnd)
                {
                    int prvBkMkLen=bookMarkValue.Length;
                    selection.InsertAfter(bookMarkValue);
                    selection.End = selection.Start + prvBkMkLen;
                    bookmarkRange = selection.Range;
                }
                else
                    bookmarkRange = selection.Range;
                #endregion

                #region 第一步添加
                // Adds the bookmark under its final name over the range chosen above.
                AddBookmark(document, bookmarkRange, finalBKName);
                #endregion
                // Bookmarks whose names start with "gxebdItem_unprotect" give the Everyone editor
                // permission on their range. That range then stays editable while the document is
                // under read-only protection, such as the mode set by Protection_Set.
                if (finalBKName.StartsWith("gxebdItem_unprotect"))
                {
                    object mIndividual = Word.WdEditorType.wdEditorEveryone;
                    bookmarkRange.Editors.Add(ref mIndividual);
                }

                //第三步：添加完成后改变值+获取正确的书签名字

                if (needChangeValue)
                {
                    // Runs only when needChangeValue is set: the padded value is written under the
                    // final name, then the bookmark's text turns blue. The color is applied after
                    // the update, so it covers whatever range the bookmark has at that point.
                    WordHelper.UpdateDataItemValue(document, finalBKName, bookMarkValue);
                    SetBookMarkFontColorFromName(document, finalBKName, Word.WdColor.wdColorBlue);
                }

                finalBookmarkName = finalBKName;
                message = "";
                return true;
            }
            catch (Exception ex)
            {
                // Any COM exception ends here. The caller gets false and the exception text after
                // a fixed prefix.
                message = "插入书签失败" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks that the selection touches exactly one table, that every cell can be addressed by
        /// row and column (no horizontally merged cells), and that every header-row cell has text.
        /// It returns false with a reason at the first problem found, or true with a message saying
        /// the table has no merged cells.
        /// </summary>
        public bool CheckTableData(Word.Document document, out string message)
        {
            try
            {
                Word.Selection selection = document.Application.Selection;
                Word.Range bookmarkRange = selection.Range;
                // Zero tables and more than one table are both rejected.
                if (bookmarkRange.Tables.Count > 1 || bookmarkRange.Tables.Count <= 0)
                {
                    message = "选择内容没有表格";
                    return false;
                }
                else if (bookmarkRange.Tables.Count == 1)
                {
                    Word.Table table = bookmarkRange.Tables[1];
                    if (table != null)
                    {
                        try
                        {
                            // Reading a single column raises a COM error when rows have mixed cell
                            // widths from horizontal merges. That makes this a quick probe before
                            // the cell-by-cell walk.
                            Word.Column col = table.Columns[1];
                        }
                        catch (Exception ex)
                        {
                            message = "表格中有横合并项，无法读取数据。原因：" + ex.Message;
                            return false;
                        }
                        for (int row = 1; row <= table.Rows.Count; row++)
                        {
                            for (int col = 1; col <= table.Columns.Count; col++)
                            {
                                try
                                {
                                    // A cell's text ends with the end-of-cell marker "\r\a". Trim
                                    // does not remove '\a' because it is not whitespace, so the
                                    // marker characters are removed by Replace instead. For
                                    // example, "x \r\a" becomes "x ".
                                    string cellText = table.Cell(row, col).Range.Text.Trim();
                                    cellText=cellText.Replace("\a","").Replace("\r","").Replace("\n","");
                                    // Only the first row must be non-empty. Later rows just need
                                    // to be addressable, which the surrounding try enforces.
                                    if (row == 1)
                                    {
                                        if (string.IsNullOrEmpty(cellText))
                                        {
                                            message = string.Format("第{0}列表头没有内容，请检查", col);
                                            return false;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    message = "表格中有横合并项，无法读取数据。原因：" + ex.Message;
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                message = "表格中有横合并项，无法读取数据。原因：" + ex.Message;
                return false;
            }
            // Reached only after every cell was read without an exception.
            message = "表格无合并单元格情况";
            return true;
        }

        /// <summary>
        /// Allows an insert when the selection touches no table, touches several tables, or covers
        /// a whole table. If the selection starts inside one cell and ends past that cell's end,
        /// the insert is refused. An exception while reading cell positions returns false with the
        /// exception text.
        /// </summary>
        public bool IsAllowedInsertBK(Word.Document document, out string message)
        {
            try
            {

                Word.Selection selection = document.Application.Selection;
                Word.Range bookmarkRange = selection.Range;
                int selectionStart = bookmarkRange.Start;
                int selectionEnd = bookmarkRange.End;
                // Unlike CheckTableData, zero or several tables here mean the insert is allowed,
                // with an empty message.
                if (bookmarkRange.Tables.Count > 1 || bookmarkRange.Tables.Count <= 0)
                {
                    message = "";
                    return true;//"选择内容没有表格";
                }
                Word.Table table=bookmarkRange.Tables[1];
                // A selection that covers the whole table range is accepted without looking at
                // individual cells.
                if (selectionStart <= table.Range.Start && selectionEnd >= table.Range.End)
                {
                    message = "选择内容包含在了表格,可以插入书签";
                    return true;
                }
                if (table != null)
                {
                    for (int row = 1; row <= table.Rows.Count; row++)
                    {
                        for (int col = 1; col <= table.Columns.Count; col++)
                        {
                            try
                            {
                                // Cell(row, col) throws for positions missing because of
                                // horizontal merges. Those positions are skipped, so rows with
                                // fewer cells than the table's column count are still walked.
                                string cellText = table.Cell(row, col).Range.Text.Trim();
                            }
                            catch (Exception ex)
                            {
                                //跳过横行合并的单元格，如果非得横合并的话处理不了。
                                continue;
                            }
                            try
                            {
                                int cellStart = table.Cell(row, col).Range.Start;
                                int cellEnd= table.Cell(row, col).Range.End;
                                // A cell covers [cellStart, cellEnd). The insert is refused only
                                // when the selection starts in this cell and ends beyond it.
                                // Example: with a cell at 10..20, a selection of 12..25 is refused
                                // and 12..20 is allowed.
                                if (selectionStart >= cellStart && selectionStart < cellEnd)
                                {
                                    if (selectionEnd > cellEnd)
                                    {
                                        message = "不允许跨单元格插入书签";
                                        return false;
                                    }
                                    
                                }
                            }
                            catch (Exception ex)
                            {
                                message = "无法读取数据。原因：" + ex.Message;
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                message = "无法读取数据。原因：" + ex.Message;
                return false;
            }
            message = "";
            return true;
        }

        /// <summary>
        /// Bookmarks the whole first table in the selection and colors it blue. It then wraps the
        /// table in a locked rich-text content control and saves the document. There is no check
        /// for an existing bookmark here.
        /// </summary>
        public bool AddBookMarkInTable(Word.Document document, string bookMarkName, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string finalBookmarkName, out string message)
        {
            finalBookmarkName = bookMarkName;
            try
            {
                string finalBKName = bookMarkName;
                bookMarkValue = " " + bookMarkValue + " ";
                //有序号顺延的情况下
                if (needIncreasing)
                {
                    // Uses the same numbering rule as the first AddBookMark overload, applied to
                    // the name as given. Suffixes 1 to 999 are tried and the first free one is
                    // kept.
                    finalBKName = finalBKName + "_";
                    for (int i = 1; i < 1000; i++)
                    {
                        Word.Bookmark bookMark = GetBookMarkByID(document, finalBKName + i);
                        if (bookMark == null)
                        {
                            finalBKName = finalBKName + i;
                            break;
                        }
                    }
                }
                // The final name is assigned before the selection checks, so it is reported even
                // when the method then returns false.
                finalBookmarkName = finalBKName;

                #region 光标为插入点书签时添加书签内容
                Word.Selection selection = document.Application.Selection;
                if (selection.Tables.Count <=0)
                {
                    message = "当前位置没有表格，请选择表格后再操作";
                    return false;
                }
                // The range used is the table's full range, not the selection. A selection of a
                // few cells therefore bookmarks the entire table.
                int selectionStart = selection.Tables[1].Range.Start;
                int selectionEnd =selection.Tables[1].Range.End;
                Word.Range bookmarkRange = selection.Tables[1].Range;
                if (selectionStart == selectionEnd)
                {
                    message = "没有选择任何区域，请选择表格后再操作";
                    return false;
                }
                #endregion

                #region 第一步添加
                AddBookmark(document, bookmarkRange, finalBKName);
                // Blue marks a bookmarked table. DelBookMark_table sets the color back to black
                // before it deletes the bookmark.
                bookmarkRange.Font.Color = Word.WdColor.wdColorBlue;
                message = "";
                #endregion

                var cc = document.ContentControls;
                object mIndividual = Word.WdContentControlType.wdContentControlRichText;
                // The content control covers the same range as the bookmark. Both locks stop the
                // user from editing or removing the table, and Save then writes the document to
                // disk.
                Word.ContentControl control = cc.Add((Word.WdContentControlType)mIndividual, bookmarkRange);
                control.LockContents = true;
                control.LockContentControl = true;
                document.Save();
                return true;
            }
            catch (Exception ex)
            {
                message = "插入书签失败" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gives the Everyone editor permission on the active window's current selection, so that
        /// text stays editable when the document is protected as read-only.
        /// </summary>
        public static void AddEditor(Word.Document document)
        {
            object mIndividual = Word.WdEditorType.wdEditorEveryone;
            document.ActiveWindow.Selection.Editors.Add(ref mIndividual);
        }
        /// <summary>
        /// 设置部分文本以原来的前景色填充
        /// </summary>
        /// <param name="document">当前word文档</param>
        /// <param name="bookmarkName">书签名称</param>
        /// <param name="wdColor">要更改成的书签颜色</param>
        public static void SetBookMarkFontColorFromName(Word.Document document, string bookmarkName, Word.WdColor wdColor)
        {
            // Does nothing when the lookup returns null. Otherwise it sets the font color across
            // the bookmark's whole range.
            Word.Bookmark bookmark = GetBookMarkByID(document, bookmarkName);
            if (bookmark != null)
            {
                bookmark.Range.Font.Color = wdColor;
            }
        }

        /// <summary>
        /// Convenience overload that calls the full AddBookMark and discards the final bookmark
        /// name.
        /// </summary>
        public bool AddBookMark(Word.Document document, string bookMarkName, string bookMarkValue, bool withPrefix, bool needIncreasing, bool needChangeValue, out string message)
        {
            string bkName = string.Empty;
            return AddBookMark(document, bookMarkName, bookMarkValue, withPrefix, needIncreasing, needChangeValue, out  bkName, out message);
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="document">书签添加到document</param>
        /// <param name="bookMarkName">书签名称，不带gxebd_前缀</param>
        /// <param name="bookMarkValue">书签值</param>
        /// <param name="bookMarkNames">需识别的前缀</param>
        /// <param name="withPrefix">是否带gxebd_前缀</param>
        /// <param name="needIncreasing">书签是否自动无序号顺延</param>
        /// <param name="needChangeValue">是否添加完成则改变值</param>
        /// <param name="message">添加消息</param>
        /// <returns></returns>
        public bool AddBookMark(Word.Document document, string bookMarkName,string[] bookMarkNames, string bookMarkValue,bool withPrefix, bool needIncreasing, bool needChangeValue,out string message)
        {
            #region 检查书签是否已经存在
            //获取文档的书签列表
            if (document.Bookmarks.Exists(bookMarkName))
            {   //存在则提示该书签已经存在，不再添加
                // Unlike the first overload, an existing name returns false here, though the
                // message stays empty and the selection still jumps to the bookmark. This return
                // comes before screen updating is switched off, so the finally block below is not
                // involved.
                object withBkTxt = bookMarkName;
                object goToWhat = Word.WdGoToItem.wdGoToBookmark;
                //跳转到列表选中列对应的书签
                document.Application.Selection.GoTo(
                    ref goToWhat,
                    ref missing,
                    ref missing,
                    ref withBkTxt);
                message = "";
                return false;//"该书签已经存在，无需插入书签";
            }
            #endregion
            // Screen redraw is off while the bookmark is added. The finally block turns it back on
            // for the success, refusal and exception paths alike.
            document.Application.ScreenUpdating = false;//关闭Word文档编辑中的屏幕刷新

            try
            {
                #region 光标为插入点书签时添加书签内容
                Word.Selection selection = document.Application.Selection;
                int selectionStart = selection.Start;
                int selectionEnd = selection.End;
                Word.Range bookmarkRange = selection.Range;
                //如果开始和结束没有同一位置,检查是否重叠存在书签
                if (bookmarkRange.Bookmarks.Count > 0)
                {
                    foreach (Word.Bookmark bk in bookmarkRange.Bookmarks)
                    {
                        // Any bookmark in the selection whose name contains "gxebdprice_editable_"
                        // blocks the insert, whatever its position relative to the selection
                        // edges. Other bookmarks are ignored.
                        if (bk.Name.Contains("gxebdprice_editable_"))
                        {
                            message = "当前位置已有书签:" + bk.Name + "，请删除后再操作";
                            return false;
                        }
                    }
                }

                #endregion

                string finalBKName = bookMarkName;

                //有序号顺延的情况下
                if (needIncreasing)
                    finalBKName = GetNewPrefixBkNo(document, bookMarkName);

                #region 第一步添加
                // The bookmark takes the current selection range as is, so an insertion point
                // gives an empty bookmark. Only this overload reports a non-empty success message.
                AddBookmark(document, document.Application.Selection.Range, finalBKName);
                #endregion
                message = "插入书签成功";
                return true;
            }
            catch (Exception ex)
            {
                message = "插入书签失败" + ex.Message;
                return false;
            }
            finally
            {
                document.Application.ScreenUpdating = true;//打开Word文档编辑中的屏幕刷新
            }

        }

        /// <summary>
        /// Shared by every insert path. The range is boxed because Bookmarks.Add takes it as a
        /// by-ref object.
        /// </summary>
        public static void AddBookmark(Word.Document document, Word.Range range, string bookmarkName)
        {
            object r =range;
            document.Bookmarks.Add(bookmarkName, ref r);
        }

        /// <summary>
        /// Searches backward from the selection, case-sensitive and not whole-word, wrapping around
        /// the document with no replacement. It returns whether a match was found; on a match Word
        /// moves the selection onto it. Formatting criteria are cleared only when the search text
        /// differs from the previous call's text.
        /// </summary>
        public bool Find(string text, Word.Document document)
        {
            Word.Find findObj = document.Application.Selection.Find;

            if (_dataItemValueText != text)
            {
                findObj.ClearFormatting();
                _dataItemValueText = text;
            }

            object findTxt = _dataItemValueText;
            object missingValue = Type.Missing;
            object matchCase = true;
            object matchWholeWord = false;
            object matchRegex = false;
            object findWrap = Word.WdFindWrap.wdFindContinue;
            object matchSoundsLike = false;
            object matchAllWordForms = false;
            object forward = false;
            object matchKashida = false;
            object findFormat = "";
            object replace = Word.WdReplace.wdReplaceNone;

            return findObj.Execute(
                ref findTxt, ref matchCase, ref matchWholeWord,
                ref matchRegex, ref matchSoundsLike, ref matchAllWordForms,
                ref forward, ref findWrap, ref missingValue, ref findFormat,
                ref replace, ref matchKashida, ref missingValue, ref missingValue, ref missingValue);
        }

        /// <summary>
        /// Last text passed to Find. It starts empty, so the first search for any non-empty text
        /// clears the find formatting.
        /// </summary>
        private string _dataItemValueText = "";

        /// <summary>
        /// Wraps DeleteBookMark; any exception is written to the trace and turned into false.
        /// </summary>
        public bool DelBookMark(Word.Document document, string bookMarkFullName)
        {
            try
            {
                return DeleteBookMark(document, bookMarkFullName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The color is reset first because the lookup needs the bookmark to still exist. This
        /// method always returns true, and it has no try block, so exceptions reach the caller.
        /// </summary>
        public bool DelBookMark_table(Word.Document document,string bookMarkFullName)
        {
            

            SetBookMarkFontColorFromName(document, bookMarkFullName, Word.WdColor.wdColorBlack);
            
            DeleteBookMark_table(document, bookMarkFullName);
           

            return true;
        }

        #endregion

        #region 数据项管理
        /// <summary>
        /// Builds a fixed subfolder of the user's Personal (Documents) folder and creates it if it
        /// is missing. The catalog readers put their XML files in a "BookmarkManager" subfolder
        /// under it.
        /// </summary>
        public string GetWorkPath()
        {
            string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"TorvoMexFile");
            if (!Directory.Exists(file))
            {
                Directory.CreateDirectory(file);
            }
            return file;
        }

        /// <summary>
        /// Builds a path from the lower-cased application startup folder, creating its Data folder
        /// if needed. Only the folder is created; the file is not checked.
        /// </summary>
        public string GetBaseDataItemsFilePath()
        {  
            string filepath = Path.Combine(Application.StartupPath.ToLower(), @"Data");

            if (!System.IO.Directory.Exists(filepath))
                System.IO.Directory.CreateDirectory(filepath);

            return filepath + @"\BaseDataItems.xml";
        }


        /// <summary>
        /// Returns the cache when it holds items. Otherwise it reads the catalog file with the
        /// "dataItemList" root and caches the result. A missing file yields a fresh empty list that
        /// is not cached, so the next call looks for the file again.
        /// </summary>
        public DataItemList GetBaseDataItems()
        {
            if (BaseDataItemList != null &&  BaseDataItemList.ItemList != null && BaseDataItemList.ItemList.Count > 0)
            {
                return BaseDataItemList;
            }
            else
            {
                string file = Path.Combine(FrmForWordMainControl.FrmMainControlManager().GetWorkPath(), @"BookmarkManager\BaseDataItems.xml");
                if (!File.Exists(file))
                    return new DataItemList();
                else
                {
                    BaseDataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(file, "dataItemList");
                    return BaseDataItemList;
                }
            }
        }

        /// <summary>
        /// Same lazy load and cache rule as GetBaseDataItems, using the tender catalog file and
        /// TenderDataItemList.
        /// </summary>
        public DataItemList GetTenderDataItems()
        {
            if (TenderDataItemList != null && TenderDataItemList.ItemList != null && TenderDataItemList.ItemList.Count > 0)
            {
                return TenderDataItemList;
            }
            else
            {
                string file = Path.Combine(FrmForWordMainControl.FrmMainControlManager().GetWorkPath(), @"BookmarkManager\TenderDataItems.xml");
                if (!File.Exists(file))
                    return new DataItemList();
                else
                {
                    TenderDataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(file, "dataItemList");
                    return TenderDataItemList;
                }
            }
        }

        /// <summary>
        /// Groups items under one parent per distinct DataItemType, in first-seen order, with
        /// children kept in input order. Example: items with types A, B, A give [A{first, third},
        /// B{second}]. Any exception, including one from a null input list, makes the method return
        /// null.
        /// </summary>
        public List<DataItem> CreateGroupDataItemList(DataItemList dataItemList)
        {
            try
            {
                List<DataItem> grpDataItemList = new List<DataItem>();

                foreach (DataItem childDataItem in dataItemList.ItemList)
                {
                    DataItem parentDataItem = GetGroupDataItem(ref grpDataItemList, childDataItem);
                    parentDataItem.DataItemList.Add(childDataItem);

                }
                return grpDataItemList;
            }
            catch(Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds a parent by linear search on DataItemType. When none exists, it creates one whose
        /// id, name and value are all the type string, with DataType "string", and appends it so
        /// later children of that type find it.
        /// </summary>
        private DataItem GetGroupDataItem(ref List<DataItem> motherDataItemList,DataItem childDataItem)
        {
            try
            {
                foreach(DataItem dataitem in motherDataItemList)
                {
                    if (dataitem.DataItemType == childDataItem.DataItemType)
                        return dataitem;

                }
                DataItem newDataItem = new DataItem();
                newDataItem.DataItemType = childDataItem.DataItemType;
                newDataItem.DataItemName = childDataItem.DataItemType;
                newDataItem.DataItemValue = childDataItem.DataItemType;
                newDataItem.DataItemId = childDataItem.DataItemType;
                newDataItem.DataType = "string";

                motherDataItemList.Add(newDataItem);
                return newDataItem;
            }
            catch (Exception ex)
            {
               
                return null;
            }
        }

        /// <summary>
        /// Starts Explorer with /e,/select so the folder opens with the file highlighted. The path
        /// is quoted so paths with spaces stay one argument.
        /// </summary>
        public void OpenFolderAndSelectFile(string fileFullName)
        {
            ProcessStartInfo pi = new ProcessStartInfo("Explorer.exe");
            pi.Arguments = "/e,/select,\"" + fileFullName + "\"";
            System.Diagnostics.Process.Start(pi); //直接将路径呈现出来
        }

        /// <summary>
        /// True only when the selection touches exactly one table. Exceptions also give false, with
        /// an empty message.
        /// </summary>
        public bool ExistTablesInSelection(Word.Document document,out string message)
        {
            try
            {
                Word.Selection selection = document.Application.Selection;
                Word.Range bookmarkRange = selection.Range;
                if (bookmarkRange.Tables.Count > 1 || bookmarkRange.Tables.Count <= 0)
                {
                    message = "选择的内容应当只包含一个表格";
                    return false;
                }
                message = "";
                return true;
            }
            catch(Exception ex)
            {
                message = "";
                return false;
            }

        }

        #endregion

        /// <summary>
        /// 解析URL参数，构造URL对象
        /// </summary>
        public void ParseUrlArgs()
        {
            // Reads the "startUpPara" document variable, trims it and passes it to
            // UrlProtocolParams for parsing. If a "tableVisible" key is present,
            // Consts.TableIsVisble is set by a case-insensitive comparison with "true". An empty
            // value returns early; a missing variable or any other failure is only traced.
            try
            {
                string urlProtocol = string.Empty;
                StringBuilder logInfo = new StringBuilder();
                Word.Variable var = GetVariableByName("startUpPara");
                urlProtocol = var.Value.Trim();
                
                if (string.IsNullOrEmpty(urlProtocol))
                {
                    return;
                }
                bool parseOK = UrlProtocolParams.ParseUrlProtocolParams(urlProtocol);
                if (UrlProtocolParams.Params.ContainsKey("tableVisible"))
                {
                    Consts.TableIsVisble = (UrlProtocolParams.Params["tableVisible"].ToLower() == ("true").ToLower()) ? true : false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("解析提取项目相关参数" + ex.Message);
            }
        }

        /// <summary>
        /// The matching shared list is cleared before the empty check, so an empty variable leaves
        /// that list empty rather than stale. Names other than the three known ones do nothing.
        /// Each Init helper replaces the shared list object instead of filling the cleared one.
        /// </summary>
        public void InitVariableByName(string variableName)
        {
            try
            {
                string schema = GetVariableValueByName(variableName);
                switch (variableName)
                {
                    case "DataItemList":
                        TaskPaneShared.CurrentDataItemList.ItemList.Clear();
                        if (string.IsNullOrEmpty(schema))
                        {
                            return;
                        }
                        InitSysVariableByName(schema);
                        break;
                    case "TableInfoList":
                        TaskPaneShared.TableInfoList.Clear();
                        if (string.IsNullOrEmpty(schema))
                        {
                            return;
                        }
                        InitTableVariableByName(schema);
                        break;
                    case "BlankDataItemList":
                        TaskPaneShared.BlankBookmarkList.ItemList.Clear();
                        if (string.IsNullOrEmpty(schema))
                        {
                            return;
                        }
                        InitBlankVariableByName(schema);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("加载变量列表失败" + ex.Message);
            }
        }

        /// <summary>
        /// Clears the current object, then replaces it with the deserialized one. Any other
        /// reference to the old object sees it empty. If deserialization fails, the shared list
        /// stays cleared.
        /// </summary>
        private void InitSysVariableByName(string schema)
        {
            try
            {
                TaskPaneShared.CurrentDataItemList.ItemList.Clear();
                DataItemList currentList = XmlSerializerHelper.Deserializer<DataItemList>(schema.ToString());
                TaskPaneShared.CurrentDataItemList = currentList;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("加载变量列表失败" + ex.Message);
            }
        }

        /// <summary>
        /// Removes every current data item whose id appears in no bookmark name. The id in a name
        /// is the text between its first and last underscore: "gxebd_Price_2" gives "Price". A name
        /// with fewer than two underscores gives a negative length, Substring throws, and the outer
        /// catch ends the whole pass.
        /// </summary>
        public void RemoveOleteDataItem(List<string> bookmarkList)
        {
            try
            {
                List<DataItem> dataItemList = new List<DataItem>();
                foreach (DataItem item in TaskPaneShared.CurrentDataItemList.ItemList)
                {
                    string matchedName = bookmarkList.Find(delegate(string bkName)
                    {
                        string[] strArr = bkName.Split('_');
                        if (strArr != null)
                        {
                            int nstart = bkName.IndexOf("_") + 1;
                            int length = bkName.LastIndexOf("_") - nstart;
                            string dataItemId = bkName.Substring(nstart, length);
                            if ( item.DataItemId == dataItemId)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                    if (string.IsNullOrEmpty(matchedName))
                    {
                        dataItemList.Add(item);
                    }
                }
                // Removal waits until enumeration is finished, because changing a List<T> inside
                // its own foreach throws.
                if (dataItemList.Count > 0)
                {
                    foreach (DataItem item in dataItemList)
                    {
                        TaskPaneShared.CurrentDataItemList.ItemList.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("去掉过时数据项异常" + ex.Message);
            }
        }

        /// <summary>
        /// For each bookmark id missing from the current list, it looks in the base catalog, then
        /// the tender catalog, and appends the first match. The catalog's own DataItem object is
        /// appended, not a copy. Additions happen only after the loop, so two bookmarks with the
        /// same absent id, such as "gxebd_Price_1" and "gxebd_Price_2", each append the item.
        /// </summary>
        public void AddMissingDataItem(List<string> bookmarkList)
        {
            try
            {
                List<DataItem> dataItemList = new List<DataItem>();
                foreach (string bkName in bookmarkList)
                {
                    string[] strArr = bkName.Split('_');
                    if (strArr != null)
                    {
                        int nstart = bkName.IndexOf("_") + 1;
                        int length = bkName.LastIndexOf("_") - nstart;
                        string dataItemId = bkName.Substring(nstart, length);
                        DataItem currentDataItem = TaskPaneShared.CurrentDataItemList.ItemList.Find(delegate(DataItem dtItem)
                        {
                            if (dtItem.DataItemId == dataItemId)
                            {
                                return true;
                            }
                            return false;
                        });
                        if (currentDataItem == null)
                        {
                            DataItemList newDataItemList = new DataItemList();

                            newDataItemList = FrmForWordMainControl.FrmMainControlManager().GetBaseDataItems();

                            currentDataItem = newDataItemList.ItemList.Find(delegate(DataItem dtItem)
                            {
                                if (dtItem.DataItemId == dataItemId)
                                {
                                    return true;
                                }
                                return false;
                            });
                            if (currentDataItem == null)
                            {
                                //获取招标通用变量
                                newDataItemList = FrmForWordMainControl.FrmMainControlManager().GetTenderDataItems();
                                //尝试查找变量
                                currentDataItem = newDataItemList.ItemList.Find(delegate(DataItem dtItem)
                                {
                                    if (dtItem.DataItemId == dataItemId)
                                    {
                                        return true;
                                    }
                                    return false;
                                });
                            }
                            if (currentDataItem != null)
                            {
                                dataItemList.Add(currentDataItem);
                            }
                        }
                    }
                }
                if (dataItemList.Count > 0)
                {
                    foreach (DataItem item in dataItemList)
                    {
                        TaskPaneShared.CurrentDataItemList.ItemList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("去掉过时数据项异常" + ex.Message);
            }
        }

        /// <summary>
        /// Deserializes the table list with root "data" and keeps only entries whose bookMarkName
        /// matches a table bookmark now in the document. Entries come out in the document's
        /// bookmark order, and the filtered list replaces the shared one. If anything throws, the
        /// shared list stays cleared.
        /// </summary>
        private void InitTableVariableByName(string schema)
        {
            try
            {

                TaskPaneShared.TableInfoList.Clear();

                TableInfoList validList = new TableInfoList();
                TableInfoList tilist= XmlSerializerHelper.Deserializer<TableInfoList>(schema.ToString(), "data");
                List<string> tableBookmarkList = WordHelper. GetAllTableBookmarks(Globals.ThisAddIn.Application.ActiveDocument);
                foreach (string bkName in tableBookmarkList)
                {
                    TableInfo currentTable = tilist.ItemList.Find(delegate(TableInfo dataItem)
                    {
                        if (dataItem.bookMarkName == bkName)
                        {
                            return true;
                        }
                        return false;
                    });
                    if (currentTable != null)
                    {
                        validList.ItemList.Add(currentTable);
                    }
                }
                TaskPaneShared.TableInfoList = validList.ItemList;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("加载变量列表失败" + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the shared blank list with the deserialized object. On failure the list stays
        /// as InitVariableByName left it, cleared.
        /// </summary>
        private void InitBlankVariableByName(string strSchema)
        {
            try
            {
                DataItemList list = new DataItemList();

                DataItemList currentList = XmlSerializerHelper.Deserializer<DataItemList>(strSchema.ToString());
                TaskPaneShared.BlankBookmarkList = currentList;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("加载变量列表失败" + ex.Message);
            }
        }

        /// <summary>
        /// Removes stale blank items first, so the prompting pass that follows checks bookmarks
        /// against the current list.
        /// </summary>
        public void CheckBlankDataItems()
        {
            try
            {
                List<string> bookmarkList = WordHelper.GetAllBlankBookmarks(Globals.ThisAddIn.Application.ActiveDocument);
                RemoveOleteBlankDataItem(bookmarkList);
                RemoveMissingBlankBK(bookmarkList);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("检查填空书签" + ex.Message);
            }
        }

        /// <summary>
        /// Blank items match a bookmark only when DataItemId equals the full bookmark name. Data
        /// items, by contrast, match on the part between underscores.
        /// </summary>
        public void RemoveOleteBlankDataItem(List<string> bookmarkList)
        {
            try
            {
                List<DataItem> dataItemList = new List<DataItem>();
                foreach (DataItem item in TaskPaneShared.BlankBookmarkList.ItemList)
                {
                    string matchedName = bookmarkList.Find(delegate(string bkName)
                    {
                        if (item.DataItemId == bkName)
                        {
                            return true;
                        }
                        return false;
                    });
                    if (string.IsNullOrEmpty(matchedName))
                    {
                        dataItemList.Add(item);
                    }
                }
                if (dataItemList.Count > 0)
                {
                    foreach (DataItem item in dataItemList)
                    {
                        TaskPaneShared.BlankBookmarkList.ItemList.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("去掉过时数据项异常" + ex.Message);
            }
        }

        /// <summary>
        /// For each blank bookmark with no item, the selection jumps to it and the user is asked
        /// whether to add it. On OK a type dialog supplies the name, and a new item with the
        /// bookmark name as id is stored through AddBlankDataItemToVariable. Cancelling either
        /// dialog ends the whole loop, so later bookmarks are not checked.
        /// </summary>
        public void RemoveMissingBlankBK(List<string> bookmarkList)
        {
            try
            {
                List<DataItem> dataItemList = new List<DataItem>();
                foreach (string bkName in bookmarkList)
                {
                    DataItem currentDataItem = TaskPaneShared.BlankBookmarkList.ItemList.Find(delegate(DataItem dtItem)
                    {
                        if (dtItem.DataItemId == bkName)
                        {
                            return true;
                        }
                        return false;
                    });
                    if (currentDataItem == null)
                    {
                        if (Globals.ThisAddIn.Application.ActiveDocument.Bookmarks.Exists(bkName))
                        {
                            object withBkTxt = bkName;
                            object goToWhat = Word.WdGoToItem.wdGoToBookmark;
                            Globals.ThisAddIn.Application.ActiveDocument.Application.Selection.GoTo(
                                ref goToWhat,
                                ref missing,
                                ref missing,
                                ref withBkTxt);
                            DialogResult result = MessageBox.Show(string.Format("书签'{0}'没有对应的数据项，是否添加该变量？",bkName),
                                "变量提醒",
                                MessageBoxButtons.OKCancel);
                            if (result == DialogResult.OK)
                            {
                                string id = bkName;
                                FrmSetBookmarkType frmSetBKType = new FrmSetBookmarkType();
                                frmSetBKType.StartPosition = FormStartPosition.CenterParent;
                                DialogResult subDialogResult = frmSetBKType.ShowDialog();
                                if (subDialogResult == DialogResult.OK)
                                {
                                    DataItem newDataItem = new DataItem();
                                    newDataItem.DataItemId = id;
                                    newDataItem.DataItemName = frmSetBKType.BookmarkName;
                                    newDataItem.DataType = "01";
                                    // This reloads the blank list from the variable, appends the
                                    // item and writes it back. The next iteration's Find runs
                                    // against that reloaded list.
                                    FrmForWordMainControl.FrmMainControlManager().AddBlankDataItemToVariable(newDataItem);
                                }
                                else
                                {
                                    break;
                                }

                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("去掉过时数据项异常" + ex.Message);
            }
        }

        /// <summary>
        /// Drops table entries without a bookmark, then handles table bookmarks without an entry,
        /// using the same list of table bookmarks.
        /// </summary>
        public void CheckTableInfoList()
        {
            try
            {
                List<string> tableBookmarkList = WordHelper.GetAllTableBookmarks(Globals.ThisAddIn.Application.ActiveDocument);
                RemoveOleteTableItem(tableBookmarkList);
                RemoveMissingTableBK(tableBookmarkList);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("检查填空书签" + ex.Message);
            }
        }

        /// <summary>
        /// Removes table entries whose bookMarkName matches no table bookmark in the document.
        /// Removal comes after enumeration, as in the data-item version.
        /// </summary>
        public void RemoveOleteTableItem(List<string> bookmarkList)
        {
            try
            {
                List<TableInfo> dataItemList = new List<TableInfo>();
                foreach (TableInfo item in TaskPaneShared.TableInfoList)
                {
                    string matchedName = bookmarkList.Find(delegate(string bkName)
                    {


                        if (item.bookMarkName == bkName)
                        {
                            return true;
                        }
                        return false;
                    });
                    if (string.IsNullOrEmpty(matchedName))
                    {
                        dataItemList.Add(item);
                    }
                }
                if (dataItemList.Count > 0)
                {
                    foreach (TableInfo item in dataItemList)
                    {
                        TaskPaneShared.TableInfoList.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("去掉过时数据项异常" + ex.Message);
            }
        }

        /// <summary>
        /// A table bookmark with no matching entry triggers a message box, a jump to the bookmark,
        /// and deletion of the bookmark. The table itself is not touched here.
        /// </summary>
        public void RemoveMissingTableBK(List<string> bookmarkList)
        {
            try
            {
                List<DataItem> dataItemList = new List<DataItem>();
                foreach (string bkName in bookmarkList)
                {
                    TableInfo currentTable = TaskPaneShared.TableInfoList.Find(delegate(TableInfo dtItem)
                    {
                        if (dtItem.bookMarkName == bkName)
                        {
                            return true;
                        }
                        return false;
                    });
                    if (currentTable == null)
                    {
                        if (Globals.ThisAddIn.Application.ActiveDocument.Bookmarks.Exists(bkName))
                        {
                            MessageBox.Show(string.Format("书签'{0}'没有对应的数据项，点击确定重新添加该书签！", bkName));
                            object withBkTxt = bkName;
                            object goToWhat = Word.WdGoToItem.wdGoToBookmark;
                            Globals.ThisAddIn.Application.ActiveDocument.Application.Selection.GoTo(
                                ref goToWhat,
                                ref missing,
                                ref missing,
                                ref withBkTxt);
                            FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bkName); 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("去掉过时数据项异常" + ex.Message);
            }
        }

        /// <summary>
        /// The list is reloaded from the document variable before the append, so the saved XML
        /// reflects the document rather than stale memory. If the variable is empty, the list is
        /// cleared and ends up holding only the new item.
        /// </summary>
        public void AddDataItemToVariable(DataItem dataItem)
        {
            InitVariableByName("DataItemList");

            if (TaskPaneShared.CurrentDataItemList == null)
            {
                TaskPaneShared.CurrentDataItemList = new DataItemList();
            }

            TaskPaneShared.CurrentDataItemList.ItemList.Add(dataItem);

            SaveDataItemToVariable();
        }

        /// <summary>
        /// Removes stale items first, then adds missing ones from the catalogs. Both callees catch
        /// their own exceptions.
        /// </summary>
        public void CheckDataItemList()
        {
            List<string> bookmarkList = WordHelper.GetAllContentBookmarks(Globals.ThisAddIn.Application.ActiveDocument);
            RemoveOleteDataItem(bookmarkList);
            AddMissingDataItem(bookmarkList);
        }

        /// <summary>
        /// An empty or null list deletes the variable rather than storing empty XML. Otherwise the
        /// variable receives the list serialized with the "dataItemList" root.
        /// </summary>
        public  void SaveDataItemToVariable()
        {
            try
            {
                Word.Variable var = GetVariableByName("DataItemList");
                
                if (TaskPaneShared.CurrentDataItemList == null || TaskPaneShared.CurrentDataItemList.ItemList == null || TaskPaneShared.CurrentDataItemList.ItemList.Count <= 0)
                {
                    var.Delete();
                    return;
                }
                string strSchema = FrmForWordMainControl.FrmMainControlManager().GetDataItemListStr(TaskPaneShared.CurrentDataItemList);
                var.Value = strSchema;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the blank list from its variable, appends the item and writes the whole list
        /// back at once. Failures are only traced.
        /// </summary>
        public void AddBlankDataItemToVariable(DataItem dataItem)
        {
            try
            {

                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("BlankDataItemList");

                if (TaskPaneShared.BlankBookmarkList == null)
                {
                    TaskPaneShared.BlankBookmarkList = new DataItemList();
                }

                TaskPaneShared.BlankBookmarkList.ItemList.Add(dataItem);

                string strSchema = FrmForWordMainControl.FrmMainControlManager().GetDataItemListStr(TaskPaneShared.BlankBookmarkList);
                Word.Variable variable = GetVariableByName("BlankDataItemList");
                variable.Value = strSchema;
            }
            catch (Exception ex)
            { 
                Trace.WriteLine("\r\n填空书签变量保存失败："+ex.Message);
            }
        }

        /// <summary>
        /// Same delete-when-empty rule as SaveDataItemToVariable, applied to the blank list and its
        /// variable.
        /// </summary>
        public void SaveBlankDataItemToVariable()
        {
            try
            {
                Word.Variable var = GetVariableByName("BlankDataItemList");

                if (TaskPaneShared.BlankBookmarkList == null || TaskPaneShared.BlankBookmarkList.ItemList == null || TaskPaneShared.BlankBookmarkList.ItemList.Count <= 0)
                {
                    var.Delete();
                    return;
                }
                string strSchema = FrmForWordMainControl.FrmMainControlManager().GetDataItemListStr(TaskPaneShared.BlankBookmarkList);
                var.Value = strSchema;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("\r\n填空书签变量保存失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Reloading first keeps only entries whose table bookmarks still exist, and the new entry
        /// is appended after that. The list is serialized with the "data" root that
        /// InitTableVariableByName expects.
        /// </summary>
        public void AddTableItemToVariable(TableInfo tableInfo)
        {
            try
            {

                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");

                if (TaskPaneShared.TableInfoList == null)
                {
                    TaskPaneShared.TableInfoList = new List<TableInfo>();
                }

                TaskPaneShared.TableInfoList.Add(tableInfo);

                string strSchema = XmlSerializerHelper.Serializer<List<TableInfo>>(TaskPaneShared.TableInfoList,"data");
                Word.Variable variable = GetVariableByName("TableInfoList");
                variable.Value = strSchema;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("\r\n表格书签保存是吧：异常："+ex.Message);
            }
        }

        /// <summary>
        /// Deletes the table variable when the list is null or empty. Otherwise it writes the list
        /// with the "data" root.
        /// </summary>
        public void SaveTableListToVariable()
        {
            try
            {
                Word.Variable var = GetVariableByName("TableInfoList");

                if (TaskPaneShared.TableInfoList == null || TaskPaneShared.TableInfoList.Count <= 0)
                {
                    var.Delete();
                    return;
                }
                string strSchema = XmlSerializerHelper.Serializer<List<TableInfo>>(TaskPaneShared.TableInfoList, "data");
                var.Value = strSchema;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("\r\n表格书签保存是吧：异常：" + ex.Message);
            }
        }

        /// <summary> 
        /// 设置文档保护模式 
        /// </summary> 
        /// <param name="protectionType">保护模式</param> 
        /// <param name="password">保护文档的口令</param> 
        public void Protection_Set(Word.WdProtectionType protectionType, string password)
        {
            // Does nothing when the document already has the requested protection. wdNoProtection
            // unprotects with the given password; every other type calls Protect with that
            // password. Exceptions, such as a wrong password, are only traced.
            try
            {
                object missing = System.Reflection.Missing.Value;
                //当前活动的文档 
                Word.Document document =Globals.ThisAddIn.Application.ActiveDocument;
                object Password = password;
                //如果当前文档的保护模式就是给定的保护模式, 直接返回 
                if (document.ProtectionType == protectionType)
                {
                    return;
                }
                //要设置的保护模式中包含"只读" 
                if (protectionType == Word.WdProtectionType.wdAllowOnlyReading)
                {
                    document.Protect(Word.WdProtectionType.wdAllowOnlyReading, ref missing, ref Password, ref missing, ref missing);
                }
                //取消保护 
                else if (protectionType == Word.WdProtectionType.wdNoProtection)
                {
                    document.Unprotect(ref Password);
                }
                else
                {
                    document.Protect(protectionType, ref missing, ref Password, ref missing, ref missing);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Inside this class, the name Clipboard refers to this nested type rather than
        /// System.Windows.Forms.Clipboard. It reads Unicode text directly through user32 and
        /// kernel32.
        /// </summary>
        public static class Clipboard
        {
            /// <summary>
            /// Standard Win32 clipboard format id for null-terminated UTF-16 text.
            /// </summary>
            private const uint CF_UNICODETEXT = 13;

            [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern IntPtr GetClipboardData(uint uFormat);

            [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool IsClipboardFormatAvailable(uint format);

            [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            private static extern bool OpenClipboard(IntPtr hWndNewOwner);

            [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            private static extern bool CloseClipboard();

            [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern IntPtr GlobalLock(IntPtr hMem);

            [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool GlobalUnlock(IntPtr hMem);

            /// <summary>
            /// Returns null when no Unicode text is available or the clipboard cannot be opened,
            /// for example because another window holds it. The global handle is locked only while
            /// the string is copied out, and the clipboard is closed afterwards. The memory belongs
            /// to the clipboard and is not freed here.
            /// </summary>
            public static string GetText()
            {
                if (!IsClipboardFormatAvailable(CF_UNICODETEXT))
                    return null;
                if (!OpenClipboard(IntPtr.Zero))
                    return null;

                string data = null;
                IntPtr hGlobal = GetClipboardData(CF_UNICODETEXT);
                if (hGlobal != IntPtr.Zero)
                {
                    IntPtr lpwcstr = GlobalLock(hGlobal);
                    if (lpwcstr != IntPtr.Zero)
                    {
                        // Copies UTF-16 characters up to the first null terminator into a managed
                        // string.
                        data = Marshal.PtrToStringUni(lpwcstr);
                        GlobalUnlock(hGlobal);
                    }
                }
                CloseClipboard();
                return data;
            }
            /// <summary>
            /// Runs the same steps as GetText but returns only whether a non-null string could be
            /// read. Exceptions give false.
            /// </summary>
            public static bool ContainsText()
            {
                bool bRet = true;
                try
                {
                    if (!IsClipboardFormatAvailable(CF_UNICODETEXT))
                        return false;
                    if (!OpenClipboard(IntPtr.Zero))
                        return false;

                    string data = null;
                    IntPtr hGlobal = GetClipboardData(CF_UNICODETEXT);
                    if (hGlobal != IntPtr.Zero)
                    {
                        IntPtr lpwcstr = GlobalLock(hGlobal);
                        if (lpwcstr != IntPtr.Zero)
                        {
                            data = Marshal.PtrToStringUni(lpwcstr);
                            GlobalUnlock(hGlobal);
                        }
                    }
                    CloseClipboard();
                    if (data == null)
                    {
                        return false;
                    }
                    else
                        bRet = true;
                }
                catch(Exception ex)
                {
                    bRet = false;
                }
                return bRet;

            }

        }


    }
}
