/*
 * Adds a Word ribbon tab whose handlers insert, delete and list the add-in's bookmarks, content
 * controls and variable task panes in the active document. The handlers work through the object
 * returned by FrmForWordMainControl.FrmMainControlManager(). They keep the static TaskPaneShared
 * lists in step with each bookmark they add or remove, choosing the list purely from substrings of
 * the bookmark name. Load wires Word's selection event to a floating edit popup and rebuilds
 * content controls from the table list. Panes created here are kept in TaskPaneShared fields.
 * Defining TRACE keeps the Trace.WriteLine calls compiled in, since those calls are conditional on
 * that symbol.
 */
#define TRACE
using System;
using System.IO;
using System.Net; // Net 操作
using System.Text;
using System.Linq; // .Net LINQ
using System.Drawing;
using System.Security;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions; // 正则
using Microsoft.Office.Core;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;
using Word = Microsoft.Office.Interop.Word;
using BookMarkManager.Control;
using BookMarkManager.Model;
using BookMarkManager.View;
using System.Xml.XPath;
using Microsoft.Office.Interop.Word;

namespace BookMarkManager
{
    public partial class RBBookmark : RibbonBase
    {
        /// <summary>
        /// Ribbon tab, groups and check boxes are created, filled and wired to the click handlers
        /// below in InitializeComponent; each stays null until that method runs.
        /// </summary>
        internal RibbonTab tab1;
        internal RibbonGroup gpSystem;
        internal RibbonGroup group3;
        internal RibbonGroup group4;
        internal RibbonGroup group2;
        internal RibbonCheckBox addRichTextCheckBox;
        internal RibbonGroup group5;
        internal RibbonGroup group6;
        internal RibbonCheckBox cbSystemVar;
        internal RibbonCheckBox cbLocation;

        /// <summary>
        /// One popup is created with the ribbon and reused for the whole session. The selection
        /// handler moves it to the mouse and shows or hides it, and Load routes its tsDelete and
        /// tsEdit items to tsDelete_Click and tsEdit_Click.
        /// </summary>
        CtrlEditDataItem ctrlEditDataItem1 = new CtrlEditDataItem();
        /// <summary>
        /// Starts at construction time and is reset by the selection handler once the Seconds part
        /// of the elapsed span exceeds five.
        /// </summary>
        DateTime _lastRefreshTime = DateTime.Now;
        /// <summary>
        /// Tracks the lock state set through btnLock_Click, starting unlocked so the first click
        /// applies read-only protection. It is not read back from the document, so protection
        /// changed elsewhere is not reflected here.
        /// </summary>
        bool isLocked = false;

        //系统变量列表
        UCtrlBookmark uctrlBookmark = null;

        //招标系统变量列表
        BookMarkManager.View.UCtrlVariableList uctrlLocBookmark = null;

        //投标变量列表
        UCtrlBookmark uctrlTenderBookmark = null;

        /// <summary>
        /// Dispose releases this only when it is non-null, and InitializeComponent below does not
        /// assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Type.Missing is held in a variable because the interop SaveAs2 and Close calls take
        /// optional arguments by ref, and a ref argument must be a variable. Passing it lets Word
        /// use its own default for that parameter.
        /// </summary>
        private static object MissType = System.Type.Missing;

        /// <summary>
        /// The ribbon factory from Globals must reach the base before InitializeComponent, because
        /// every control is created through this.Factory.
        /// </summary>
        public RBBookmark()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary>
        /// Managed components are released only on an explicit Dispose; the base ribbon then cleans
        /// up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs when Word loads the ribbon. Handlers are wired first, so the popup and selection
        /// tracking work before the table content controls are rebuilt and before any pane whose
        /// check box is already ticked is opened.
        /// </summary>
        private void RBBookmark_Load(object sender, RibbonUIEventArgs e)
        {
            ctrlEditDataItem1.ShowInTaskbar = false;
            // Removing before adding keeps exactly one subscription if Load runs again; removing a
            // handler that is not attached does nothing.
            ctrlEditDataItem1.tsDelete.Click -= new EventHandler(tsDelete_Click);
            ctrlEditDataItem1.tsEdit.Click -= new EventHandler(tsEdit_Click);

            ctrlEditDataItem1.tsDelete.Click += new EventHandler(tsDelete_Click);
            ctrlEditDataItem1.tsEdit.Click += new EventHandler(tsEdit_Click);
            // The same remove-then-add guard is used for Word's application-wide selection event,
            // which would otherwise call the handler once per extra subscription.
            Globals.ThisAddIn.Application.WindowSelectionChange -= _application_WindowSelectionChange;
            Globals.ThisAddIn.Application.WindowSelectionChange += _application_WindowSelectionChange;

            System.Diagnostics.Trace.WriteLine("插件初始化变量列表");
            // The table list is loaded before the panes open, so they start from the entries it
            // restores.
            InitDocument();
            // The click handlers are called directly with null arguments, and neither of them
            // reads sender or e.
            if (cbSystemVar.Checked)
            {
                //显示插件面板中的招标文件变量列表
                cbSystemVar_Click(null, null);
            }
            // With no pane yet, cbLocation_Click creates one hidden and its final toggle makes it
            // visible, which matches the ticked box.
            if (cbLocation.Checked)
            {
                cbLocation_Click(null, null);
            }
        }
        /// <summary>
        /// 初始化Document属性
        /// </summary>
        public void InitDocument()
        {
            // Reads the "TableInfoList" variable into TaskPaneShared.TableInfoList through
            // InitVariableByName, then calls AddContentControl with each entry's bookmark name.
            // Any exception is only traced, so entries handled before a failure keep their
            // controls and the rest are skipped. btnSaveVar_Click runs the same steps.
            try
            {

                //将文档中的书签加载到Document的属性中
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");
                foreach (var item in TaskPaneShared.TableInfoList)
                {
                    FrmForWordMainControl.FrmMainControlManager().AddContentControl(item.bookMarkName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 根据选中位置删除所有书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelSystemVar_Click(object sender, RibbonControlEventArgs e)
        {
            // Deletes every bookmark found at the selection and updates the shared lists to match.
            // All three lists are reloaded through InitVariableByName before anything is removed.
            // The finally block saves all three through the Save…ToVariable methods, whether the
            // loop finished, returned early or threw.
            try
            {
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("DataItemList");
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("BlankDataItemList");
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");

                // Returns the names of the bookmarks at the current selection in the active
                // document; null and an empty list both count as nothing selected.
                List<String> bookmarksNameList = FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(Globals.ThisAddIn.Application.ActiveDocument);
                if (bookmarksNameList == null || !(bookmarksNameList.Count > 0))
                {
                    MessageBox.Show("选中内容没有书签，请重新选择！");
                    // The finally block still runs on this return, so the three lists are saved
                    // back unchanged.
                    return;
                }

                bool isDel = false;
                string bkMarkName = string.Empty;
                StringBuilder result = new StringBuilder();
                foreach (string bk in bookmarksNameList)
                {
                    bkMarkName = bk;
                    // The list updates below run only for bookmarks that DelBookMark reports as
                    // removed. A failed deletion leaves every list untouched and keeps its name
                    // out of the message.
                    isDel = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bkMarkName);
                    if (isDel)
                    {
                        // Each deleted name goes on its own line. With "a" and "b" removed, the
                        // message reads "a\r\nb\r\n" followed by the success text.
                        result.Append(string.Format("{0}\r\n", bkMarkName));

                        // "evrovanItem_..." names never match here, because after "evrovan" they
                        // carry "I", not "_".
                        if (bkMarkName.Contains("evrovan_")) //变量书签
                        {
                            // The id sits between the first and last underscores. For
                            // "evrovan_ABC_1": start = 7 + 1 = 8, LastIndexOf = 11, length = 3, id
                            // = "ABC". A name with only one underscore gives length -1, and
                            // Substring then throws into the catch below.
                            int start = bkMarkName.IndexOf("_") + 1;
                            int length = (bkMarkName.LastIndexOf("_") - start);
                            string dataItemId = bkMarkName.Substring(start, length);
                            // The data item leaves CurrentDataItemList only when
                            // GetSimilarBookMark returns zero or less for the id; a positive count
                            // keeps it. RemoveAll then drops every entry with that id, duplicates
                            // included.
                            if (FrmForWordMainControl.FrmMainControlManager().GetSimilarBookMark(Globals.ThisAddIn.Application.ActiveDocument, dataItemId) <= 0)
                            {
                                TaskPaneShared.CurrentDataItemList.
                                    ItemList.RemoveAll(x => x.DataItemId == dataItemId);
                            }
                        }
                        //删除的位置书签是表格类型
                        if (bkMarkName.Contains("evrovanItem_Table"))
                        {
                            // Find returns null when no entry has this name, and List.Remove(null)
                            // then just returns false. A table bookmark missing from the list
                            // therefore changes nothing.
                            TableInfo curTableInfo = TaskPaneShared.TableInfoList.Find(p => p.bookMarkName.Equals(bkMarkName));
                            TaskPaneShared.TableInfoList.Remove(curTableInfo);
                        }

                        //删除的填空书签
                        if (bkMarkName.Contains("evrovanItem_unprotect_"))
                        {

                            // Blank bookmarks are stored with the whole bookmark name as
                            // DataItemId (see btnUserDefine_Click), so this lookup compares
                            // against the full name rather than an extracted id.
                            DataItem curItem = TaskPaneShared.BlankBookmarkList.ItemList.Find(x =>
                            x.DataItemId == bkMarkName);

                            //这个不可编辑书签有可能没有被保存到XML中，需要增加判断
                            if (curItem != null)
                            {
                                TaskPaneShared.BlankBookmarkList.ItemList.Remove(curItem);
                            }
                        }
                    }
                }

                // The success message appears only when at least one bookmark was actually
                // deleted; if every DelBookMark call failed, the user sees nothing.
                if (result.Length > 0
                    && !string.IsNullOrWhiteSpace(result.ToString()))
                {
                    result.Append("删除成功");
                    MessageBox.Show(result.ToString());
                }

            }
            catch (Exception ex)
            {
                string exMessage = ex.Message; //不限制异常
                // Any exception, including a Substring failure on a malformed name, ends the loop.
                // Bookmarks already deleted stay deleted, and the finally block still saves the
                // lists.
                MessageBox.Show("删除书签失败，" + exMessage);
            }
            finally
            {
                FrmForWordMainControl.FrmMainControlManager().SaveBlankDataItemToVariable();
                FrmForWordMainControl.FrmMainControlManager().SaveDataItemToVariable();
                FrmForWordMainControl.FrmMainControlManager().SaveTableListToVariable();
            }

        }

        /// <summary>
        /// 删除全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllBK_Click(object sender, RibbonControlEventArgs e)
        {
            // Hidden in the ribbon. After a Yes, DelOutOfDateBookmark runs on the active document
            // and the whole in-memory CurrentDataItemList is cleared. Answering No changes
            // nothing.
            try
            {
                DialogResult result = MessageBox.Show("请确认是否删除所有非招标管理插件的书签！", "确认删除", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    FrmForWordMainControl.FrmMainControlManager().DelOutOfDateBookmark(Globals.ThisAddIn.Application.ActiveDocument);
                    TaskPaneShared.CurrentDataItemList.ItemList.Clear();
                }
            }
            catch (Exception ex)
            {
                //不限制异常
                MessageBox.Show("删除书签失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 添加或者修改不可编辑区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddModelItem_Click(object sender, RibbonControlEventArgs e)
        {

            // Toggles a locked region. When the selection holds content controls, they are
            // unlocked and removed; otherwise the selection is wrapped in a new locked rich-text
            // control. Its group is hidden in the ribbon, and exceptions are only traced.
            try
            {
                Word.Document curDocument = Globals.ThisAddIn.Application.ActiveDocument;
                Selection curSelection = Globals.ThisAddIn.Application.Selection;

                #region 不可编辑判断是否存在临界位置的表格

                string messgae = string.Empty;
                bool isOnTable = FrmForWordMainControl.FrmMainControlManager().ExistTablesInSelection(curDocument, out messgae);
                // The table warning is informational only; execution goes on to the add or remove
                // step either way.
                if (isOnTable)
                {
                    MessageBox.Show("检测到需要删除书签在表格内，需要使用【招标变量管理】-【显示变量列表】功能进行删除！");
                }

                #endregion


                if (curSelection != null && curSelection.Range != null)
                {
                    if (Globals.ThisAddIn.Application.Selection.ContentControls.Count > 0)
                    {
                        // ToList copies the controls first, so deleting them does not disturb the
                        // collection being enumerated.
                        foreach (Word.ContentControl item in Globals.ThisAddIn.Application.Selection.ContentControls.Cast<Word.ContentControl>().ToList())
                        {
                            // Word refuses to delete a control whose LockContentControl is set, so
                            // the lock is cleared first. Passing false to Delete keeps the text
                            // and removes only the control.
                            item.LockContentControl = false;
                            item.Delete(false);
                        }
                    }
                    else
                    {
                        Word.ContentControl customTag = curDocument.ContentControls.Add(
                           Type: Word.WdContentControlType.wdContentControlRichText,
                           Range: curSelection.Range);
                        // LockContents stops the text being edited, and LockContentControl stops
                        // the control itself being deleted, which is why the removal branch clears
                        // the second flag.
                        customTag.LockContents = true;
                        customTag.LockContentControl = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Handles the system-variable button. It drops any existing pane with the same title, then
        /// adds a fresh UCtrlBookmark("01") pane docked right at 350 pixels, refreshes its data,
        /// shows it and stores it in TaskPaneShared.bookmarkTaskPane. The two steps have separate
        /// try blocks, so a failed removal still lets the new pane be added.
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("初始化系统变量列表");
            uctrlBookmark = new UCtrlBookmark("01");
            int tpCnt = Globals.ThisAddIn.CustomTaskPanes.Count;
            try
            {
                // Scans from the last pane down and stops at the first title match, so at most one
                // pane is removed per click.
                for (int i = tpCnt - 1; i >= 0; i--)
                {
                    Microsoft.Office.Tools.CustomTaskPane tp = Globals.ThisAddIn.CustomTaskPanes[i];
                    if (tp.Title == "系统变量列表")
                    {
                        Globals.ThisAddIn.CustomTaskPanes.Remove(tp);
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }

            try
            {
                TaskPaneShared.bookmarkTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(uctrlBookmark, "系统变量列表");
                TaskPaneShared.bookmarkTaskPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
                TaskPaneShared.bookmarkTaskPane.Width = 350;
                // RefreshData runs after the control is shown and before the pane is made visible.
                uctrlBookmark.Show();
                uctrlBookmark.RefreshData();
                TaskPaneShared.bookmarkTaskPane.Visible = true;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }
        }

        /// <summary>
        /// Inserts a blank-fill bookmark. IsAllowedInsertBK must pass first, and its message is
        /// shown when it does not. The dialog then collects a display name. Exceptions are only
        /// traced.
        /// </summary>
        private void btnUserDefine_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                String errMsg, outBkMark;
                if (!FrmForWordMainControl.FrmMainControlManager().IsAllowedInsertBK(Globals.ThisAddIn.Application.ActiveDocument, out errMsg))
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                string errorMessage = "";
                string name = "";


                FrmSetBookmarkType frm = new FrmSetBookmarkType();
                frm.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)//确认插入书签
                {
                    errMsg = string.Empty;
                    // The name that AddBookMark reports in outBkMark becomes the item's
                    // DataItemId; the dialog's BookmarkName is kept only as DataItemName. This is
                    // how both delete handlers later find the item by its full bookmark name.
                    bool ret = FrmForWordMainControl.FrmMainControlManager().
                        AddBookMark(Globals.ThisAddIn.Application.ActiveDocument,
                        "evrovanItem_unprotect",
                        name,
                        false,
                        true,
                        false,
                        out outBkMark,
                        out errorMessage);
                    if (ret == true)
                    {
                        DataItem entity = new DataItem();
                        entity.DataItemId = outBkMark;
                        entity.DataItemName = frm.BookmarkName;
                        // DataType is fixed at "01" for every blank item created here.
                        entity.DataType = "01";

                        FrmForWordMainControl.FrmMainControlManager().AddBlankDataItemToVariable(entity);
                    }
                    else
                    {
                        // On failure no item is recorded, so the shared blank list stays in step
                        // with the document.
                        MessageBox.Show("插入书签失败，" + errorMessage);
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Exports the active document to PDF through WordHelper.ExportToPdf. Cancelling the dialog
        /// or a false result ends the handler silently. On success, the user may have Explorer open
        /// the folder with the file selected.
        /// </summary>
        private void btnPDF_Click(object sender, RibbonControlEventArgs e)
        {
            String header = "导出为";
            string msg = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = string.Format("{0}(*.pdf)|*.pdf", "招标管家");
            saveFileDialog.FilterIndex = 2;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing here does not change the working directory.
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = header;
            saveFileDialog.FileName = "";
            saveFileDialog.DefaultExt = "pdf";
            DialogResult saveFileResult = saveFileDialog.ShowDialog();
            if (saveFileResult == DialogResult.OK)
            {
                string savePath = saveFileDialog.FileName;
                bool saveFileResultOk = WordHelper.ExportToPdf(Globals.ThisAddIn.Application.ActiveDocument, savePath);
                if (saveFileResultOk)
                {
                    // Only the file name, not the full path, goes into the confirmation text.
                    string fileName = Path.GetFileName(savePath);
                    string message = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", fileName);
                    DialogResult drOpen = MessageBox.Show(message, "打开文件", MessageBoxButtons.YesNo);
                    if (drOpen == DialogResult.Yes)
                    {
                        FrmForWordMainControl.FrmMainControlManager().OpenFolderAndSelectFile(savePath);
                    }
                }
            }
        }

        /// <summary>
        /// Each click adds another UCtrlSystemBookmark pane. The pane is not stored anywhere, so
        /// earlier ones are left as they are. NoChange stops the user from re-docking it.
        /// </summary>
        private void btnLocation_Click(object sender, RibbonControlEventArgs e)
        {
            UCtrlSystemBookmark curCtrl = new UCtrlSystemBookmark();
            Microsoft.Office.Tools.CustomTaskPane locationPane = Globals.ThisAddIn.CustomTaskPanes.Add(curCtrl, "位置书签列表");
            locationPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
            locationPane.DockPositionRestrict =
                MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;
            locationPane.Width = 350;

            curCtrl.Show();

            locationPane.Visible = true;
        }

        #region 书签相关btn
        /// <summary>
        /// 在文档开头插入段落并添加复选框控件
        /// </summary>
        private void AddRichTextControlAtSelection()
        {
            // Inserts an empty paragraph before the first one; the new paragraph becomes paragraph
            // 1 and is selected.
            Globals.ThisAddIn.Application.ActiveDocument.Paragraphs[1].Range.InsertParagraphBefore();
            Globals.ThisAddIn.Application.ActiveDocument.Paragraphs[1].Range.Select();
            // ContentControls.Add without a range places the check box at the current selection,
            // so the Select call above is what puts it at the top of the document.
            Word.ContentControl c = Globals.ThisAddIn.Application.ActiveDocument.ContentControls
                .Add(Word.WdContentControlType.wdContentControlCheckBox);
        }

        /// <summary>
        /// 文档光标事件
        /// </summary>
        /// <param name="Sel"></param>
        private void _application_WindowSelectionChange(Word.Selection Sel)
        {
            // Only ArgumentException is caught here; the forwarded handler below catches its own
            // exceptions.
            try
            {
                #region 刷新界面
                // Nothing else in this handler depends on the timestamp.
                if ((DateTime.Now - _lastRefreshTime).Seconds > 5)
                {
                    _lastRefreshTime = DateTime.Now;
                }

                if (Sel == null)
                {
                    return;
                }
                #endregion

                // Only a non-null selection reaches the popup logic.
                exOffice1_OnSelectionChange(Sel);               
            }
            catch (System.ArgumentException ex)
            { //Bug#968 招标文件编制：打开有许多段落的文档，刚打开时，光标会出现以下报错：不能访问已关闭的文件

            }
            finally
            {
            }

        }


        /// <summary>
        /// Shows the edit popup at the mouse pointer when InitCtrlEdit accepts the selection and
        /// hides it otherwise. Every exception is caught and kept only in a local variable, so a
        /// failure leaves the popup as it was.
        /// </summary>
        private void exOffice1_OnSelectionChange(Microsoft.Office.Interop.Word.Selection sel)
        {
            try
            {
                Microsoft.Office.Interop.Word.Selection Sel = sel;

                // Cursor.Position is the mouse pointer in screen coordinates, read before any
                // other work. The popup's Location uses the same screen coordinates.
                System.Drawing.Point point1 = Cursor.Position;

                #region 判断鼠标停留到变量书签的显示修改编辑按钮相关功能
                //先判断光标是不是放到变量的标书签处

                bool result = InitCtrlEdit(sel);
                if (result)
                {
                    // Visible and Show both display the form. TopMost keeps it above the Word
                    // window, and Location is set last, after the form is on screen.
                    ctrlEditDataItem1.Visible = result;
                    ctrlEditDataItem1.Show();
                    ctrlEditDataItem1.TopMost = true;
                    ctrlEditDataItem1.Location = point1;
                }
                else
                {
                    ctrlEditDataItem1.Visible = result;
                }
                #endregion
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            finally
            {

            }
        }


        /// <summary>
        /// 书签编辑按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsEdit_Click(object sender, EventArgs e)
        {
            // The edit item only hides the popup; no bookmark or list changes.
            ctrlEditDataItem1.Visible = false;
        }

        /// <summary>
        /// Deletes the bookmarks at the selection when the popup's delete item is clicked. Unlike
        /// the ribbon delete, it returns silently when nothing is found. It works on the
        /// TaskPaneShared lists as they stand: nothing is reloaded before and no Save…ToVariable
        /// method is called after. Editors in the selected range are removed before any bookmark,
        /// and exceptions are only traced.
        /// </summary>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<String> bookmarksNameList = FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(Globals.ThisAddIn.Application.ActiveDocument);
                if (bookmarksNameList == null || !(bookmarksNameList.Count > 0))
                {
                    return;
                }

                #region 删除选中区域的编辑框
                //遍历选中区域的编辑框
                WordHelper.DelEditors(Globals.ThisAddIn.Application.Selection.Range);
                #endregion

                bool res = false;
                foreach (string bkMarkName in bookmarksNameList)
                {
                    #region 书签
                    // "evrovanItem_" names are handled first; the else branch takes only plain
                    // "evrovan_" variable names.
                    if (bkMarkName.Contains("evrovanItem_"))
                    {
                        #region 操作全部书签
                        // DelBookMark's result gates only the table update; the blank-item removal
                        // further down sits outside that check.
                        res = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bkMarkName);

                        if (res)
                        {

                            #region 删除的位置书签是表格类型
                            if (bkMarkName.Contains("evrovanItem_Table"))
                            {
                                TableInfo curTableInfo = TaskPaneShared.TableInfoList.Find(p => p.bookMarkName.Equals(bkMarkName));
                                TaskPaneShared.TableInfoList.Remove(curTableInfo);
                            }
                            #endregion
                        }

                        //删除的填空书签
                        if (bkMarkName.Contains("evrovanItem_unprotect_"))
                        {

                            DataItem curItem = TaskPaneShared.BlankBookmarkList.ItemList.Find(x =>
                            x.DataItemId == bkMarkName);
                            // This runs whether or not DelBookMark succeeded. When no item
                            // matches, Remove(null) returns false without throwing.
                            TaskPaneShared.BlankBookmarkList.ItemList.Remove(curItem);
                        }
                        #endregion
                    }
                    #endregion
                    #region 变量
                    else if (bkMarkName.Contains("evrovan_")) //变量书签
                    {
                        #region 判断此书签是否属于变量列表数据
                        // For plain variable names, the id is extracted only after a successful
                        // deletion.
                        res = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bkMarkName);
                        if (res)
                        {
                            // Uses the same first-to-last-underscore cut as the ribbon delete. A
                            // name with a single underscore throws in Substring, which ends the
                            // loop and leaves the popup shown.
                            int start = bkMarkName.IndexOf("_") + 1;
                            int length = (bkMarkName.LastIndexOf("_") - start);
                            string dataItemId = bkMarkName.Substring(start, length);

                            // Only this name is skipped; later names are still processed and
                            // the popup is hidden.
                            if (TaskPaneShared.CurrentDataItemList.ItemList.FindIndex(x => x.DataItemId == dataItemId) < 0)
                                continue;

                            // As in the ribbon delete, the extracted id is passed to
                            // GetSimilarBookMark.
                            if (FrmForWordMainControl.FrmMainControlManager().GetSimilarBookMark(Globals.ThisAddIn.Application.ActiveDocument, dataItemId) <= 0)
                            {
                                TaskPaneShared.CurrentDataItemList.ItemList.RemoveAll(x => x.DataItemId == dataItemId);
                            }
                        }
                        #endregion
                    }
                    #endregion
                }

                // Reached only when every name was handled without an exception.
                ctrlEditDataItem1.Visible = false;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        #endregion

        private void btnSaveVar_Click(object sender, RibbonControlEventArgs e)
        {
            // Runs the same table-list load and content-control step as ribbon Load.
            InitDocument();
        }

        private void btnLog_Click(object sender, RibbonControlEventArgs e)
        {
            // Opens Explorer on the logs folder under GetWorkPath() with today's file selected.
            // The file name is the current local date as eight digits (year, month, day) plus
            // ".log". Explorer is started whether or not that file exists.
            ProcessStartInfo procStartInfo = new ProcessStartInfo("Explorer.exe");
            procStartInfo.Arguments = "/e,/select," + string.Format(@"{0}\logs\{1}.log", FrmForWordMainControl.FrmMainControlManager().GetWorkPath(), DateTime.Now.ToString("yyyyMMdd"));
            Process.Start(procStartInfo);
        }

        private void btnCheckBox_Click(object sender, RibbonControlEventArgs e)
        {
            // Adds a check-box content control over the selection and ticks it.
            Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection curSelection = Globals.ThisAddIn.Application.Selection;
            if (curSelection != null && curSelection.Range != null)
            {
                Microsoft.Office.Interop.Word.ContentControl customTag = doc.ContentControls.Add(
                                Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlCheckBox,
                                curSelection.Range);
                customTag.Checked = true;
            }
        }

        private void btnCombox_Click(object sender, RibbonControlEventArgs e)
        {
            // Adds a combo-box content control over the selection with three entries. Their
            // display text and values are "1", "2" and "3", at indexes 1 to 3.
            Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection curSelection = Globals.ThisAddIn.Application.Selection;
            if (curSelection != null && curSelection.Range != null)
            {
                Microsoft.Office.Interop.Word.ContentControl customTag = doc.ContentControls.Add(
                                Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlComboBox,
                                curSelection.Range);

                Microsoft.Office.Interop.Word.ContentControl temp = customTag;
                temp.DropdownListEntries.Add("1", "1", 1);
                temp.DropdownListEntries.Add("2", "2", 2);
                temp.DropdownListEntries.Add("3", "3", 3);
            }
        }

        private void btnLock_Click(object sender, RibbonControlEventArgs e)
        {
            // Switches between read-only protection and none through Protection_Set, passing the
            // same password argument both ways. It then swaps the button's image and label and
            // flips isLocked. If Protection_Set throws, the flag, image and label keep their old
            // values because they are set afterwards.
            if (!isLocked)
            {
                FrmForWordMainControl.FrmMainControlManager().Protection_Set(Microsoft.Office.Interop.Word.WdProtectionType.wdAllowOnlyReading, "DOCUMENT_PASSWORD");
                this.btnLock.Image = global::BookMarkManager.Properties.Resources.解锁;
                this.btnLock.Label = "解锁文档";
                isLocked = true;
            }
            else
            {
                FrmForWordMainControl.FrmMainControlManager().Protection_Set(Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection, "DOCUMENT_PASSWORD");
                this.btnLock.Image = global::BookMarkManager.Properties.Resources.加锁;
                this.btnLock.Label = "加锁文档";
                isLocked = false;
            }
        }

        private void cbSystemVar_Click(object sender, RibbonControlEventArgs e)
        {
            // Hidden check box. Adds a new UCtrlBookmark("01") pane with the same title as
            // button1_Click and stores it in TaskPaneShared.bookmarkTaskPane. Unlike that handler,
            // it does not remove an existing pane first, so each call adds one more. Load also
            // calls it when the box is ticked.
            try
            {
                System.Diagnostics.Trace.WriteLine("初始化系统变量列表");
                uctrlBookmark = new UCtrlBookmark("01");
                TaskPaneShared.bookmarkTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(uctrlBookmark, "系统变量列表");
                TaskPaneShared.bookmarkTaskPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
                TaskPaneShared.bookmarkTaskPane.Width = 350;
                uctrlBookmark.Show();
                uctrlBookmark.RefreshData();
                TaskPaneShared.bookmarkTaskPane.Visible = true;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }
        }


        /// <summary>
        /// 招标系统变量列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbLocation_Click(object sender, RibbonControlEventArgs e)
        {
            // A pane is built only when there is none. A newly added custom task
            // pane starts hidden, so the toggle at the end shows it.
            if (TaskPaneShared.locationBKTaskPane == null)
            {
                // Created once; later clicks reuse the stored pane and only flip its visibility.
                uctrlLocBookmark = new UCtrlVariableList();
                TaskPaneShared.locationBKTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(uctrlLocBookmark, "已打变量列表");
                TaskPaneShared.locationBKTaskPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
                TaskPaneShared.locationBKTaskPane.DockPositionRestrict =
                    MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;
                TaskPaneShared.locationBKTaskPane.Width = 320;
                // MinimumSize on the hosted control keeps it at least 310 pixels wide, just under
                // the 320-pixel pane.
                TaskPaneShared.locationBKTaskPane.Control.MinimumSize = new Size(310, 0);
                // Hooked once with the pane, so closing the pane from its own close button also
                // unticks the ribbon check box.
                TaskPaneShared.locationBKTaskPane.VisibleChanged += new EventHandler(LocationBKTaskPaneVisibleChanged);

                uctrlLocBookmark.Show();
            }
            // When the user ticks the box, Checked changes before Click runs. The toggle then
            // shows the pane, and the VisibleChanged handler sets Checked to the value it already
            // has.
            TaskPaneShared.locationBKTaskPane.Visible = !TaskPaneShared.locationBKTaskPane.Visible;
        }

        private void LocationBKTaskPaneVisibleChanged(object sender, EventArgs e)
        {
            // Copies the pane's visibility into the check box, so a pane hidden or shown elsewhere
            // is reflected on the ribbon.
            cbLocation.Checked = TaskPaneShared.locationBKTaskPane.Visible;
        }

        /// <summary>
        /// 文档拆分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSplitDoc_Click(object sender, RibbonControlEventArgs e)
        {
            // Hidden in the ribbon. Saves each section of the active document as its own .docx,
            // numbered from 1 in section order. Each section is copied to the clipboard and pasted
            // into a new document.
            Microsoft.Office.Interop.Word.Document curDocument = Globals.ThisAddIn.Application.ActiveDocument;
            Microsoft.Office.Interop.Word.Document newDoc;

            for (int i = 1; i <= curDocument.Sections.Count; i++)
            {
                newDoc = new Word.Document();
                curDocument.Sections[i].Range.Copy();

                int trySec = 0;
                // Waits at most 10 × 300 ms = 3 seconds for text to reach the clipboard and stops
                // as soon as it does. If none arrives, the paste still runs.
                while (!Clipboard.ContainsText() && trySec < 10)
                {
                    trySec++;
                    Thread.Sleep(300);
                }

                newDoc.ActiveWindow.Selection.PasteAndFormat(Word.WdRecoveryType.wdFormatOriginalFormatting);
                // A bare file name with no folder, so where the file lands is left to Word. Each
                // section gives one file; section 2, for example, ends in "_2.docx".
                object fileName = string.Format("分节符拆分的文档_{0}.docx", i);

                object fileOpkFormat = true;
                object objFormat = false;
                object objNull = "";
                // Positional SaveAs2 arguments: the file name; FileFormat left to Word;
                // LockComments false; an empty Password; AddToRecentFiles true (fileOpkFormat); an
                // empty WritePassword; then false for ReadOnlyRecommended, EmbedTrueTypeFonts,
                // SaveNativePictureFormat, SaveFormsData and SaveAsAOCELetter. Word defaults fill
                // the rest.
                newDoc.SaveAs2(ref fileName, ref MissType, ref objFormat, ref objNull, ref fileOpkFormat, ref objNull, ref objFormat, ref objFormat,
                    ref objFormat, ref objFormat, ref objFormat, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType, ref MissType);
                // Closing with all defaults releases the new document before the next section is
                // copied.
                newDoc.Close(ref MissType, ref MissType, ref MissType);
            }
        }

        /// <summary>
        /// 插入分节符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsertSplit_Click(object sender, RibbonControlEventArgs e)
        {
            // Hidden in the ribbon. Inserts a continuous section break at the selection in the
            // active document's window; errors are only traced.
            try
            {
                Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
                Object breakType = Word.WdBreakType.wdSectionBreakContinuous;
                doc.ActiveWindow.Selection.InsertBreak(ref breakType);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

        }

        #region 表格书签
        /// <summary>
        /// 表格书签插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTableLocation_Click(object sender, RibbonControlEventArgs e)
        {
            // Inserts a table bookmark. The flag is reset to false before ParseUrlArgs, so the
            // check below sees only what that call sets, not a value left by an earlier run.
            // Unlike the other handlers, the catch rethrows with throw;, which keeps the stack
            // trace, so failures here reach the ribbon host.
            try
            {
                Consts.TableIsVisble = false;
                //获取XML文件参数
                FrmForWordMainControl.FrmMainControlManager().ParseUrlArgs();
                //判断当前招标文件类型书签插入位置是否具有此功能
                if (Consts.TableIsVisble == false)
                {
                    MessageBox.Show("该文件类型不允许插入表格书签");
                    return;
                }

                Microsoft.Office.Interop.Word.Document curDocument = Globals.ThisAddIn.Application.ActiveDocument;
                string bookMarkNameOut = string.Empty;


                #region 判断是否已经插入了表格书签，如果已经存在则提示用户不用插入
                // Any bookmark at the selection whose name starts with "evrovanItem_Table" blocks
                // a second table bookmark.
                List<String> bookmarksNameList = FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(Globals.ThisAddIn.Application.ActiveDocument);
                bool isDuplicated = false;
                if (bookmarksNameList != null && bookmarksNameList.Count > 0)
                {
                    foreach (String bkMarkName in bookmarksNameList)
                    {
                        if (bkMarkName.StartsWith("evrovanItem_Table"))
                        {
                            isDuplicated = true;
                            break;
                        }
                    }
                }
                if (isDuplicated)
                {
                    MessageBox.Show("检查当前区域已有表格书签，书签插入失败！");
                    return;
                }
                #endregion

                #region 判断是否存在表格
                string message = string.Empty;
                // Without a table in the selection, the user is asked to pick one. With a table,
                // CheckTableData must pass before the name dialog opens.
                bool isOnTable = FrmForWordMainControl.FrmMainControlManager().ExistTablesInSelection(curDocument, out message);
                if (isOnTable)
                {
                    #region 校验表格必须内部无个": , (" 特殊字符         

                    bool ret = FrmForWordMainControl.FrmMainControlManager().CheckTableData(curDocument, out message);
                    if (!ret)
                    {
                        MessageBox.Show("书签插入失败，原因：" + message);
                        return;
                    }
                    #endregion

                    FrmSetBookmarkType frm = new FrmSetBookmarkType();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    DialogResult result = frm.ShowDialog();
                    //确认插入书签
                    if (result == DialogResult.OK)
                    {
                        string errMsg = string.Empty;
                        // The string passed here contains "evrovanItem_Table". The duplicate check
                        // above and both delete handlers recognise table bookmarks by that text in
                        // the bookmark name.
                        bool status = FrmForWordMainControl.FrmMainControlManager().AddBookMarkInTable(curDocument, "evrovanItem_TableofGeneral", frm.BookmarkName, false, true, true, out bookMarkNameOut, out message);
                        if (!status)
                        {
                            MessageBox.Show("书签插入失败，原因：" + message);
                            return;
                        }
                        // The table is recorded only when insertion succeeds and a bookmark name
                        // comes back.
                        if (!string.IsNullOrWhiteSpace(bookMarkNameOut))
                        {
                            // Recorded with type "01" and no XML path. bookMarkName is the key the
                            // delete handlers use to find and remove this entry.
                            TableInfo item = new TableInfo()
                            {
                                bookMarkName = bookMarkNameOut,
                                tableName = frm.BookmarkName,
                                tableType = "01",
                                xmlPath = string.Empty
                            };
                            FrmForWordMainControl.FrmMainControlManager().AddTableItemToVariable(item);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先选择一个表格，再进行此操作！"); return;

                }
                #endregion
            }
            catch (Exception)
            {

                throw;
            }
        }



        #endregion



        /// <summary>
        /// 投标文件变量功能区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBiddingVar_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Repeats the replace-then-add steps of button1_Click for the tender list. An
                // existing pane with this title is removed, then a new UCtrlBookmark("02") pane is
                // stored in TaskPaneShared.tenderBookmarkTaskPane, docked right at 350 pixels,
                // refreshed and shown.
                int tpCnt = Globals.ThisAddIn.CustomTaskPanes.Count;
                for (int i = tpCnt - 1; i >= 0; i--)
                {
                    Microsoft.Office.Tools.CustomTaskPane tp = Globals.ThisAddIn.CustomTaskPanes[i];
                    if (tp.Title == "投标变量列表")
                    {
                        Globals.ThisAddIn.CustomTaskPanes.Remove(tp);
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }

            try
            {
                System.Diagnostics.Trace.WriteLine("初始化投标变量列表");
                uctrlTenderBookmark = new UCtrlBookmark("02");
                TaskPaneShared.tenderBookmarkTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(uctrlTenderBookmark, "投标变量列表");
                TaskPaneShared.tenderBookmarkTaskPane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
                TaskPaneShared.tenderBookmarkTaskPane.Width = 350;
                uctrlTenderBookmark.Show();
                uctrlTenderBookmark.RefreshData();
                TaskPaneShared.tenderBookmarkTaskPane.Visible = true;
            }
            catch (Exception exp)
            {
                System.Diagnostics.Trace.WriteLine(exp.Message);
            }
        }

        #region 招标设置评审方法位置书签
        /// <summary>
        /// 插入评审办法定位书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEvaLocation_Click(object sender, RibbonControlEventArgs e)
        {
            // Hidden in the ribbon. Adds an "evrovanItem_evaluationLocation" bookmark at the
            // selection through this AddBookMark overload. Its single out string is shown as the
            // message when the call fails and the string is non-empty; success is silent.
            try
            {
                Microsoft.Office.Interop.Word.Document curDocument = Globals.ThisAddIn.Application.ActiveDocument;
                string bookMarkNameOut = "";
                bool boolStatus = false;
                boolStatus = FrmForWordMainControl.FrmMainControlManager().AddBookMark(curDocument, "evrovanItem_evaluationLocation", "评审指标位置书签", false, false, true, out bookMarkNameOut);
                if (!boolStatus)
                {
                    if (!string.IsNullOrEmpty(bookMarkNameOut))
                    {
                        MessageBox.Show(bookMarkNameOut);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 插入开标一览表定位书签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenList_Click(object sender, RibbonControlEventArgs e)
        {
            // Also hidden. Follows the same steps as btnEvaLocation_Click with the
            // "evrovanItem_bidPriceLocation" string.
            try
            {
                Microsoft.Office.Interop.Word.Document curDocument = Globals.ThisAddIn.Application.ActiveDocument;
                string bookMarkNameOut = "";
                bool boolStatus = false;
                boolStatus = FrmForWordMainControl.FrmMainControlManager().AddBookMark(curDocument, "evrovanItem_bidPriceLocation", "评审指标位置书签", false, false, true, out bookMarkNameOut);
                if (!boolStatus)
                {
                    if (!string.IsNullOrEmpty(bookMarkNameOut))
                    {
                        MessageBox.Show(bookMarkNameOut);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        #endregion

        private void btnVar_Click(object sender, RibbonControlEventArgs e)
        {

        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds every ribbon control through this.Factory, places each in its group and wires
        /// each Click to its handler. The system-variable button goes to button1_Click and the
        /// delete-selection button to btnSelSystemVar_Click. Controls given Visible = false stay in
        /// the ribbon but hidden. Layout is suspended while groups are filled and resumed at the
        /// end. RibbonType ties the tab to Word document windows, and the Load handler is attached
        /// last.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.gpSystem = this.Factory.CreateRibbonGroup();
            this.btnSplitDoc = this.Factory.CreateRibbonButton();
            this.btnInsertSplit = this.Factory.CreateRibbonButton();
            this.btnSystemVar = this.Factory.CreateRibbonButton();
            this.btnBiddingVar = this.Factory.CreateRibbonButton();
            this.btnTableLocation = this.Factory.CreateRibbonButton();
            this.btnEvaLocation = this.Factory.CreateRibbonButton();
            this.btnOpenList = this.Factory.CreateRibbonButton();
            this.btnLocation = this.Factory.CreateRibbonButton();
            this.btnUserDefine = this.Factory.CreateRibbonButton();
            this.group5 = this.Factory.CreateRibbonGroup();
            this.btnAddModelItem = this.Factory.CreateRibbonButton();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.btnDeleteSelection = this.Factory.CreateRibbonButton();
            this.btnAllBK = this.Factory.CreateRibbonButton();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.btnPDF = this.Factory.CreateRibbonButton();
            this.btnSaveVar = this.Factory.CreateRibbonButton();
            this.btnLog = this.Factory.CreateRibbonButton();
            this.group6 = this.Factory.CreateRibbonGroup();
            this.btnLock = this.Factory.CreateRibbonButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.cbSystemVar = this.Factory.CreateRibbonCheckBox();
            this.cbLocation = this.Factory.CreateRibbonCheckBox();
            this.addRichTextCheckBox = this.Factory.CreateRibbonCheckBox();
            this.tab1.SuspendLayout();
            this.gpSystem.SuspendLayout();
            this.group5.SuspendLayout();
            this.group4.SuspendLayout();
            this.group3.SuspendLayout();
            this.group6.SuspendLayout();
            this.group2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.gpSystem);
            this.tab1.Groups.Add(this.group5);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Groups.Add(this.group6);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Label = "招标变量管理";
            this.tab1.Name = "tab1";
            // 
            // gpSystem
            // 
            this.gpSystem.Items.Add(this.btnSplitDoc);
            this.gpSystem.Items.Add(this.btnInsertSplit);
            this.gpSystem.Items.Add(this.btnSystemVar);
            this.gpSystem.Items.Add(this.btnBiddingVar);
            this.gpSystem.Items.Add(this.btnTableLocation);
            this.gpSystem.Items.Add(this.btnEvaLocation);
            this.gpSystem.Items.Add(this.btnOpenList);
            this.gpSystem.Items.Add(this.btnLocation);
            this.gpSystem.Items.Add(this.btnUserDefine);
            this.gpSystem.Label = "系统变量";
            this.gpSystem.Name = "gpSystem";
            // 
            // btnSplitDoc
            // 
            this.btnSplitDoc.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSplitDoc.Label = "拆分文件";
            this.btnSplitDoc.Name = "btnSplitDoc";
            this.btnSplitDoc.ShowImage = true;
            this.btnSplitDoc.Visible = false;
            this.btnSplitDoc.Click += new RibbonControlEventHandler(this.btnSplitDoc_Click);
            // 
            // btnInsertSplit
            // 
            this.btnInsertSplit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnInsertSplit.Label = "插入分节符";
            this.btnInsertSplit.Name = "btnInsertSplit";
            this.btnInsertSplit.ShowImage = true;
            this.btnInsertSplit.Visible = false;
            this.btnInsertSplit.Click += new RibbonControlEventHandler(this.btnInsertSplit_Click);
            // 
            // btnSystemVar
            // 
            this.btnSystemVar.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSystemVar.Image = global::BookMarkManager.Properties.Resources.系统自定义;
            this.btnSystemVar.Label = "系统变量";
            this.btnSystemVar.Name = "btnSystemVar";
            this.btnSystemVar.ScreenTip = "点击显示系统变量列表";
            this.btnSystemVar.ShowImage = true;
            this.btnSystemVar.SuperTip = "选择或点击将要插入书签的位置后-选择想要插入的书签-点击\"添加书签\"按钮";
            this.btnSystemVar.Click += new RibbonControlEventHandler(this.button1_Click);
            // 
            // btnBiddingVar
            // 
            this.btnBiddingVar.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnBiddingVar.Image = global::BookMarkManager.Properties.Resources.变量管理;
            this.btnBiddingVar.Label = "投标变量";
            this.btnBiddingVar.Name = "btnBiddingVar";
            this.btnBiddingVar.ScreenTip = "点击显示系统变量列表";
            this.btnBiddingVar.ShowImage = true;
            this.btnBiddingVar.SuperTip = "选择或点击将要插入书签的位置后-选择想要插入的书签-点击\"添加书签\"按钮";
            this.btnBiddingVar.Click += new RibbonControlEventHandler(this.btnBiddingVar_Click);
            // 
            // btnTableLocation
            // 
            this.btnTableLocation.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTableLocation.Image = global::BookMarkManager.Properties.Resources.表格;
            this.btnTableLocation.Label = "表格书签";
            this.btnTableLocation.Name = "btnTableLocation";
            this.btnTableLocation.ShowImage = true;
            this.btnTableLocation.Click += new RibbonControlEventHandler(this.btnTableLocation_Click);
            // 
            // btnEvaLocation
            // 
            this.btnEvaLocation.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnEvaLocation.Image = global::BookMarkManager.Properties.Resources.位置定位;
            this.btnEvaLocation.Label = "评审指标";
            this.btnEvaLocation.Name = "btnEvaLocation";
            this.btnEvaLocation.ShowImage = true;
            this.btnEvaLocation.Visible = false;
            this.btnEvaLocation.Click += new RibbonControlEventHandler(this.btnEvaLocation_Click);
            // 
            // btnOpenList
            // 
            this.btnOpenList.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnOpenList.Image = global::BookMarkManager.Properties.Resources.位置定位;
            this.btnOpenList.Label = "开标一览表";
            this.btnOpenList.Name = "btnOpenList";
            this.btnOpenList.ShowImage = true;
            this.btnOpenList.Visible = false;
            this.btnOpenList.Click += new RibbonControlEventHandler(this.btnOpenList_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLocation.Image = global::BookMarkManager.Properties.Resources.位置定位;
            this.btnLocation.Label = "评审办法位置书签";
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.ShowImage = true;
            this.btnLocation.Click += new RibbonControlEventHandler(this.btnLocation_Click);
            // 
            // btnUserDefine
            // 
            this.btnUserDefine.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnUserDefine.Image = global::BookMarkManager.Properties.Resources.编辑;
            this.btnUserDefine.Label = "添加填空书签";
            this.btnUserDefine.Name = "btnUserDefine";
            this.btnUserDefine.ShowImage = true;
            this.btnUserDefine.SuperTip = "文档锁定后允许编辑的区域";
            this.btnUserDefine.Click += new RibbonControlEventHandler(this.btnUserDefine_Click);
            // 
            // group5
            // 
            this.group5.Items.Add(this.btnAddModelItem);
            this.group5.Label = "编辑区域";
            this.group5.Name = "group5";
            this.group5.Visible = false;
            // 
            // btnAddModelItem
            // 
            this.btnAddModelItem.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAddModelItem.Image = global::BookMarkManager.Properties.Resources.不可编辑;
            this.btnAddModelItem.Label = "添加/删除不可编辑区域";
            this.btnAddModelItem.Name = "btnAddModelItem";
            this.btnAddModelItem.ShowImage = true;
            this.btnAddModelItem.SuperTip = "文档被锁定后也不能允许修改的文本区域";
            this.btnAddModelItem.Click += new RibbonControlEventHandler(this.btnAddModelItem_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.btnDeleteSelection);
            this.group4.Items.Add(this.btnAllBK);
            this.group4.Label = "删除选中书签";
            this.group4.Name = "group4";
            // 
            // btnDeleteSelection
            // 
            this.btnDeleteSelection.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnDeleteSelection.Image = global::BookMarkManager.Properties.Resources.删除;
            this.btnDeleteSelection.Label = "删除选中内容书签";
            this.btnDeleteSelection.Name = "btnDeleteSelection";
            this.btnDeleteSelection.ScreenTip = "删除选中内容书签";
            this.btnDeleteSelection.ShowImage = true;
            this.btnDeleteSelection.SuperTip = "此选项可以删除你选中段落的所有书签";
            this.btnDeleteSelection.Click += new RibbonControlEventHandler(this.btnSelSystemVar_Click);
            // 
            // btnAllBK
            // 
            this.btnAllBK.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAllBK.Image = global::BookMarkManager.Properties.Resources.删除红色;
            this.btnAllBK.Label = "删除非变量书签";
            this.btnAllBK.Name = "btnAllBK";
            this.btnAllBK.ScreenTip = "删除所有书签";
            this.btnAllBK.ShowImage = true;
            this.btnAllBK.SuperTip = "警告：此功能可以删除本文档中不是招标管理插件插入的书签";
            this.btnAllBK.Visible = false;
            this.btnAllBK.Click += new RibbonControlEventHandler(this.btnAllBK_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.btnPDF);
            this.group3.Items.Add(this.btnSaveVar);
            this.group3.Items.Add(this.btnLog);
            this.group3.Label = "文件";
            this.group3.Name = "group3";
            // 
            // btnPDF
            // 
            this.btnPDF.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnPDF.Image = global::BookMarkManager.Properties.Resources.PDF64;
            this.btnPDF.Label = "生成PDF";
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.ShowImage = true;
            this.btnPDF.Click += new RibbonControlEventHandler(this.btnPDF_Click);
            // 
            // btnSaveVar
            // 
            this.btnSaveVar.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSaveVar.Image = global::BookMarkManager.Properties.Resources.保存64;
            this.btnSaveVar.Label = "保存变量";
            this.btnSaveVar.Name = "btnSaveVar";
            this.btnSaveVar.ShowImage = true;
            this.btnSaveVar.Click += new RibbonControlEventHandler(this.btnSaveVar_Click);
            // 
            // btnLog
            // 
            this.btnLog.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLog.Image = global::BookMarkManager.Properties.Resources._1日志;
            this.btnLog.Label = "查看日志";
            this.btnLog.Name = "btnLog";
            this.btnLog.ShowImage = true;
            this.btnLog.Click += new RibbonControlEventHandler(this.btnLog_Click);
            // 
            // group6
            // 
            this.group6.Items.Add(this.btnLock);
            this.group6.Label = "加锁与解锁";
            this.group6.Name = "group6";
            // 
            // btnLock
            // 
            this.btnLock.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLock.Image = global::BookMarkManager.Properties.Resources.加锁;
            this.btnLock.Label = "加锁文档";
            this.btnLock.Name = "btnLock";
            this.btnLock.ShowImage = true;
            this.btnLock.Click += new RibbonControlEventHandler(this.btnLock_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.cbSystemVar);
            this.group2.Items.Add(this.cbLocation);
            this.group2.Items.Add(this.addRichTextCheckBox);
            this.group2.Label = "其它";
            this.group2.Name = "group2";
            // 
            // cbSystemVar
            // 
            this.cbSystemVar.Label = "显示已打系统变量列表";
            this.cbSystemVar.Name = "cbSystemVar";
            this.cbSystemVar.Visible = false;
            this.cbSystemVar.Click += new RibbonControlEventHandler(this.cbSystemVar_Click);
            // 
            // cbLocation
            // 
            this.cbLocation.Label = "显示变量列表";
            this.cbLocation.Name = "cbLocation";
            this.cbLocation.Click += new RibbonControlEventHandler(this.cbLocation_Click);
            // 
            // addRichTextCheckBox
            // 
            this.addRichTextCheckBox.Label = "编辑按钮";
            this.addRichTextCheckBox.Name = "addRichTextCheckBox";
            this.addRichTextCheckBox.Visible = false;
            this.addRichTextCheckBox.Click += new RibbonControlEventHandler(this.ToggleRichTextControlOnDocument);
            // 
            // RBBookmark
            // 
            this.Name = "RBBookmark";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab1);
            this.Load += new RibbonUIEventHandler(this.RBBookmark_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.gpSystem.ResumeLayout(false);
            this.gpSystem.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
