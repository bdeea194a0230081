/*
 * Shows a Word document's bookmarks in three switchable lists (system variables as a tree, fill-in
 * variables and table variables as flat lists) and lets the user jump to, rename or delete them.
 * Each tab button and the refresh button first calls FrmMainControlManager().InitVariableByName
 * with one of three keys, then InitDataItemTreeList binds the matching list from TaskPaneShared to
 * its view. currentTabName is the state shared by refresh and reload, so it must match the panel
 * that is in front. Cell clicks move the Word selection to the row's bookmark when it exists, and
 * the operator column's icons start rename or delete, after which the manager's Check and Save
 * calls run and the list is rebound.
 */
using BookMarkManager;
using BookMarkManager.Control;
using BookMarkManager.Model;

using BookMarkManager.Properties;

using ObjectListViewEx;
using System;

using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace BookMarkManager.View
{
    public partial class UCtrlVariableList : UserControl
    {
        /// <summary>
        /// Holds one of the keys "DataItemList", "BlankDataItemList" or "TableInfoList";
        /// btnRefresh_Click and InitDataItemTreeList branch on it, and any other value makes both
        /// do nothing for the lists.
        /// </summary>
        string currentTabName = "DataItemList";
        public UCtrlVariableList()
        {
            InitializeComponent();

            // One header style object is passed to every column of all three lists.
            HeaderFormatStyle headerFormatStyle = new HeaderFormatStyle();

            // The flag renderer must hold its rename and delete icons before the column builders
            // below assign it as the operator column's renderer.
            frBiddingFileTreeOperator.Add(OperTypes.Rename, Resources.重命名, "重命名");
            frBiddingFileTreeOperator.Add(OperTypes.Delete, Resources.删除图标, "删除");

            AddListViewColumn(olvBlankList, headerFormatStyle);
            olvBlankList.FullRowSelect = true;

            AddTreeListViewColumn(olvSystemList, headerFormatStyle);
            olvSystemList.FullRowSelect = true;

            AddListViewColumn(olvTableList, headerFormatStyle);
            olvTableList.FullRowSelect = true;

            // Starts on the system tab, which matches the Designer: that panel is added to
            // Controls first and so sits in front, and btnSystem starts with the active colors.
            FrmForWordMainControl.FrmMainControlManager().InitVariableByName("DataItemList");
            currentTabName = "DataItemList";
            InitDataItemTreeList(currentTabName);
        }
        /// <summary>
        /// The parameter hides the field of the same name, so callers must set the field themselves
        /// if refresh should follow the same tab.
        /// </summary>
        private void InitDataItemTreeList(string currentTabName)
        {
            try
            {                
                // Only the tree list calls ExpandAll, which makes ObjectListView ask
                // CanExpandGetter and ChildrenGetter for each item, and both of those query the
                // active Word document.
                if (currentTabName == "DataItemList")
                {
                    olvSystemList.SetObjects(TaskPaneShared.CurrentDataItemList.ItemList);
                    olvSystemList.Refresh();
                    olvSystemList.ExpandAll();
                }
                else if (currentTabName == "BlankDataItemList")
                {
                    olvBlankList.SetObjects(TaskPaneShared.BlankBookmarkList.ItemList);
                    olvBlankList.Refresh();
                }
                else if (currentTabName == "TableInfoList")
                {
                    olvTableList.SetObjects(TaskPaneShared.TableInfoList);
                    olvTableList.Refresh();
                }
            }
            catch (Exception ex)
            {
                // On an error the message is only traced, so the view keeps whatever objects it
                // showed before.
                Trace.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Builds the two columns used by the flat lists: a stretching hyperlink-styled name column
        /// bound to the "name" property and a fixed operator column drawn by the flag renderer.
        /// Clear runs first, so calling this again replaces the columns instead of adding to them.
        /// </summary>
        public void AddListViewColumn(FastObjectListView listView, HeaderFormatStyle headerFormatStyle)
        {
            listView.GridLines = false;
            listView.Clear();

            listView.UseAlternatingBackColors = true;
            OLVColumn nameColumn = SetOlvColumn("名称", "name", true, 200, HorizontalAlignment.Left, headerFormatStyle);
            nameColumn.Hyperlink = true;
            listView.Columns.Add(nameColumn);

            var operatorColumn = SetOlvColumn("操作", "", false, 100, HorizontalAlignment.Center, headerFormatStyle);
            operatorColumn.Renderer = frBiddingFileTreeOperator;
            // Every row in the flat lists gets the same OperTypes.All aspect, so the renderer
            // draws the same operator flags on each row.
            operatorColumn.AspectGetter = x => OperTypes.All;
            listView.Columns.Add(operatorColumn);

            SetOlvStyle(listView, 35, 35);
        }
        /// <summary>
        /// Tree version of the column setup: top-level DataItems expand into one child per matching
        /// Word bookmark, and those children are leaves.
        /// </summary>
        public void AddTreeListViewColumn(TreeListView listView, HeaderFormatStyle headerFormatStyle)
        {
            listView.GridLines = false;
            listView.Clear();
            listView.UseAlternatingBackColors = true;
            listView.TreeColumnRenderer.IsShowLines = false;
            listView.Columns.Add(SetOlvColumn("名称", "name", true, 200, HorizontalAlignment.Left, headerFormatStyle));
            OLVColumn operatorColumn = SetOlvColumn("操作", "", false, 100, HorizontalAlignment.Center, headerFormatStyle);
            operatorColumn.Renderer = frBiddingFileTreeOperator;
            // Bookmark child rows (MaxLength "2") get aspect 1 and every other row gets 0; the
            // flag renderer draws the operator cell from this value.
            operatorColumn.AspectGetter = x => {
                DataItem item = (x as DataItem);
                if (item != null && (string.Equals(item.MaxLength, "2")))
                {
                    return 1;
                }
                return 0;
            };

            listView.Columns.Add(operatorColumn);

            // Items are marked as children by MaxLength "2", which stops expansion after one
            // level. For any other DataItem, a DataItemId of "12" looks up bookmarks with the
            // pattern "_12_", and the row can expand only if at least one name comes back.
            listView.CanExpandGetter = x =>
            {
                DataItem dataItem = x as DataItem;
                if (dataItem == null) return false;

                if (string.Equals(dataItem.MaxLength, "2"))
                {
                    return false;
                }

                Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;

                List<string> bkObjects = WordHelper.GetBookmarksByName(doc, "_" + dataItem.DataItemId + "_");
                if (bkObjects != null && bkObjects.Count > 0) return true;
                return false;
            };

            // Repeats the CanExpandGetter lookup, so the two must stay in step: if one says
            // expandable and the other returns null, the tree shows an expander with no children.
            listView.ChildrenGetter = x =>
            {
                DataItem dataItem = x as DataItem;
                if (dataItem == null) return null;

                if (string.Equals(dataItem.MaxLength, "2"))
                {
                    return null;
                }
                Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;

                List<string> bkObjects = WordHelper.GetBookmarksByName(doc, "_" + dataItem.DataItemId + "_");
                if (bkObjects != null && bkObjects.Count > 0)
                {
                    List<DataItem> result = new List<DataItem>();
                    foreach (string name in bkObjects)
                    {
                        // Each child is a new DataItem whose id and display name are both the
                        // bookmark name, so later clicks on it use that name directly as the
                        // bookmark to go to or delete; MaxLength "2" is the leaf marker checked
                        // above.
                        DataItem item = new DataItem() { DataItemId = name, name = name, MaxLength = "2" };
                        result.Add(item);
                    }
                    return result;
                }
                return null;
            };
            SetOlvStyle(listView, 35, 35);
        }

        /// <summary>
        /// Applies the shared colors, row height, bottom-only grid lines and font to any
        /// ObjectListView, flat or tree.
        /// </summary>
        public void SetOlvStyle(ObjectListView olv, int headerHeight, int rowHeight)
        {
            olv.HeaderStyle = ColumnHeaderStyle.None;
            olv.AlternateRowBackColor = Color.FromArgb(250, 250, 250);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            olv.ForeColor = Color.FromArgb(51, 51, 51);
            olv.SelectedBackColor = Color.FromArgb(234, 240, 248);
            olv.SelectedForeColor = Color.FromArgb(51, 51, 51);
            olv.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);

            olv.GridLineStyle.HasTopLine = false;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = false;
            olv.GridLineStyle.HasRightLine = false;
            olv.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);
            olv.GridLineStyle.LineDashStyle = DashStyle.Solid;
            olv.UseHotItem = false;
            olv.Font = new Font("微软雅黑", 12f, GraphicsUnit.Pixel);


            // Removing each handler before adding it keeps one subscription even if this style
            // method runs more than once on the same list.
            olv.CellOver -= dataItemTreeListView_CellOver;
            olv.CellOver += dataItemTreeListView_CellOver;

            olv.CellToolTipShowing -= dataItemTreeListView_CellToolTipShowing;
            olv.CellToolTipShowing += dataItemTreeListView_CellToolTipShowing;
        }

        private void dataItemTreeListView_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The tooltip always shows the row's main item text, whichever cell is hovered.
        /// </summary>
        private void dataItemTreeListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            e.Text = e.Item.Text;
        }

        /// <summary>
        /// Builds a column whose minimum width equals its starting width, so a FillsFreeSpace
        /// column can grow but never shrink below it. The aspect name is trimmed before binding.
        /// Only a column titled "操作" is editable; for example "名称" gets IsEditable false, and a
        /// null or empty title is also non-editable.
        /// </summary>
        private OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle)
        {
            OLVColumn col = new OLVColumn();
            col.Text = title;
            col.AspectName = aspectName.Trim();
            col.FillsFreeSpace = isFillFreeSpace;
            col.Width = width;
            col.MinimumWidth = width;
            col.TextAlign = textAlignType;
            col.HeaderFormatStyle = headerFormatStyle;
            col.HeaderTextAlign = HorizontalAlignment.Center;
            col.HeaderFont = new Font("Microsoft Yahei", 13f, GraphicsUnit.Pixel);//设置表头列字体
            col.AutoCompleteEditor = true;
            col.AutoCompleteEditorMode = AutoCompleteMode.Append;
            if (!string.IsNullOrEmpty(title) && title.Equals("操作"))
                col.IsEditable = true;
            else
                col.IsEditable = false;
            return col;
        }

        /// <summary>
        /// The handler detaches itself from the clicked list for the length of the call and the
        /// finally block reattaches it, including on the early returns. While the modal rename
        /// dialog or delete prompt is open, clicks on that list do not run this handler again.
        /// </summary>
        private void olvTableList_CellClick(object sender, CellClickEventArgs e)
        {
            ((ObjectListView)sender).CellClick -= this.olvTableList_CellClick;
            try
            {
                TableInfo tableListInfo = (TableInfo)e.HitTest.RowObject;
                if (tableListInfo == null) return;

                string bookmarkName = tableListInfo.bookMarkName;
                Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
                // Navigation runs before the column check, so a click on an operator icon also
                // moves the Word selection to the bookmark first. A missing bookmark just skips
                // the jump.
                if (doc.Bookmarks.Exists(bookmarkName))
                {
                    object tableObj = bookmarkName;
                    object what = Word.WdGoToItem.wdGoToBookmark;
                    object missing = System.Reflection.Missing.Value;
                    // Word's GoTo takes every argument by ref as object; Missing.Value fills the
                    // unused Which and Count slots, and the name goes in the Name slot.
                    doc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref tableObj);
                }
                if (e.ColumnIndex == 1)
                {
                    // UserData carries the flag the renderer hit inside the operator cell; a click
                    // on empty space in that cell leaves it null and does nothing.
                    if (e.HitTest.UserData != null)
                    {
                        switch ((OperTypes)e.HitTest.UserData)
                        {
                            case OperTypes.Rename:
                                FrmSetBookmarkType frmSet_rename = new FrmSetBookmarkType();
                                frmSet_rename.StartPosition = FormStartPosition.CenterParent;
                                DialogResult dr_rename = frmSet_rename.ShowDialog();
                                if (dr_rename == DialogResult.OK)
                                {
                                    // The entry to rename is found by bookMarkName, not by the
                                    // clicked object, so the new name lands on whichever entry in
                                    // TaskPaneShared.TableInfoList carries that bookmark after
                                    // InitVariableByName has run.
                                    FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");
                                    foreach (TableInfo t in TaskPaneShared.TableInfoList)
                                    {
                                        if (t.bookMarkName == tableListInfo.bookMarkName)
                                        { 
                                           t.tableName = frmSet_rename.BookmarkName;
                                        }
                                    }                                    
                                    // The list is saved before it is rebound, so the view shows
                                    // the same objects that were just written.
                                    FrmForWordMainControl.FrmMainControlManager().SaveTableListToVariable();
                                    olvTableList.SetObjects(TaskPaneShared.TableInfoList);
                                    olvTableList.Refresh();
                                }
                                frmSet_rename.Dispose();
                                break;
                            case OperTypes.Delete:
                                // Cancelling returns at once; the finally block still reattaches
                                // the click handler.
                                DialogResult dialog = MessageBox.Show("请确认是否删除书签：" + tableListInfo.tableName, "提示", MessageBoxButtons.OKCancel);
                                if (dialog != DialogResult.OK)
                                {
                                    return;
                                }
                                bool isdel = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bookmarkName);
                                // After the bookmark is removed from the active document, the same
                                // sequence as a refresh runs: InitVariableByName, then the
                                // table-list check, then the save, then the rebind.
                                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");
                                FrmForWordMainControl.FrmMainControlManager().CheckTableInfoList();
                                FrmForWordMainControl.FrmMainControlManager().SaveTableListToVariable();
                                olvTableList.SetObjects(TaskPaneShared.TableInfoList);
                                olvTableList.Refresh();
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            finally
            {
                ((ObjectListView)sender).CellClick += this.olvTableList_CellClick;
            }
        }

        /// <summary>
        /// Same self-detaching pattern as the table list. Only a row whose DataItemList is non-null
        /// and empty reacts; any other row does nothing, not even navigation.
        /// </summary>
        private void olvBlankList_CellClick(object sender, CellClickEventArgs e)
        {
            ((ObjectListView)sender).CellClick -= this.olvBlankList_CellClick;
            try
            {
                DataItem dataItem = (DataItem)e.HitTest.RowObject;
                if (dataItem == null) return;
                if (((DataItem)e.Model).DataItemList != null)
                {
                    if (((DataItem)e.Model).DataItemList.Count == 0)
                    {
                        // For fill-in variables the DataItemId itself is the Word bookmark name
                        // used for the jump and the delete.
                        string bookmarkName = dataItem.DataItemId;
                        Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
                        if (doc.Bookmarks.Exists(bookmarkName))
                        {
                            object tableObj = bookmarkName;
                            object what = Word.WdGoToItem.wdGoToBookmark;
                            object missing = System.Reflection.Missing.Value;
                            doc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref tableObj);
                        }
                        if (e.ColumnIndex == 1)
                        {
                            // Unlike the table list, this cast has no null check on UserData; if
                            // it throws, the catch only traces the message and the finally still
                            // reattaches the handler.
                            switch ((OperTypes)e.HitTest.UserData)
                            {
                                case OperTypes.Rename:
                                    FrmSetBookmarkType frmSet_rename = new FrmSetBookmarkType();
                                    frmSet_rename.StartPosition = FormStartPosition.CenterParent;
                                    DialogResult dr_rename = frmSet_rename.ShowDialog();
                                    if (dr_rename == DialogResult.OK)
                                    {
                                        // As with tables, the match is by DataItemId after
                                        // InitVariableByName, and the renamed list is bound and
                                        // then saved.
                                        FrmForWordMainControl.FrmMainControlManager().InitVariableByName("BlankDataItemList");
                                        foreach (DataItem d in TaskPaneShared.BlankBookmarkList.ItemList)
                                        {
                                            if (d.DataItemId == dataItem.DataItemId)
                                            {
                                                d.name = frmSet_rename.BookmarkName;
                                            }
                                        }
                                        olvBlankList.SetObjects(TaskPaneShared.BlankBookmarkList.ItemList);
                                        FrmForWordMainControl.FrmMainControlManager().SaveBlankDataItemToVariable();
                                    }
                                    frmSet_rename.Dispose();
                                    break;
                                case OperTypes.Delete:
                                    DialogResult dialog = MessageBox.Show("请确认是否删除书签：" + dataItem.name, "提示", MessageBoxButtons.OKCancel);
                                    if (dialog != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    bool isdel = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bookmarkName);
                                    // Runs the same InitVariableByName, check and save order that
                                    // refresh uses for this tab before the list is rebound.
                                    FrmForWordMainControl.FrmMainControlManager().InitVariableByName("BlankDataItemList");
                                    FrmForWordMainControl.FrmMainControlManager().CheckBlankDataItems();
                                    FrmForWordMainControl.FrmMainControlManager().SaveBlankDataItemToVariable();
                                    olvBlankList.SetObjects(TaskPaneShared.BlankBookmarkList.ItemList);
                                    olvBlankList.Refresh();
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                ((ObjectListView)sender).CellClick += this.olvBlankList_CellClick;
            }
        }

        /// <summary>
        /// The outer try swallows anything thrown outside the inner one, such as the sender cast,
        /// so a failing click never reaches the control.
        /// </summary>
        private void olvSystemList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                ((ObjectListView)sender).CellClick -= this.olvSystemList_CellClick;
                try
                {
                    DataItem dataItem = (DataItem)e.HitTest.RowObject;
                    if (dataItem == null) return;
                    // Rows with child items only expand or collapse; only rows with no children
                    // act on the click.
                    if (dataItem.DataItemList != null && dataItem.DataItemList.Count > 0) return;
                    string bookmarkName = dataItem.DataItemId;
                    Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
                    if (((DataItem)e.Model).DataItemList != null)
                    {
                        if (((DataItem)e.Model).DataItemList.Count == 0)
                        {
                            // Column 0 jumps to the bookmark. Column 1, the operator column,
                            // deletes the bookmark at once with no confirmation.
                            if (e.ColumnIndex == 0)
                            {
                                if (doc.Bookmarks.Exists(bookmarkName))
                                {
                                    object tableObj = bookmarkName;
                                    object what = Word.WdGoToItem.wdGoToBookmark;
                                    object missing = System.Reflection.Missing.Value;
                                    doc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref tableObj);
                                }
                            }
                            else if (e.ColumnIndex == 1)
                            {
                                bool isdel = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bookmarkName);
                                // Refresh is called with null arguments, which it ignores. It
                                // reruns the steps for the current tab, normally the system tab
                                // here, and rebuilds the tree so the deleted bookmark's row goes
                                // away.
                                btnRefresh_Click(null, null);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    ((ObjectListView)sender).CellClick += this.olvSystemList_CellClick;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each tab button runs the same steps: InitVariableByName with the tab's key, set
        /// currentTabName, bind the list, bring its panel to the front, and give its own button the
        /// blue-and-white active colors while the other two get WhiteSmoke and DimGray.
        /// </summary>
        private void btnlocal_Click(object sender, EventArgs e)
        {
            FrmForWordMainControl.FrmMainControlManager().InitVariableByName("DataItemList");
            currentTabName = "DataItemList";
            InitDataItemTreeList(currentTabName);
            pnlSystemBKList.BringToFront();
            btnSystem.BackColor = Color.FromArgb(16, 113, 223);
            btnSystem.ForeColor = Color.White;
            btnTableList.BackColor = Color.WhiteSmoke;
            btnTableList.ForeColor = Color.DimGray;
            btnBlankBK.BackColor = Color.WhiteSmoke;
            btnBlankBK.ForeColor = Color.DimGray;
        }
        /// <summary>
        /// Here the panel comes to the front before the list is bound; the result is the same
        /// because binding does not depend on z-order.
        /// </summary>
        private void btnTableList_Click(object sender, EventArgs e)
        {
            FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");
            pnlTableBKList.BringToFront();
            currentTabName = "TableInfoList";
            InitDataItemTreeList(currentTabName);
            btnSystem.BackColor = Color.WhiteSmoke;
            btnSystem.ForeColor = Color.DimGray;
            btnTableList.BackColor = Color.FromArgb(16, 113, 223);
            btnTableList.ForeColor = Color.White;
            btnBlankBK.BackColor = Color.WhiteSmoke;
            btnBlankBK.ForeColor = Color.DimGray;
        }
        private void btnBlankBK_Click(object sender, EventArgs e)
        {
            FrmForWordMainControl.FrmMainControlManager().InitVariableByName("BlankDataItemList");
            pnlBlankBKList.BringToFront();
            currentTabName = "BlankDataItemList";
            InitDataItemTreeList(currentTabName);

            btnSystem.BackColor = Color.WhiteSmoke;
            btnSystem.ForeColor = Color.DimGray;
            btnTableList.BackColor = Color.WhiteSmoke;
            btnTableList.ForeColor = Color.DimGray;
            btnBlankBK.BackColor = Color.FromArgb(16, 113, 223);
            btnBlankBK.ForeColor = Color.White;
        }

        /// <summary>
        /// Public so other code can refresh the pane. For the current tab it runs the manager's
        /// InitVariableByName, Check and Save calls in that order, then rebinds the list. An
        /// unknown currentTabName skips the manager calls and leaves the view unchanged.
        /// </summary>
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            if (currentTabName == "DataItemList")
            {
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("DataItemList");
                FrmForWordMainControl.FrmMainControlManager().CheckDataItemList();
                FrmForWordMainControl.FrmMainControlManager().SaveDataItemToVariable();
            }
            else if (currentTabName == "BlankDataItemList")
            {
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("BlankDataItemList");
                FrmForWordMainControl.FrmMainControlManager().CheckBlankDataItems();
                FrmForWordMainControl.FrmMainControlManager().SaveBlankDataItemToVariable();
            }
            else if (currentTabName == "TableInfoList")
            {
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");
                FrmForWordMainControl.FrmMainControlManager().CheckTableInfoList();
                FrmForWordMainControl.FrmMainControlManager().SaveTableListToVariable();
            }
            InitDataItemTreeList(currentTabName);
        }
    }
}
