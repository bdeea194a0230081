/*
 * Lets the user prepare one Word document for the materials library, view it as a PDF and manage
 * the bookmarks stored in it through three side lists. RefreshData derives the document path from
 * Consts, shows its PDF in the shared Consts.PDFEditor control, then fills the system-variable,
 * fill-in and table bookmark lists on the loader's worker thread from the document variables
 * DataItemList, BlankDataItemList and TableInfoList plus the bookmarks themselves. Editing happens
 * on a copy in the buffer directory started with Process.Start; a background watcher waits until
 * the copy is released, copies it back, rebuilds the PDF and reloads the lists. Importing a local
 * or library file overwrites the document and runs the same PDF and list refresh. List clicks jump
 * to a bookmark's page or delete, rename or edit an entry, then write the list back into its
 * variable and reload the PDF.
 */
using Aspose.Words;
using Comm.Controls;
using Comm.Controls.Asynchronous;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Model;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Properties;
using WELRITEC.TableLibManager;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ObjectListViewEx;
using PDF.Helper;
using WELRITEC.MinTemplateModels.DataItems;
using static ObjectListViewEx.ObjectListView;
using static WELRITEC.BaseLibrary.SettingConfig;
using static WELRITEC.BaseLibrary.ServicesConfig;
using Thread_Invoke = System.Threading.Thread;
using Timer_Invoke = System.Windows.Forms.Timer;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.MaterialsManagerForChoice
{
    public partial class FrmForWordNewEdit : Form
    {
        #region 全局变量
        /// <summary>
        /// Flags passed to _lopen in IsFileOpened: read-write access with no sharing denied, so the
        /// open is refused when another process holds the file with a share mode that excludes this
        /// access, or when the file cannot be opened at all.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// The value _lopen returns when the open fails; IsFileOpened compares its result against
        /// it.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// Set in RefreshData from Consts.EditPath and Consts.fileName; the PDF path, the buffer
        /// copy's name and the table XML folder are all derived from it, so it must be set before
        /// any load, import or list call.
        /// </summary>
        private String currentFileFullName = "";//当前打开文件地址
        /// <summary>
        /// Same folder and base name as the document with a .pdf extension, e.g. D:\edit\ch1.docx
        /// gives D:\edit\ch1.pdf; reassigned by the load, refresh, table edit and watcher code.
        /// </summary>
        private string _pdfPath = "";//当前打开文件的pdf格式地址
        private string _paraStr = string.Empty;
        /// <summary>
        /// Chooses, through GetPDFDefaultTypeBySignMethod, which PDF control type is created while
        /// Consts.PDFEditor is still null.
        /// </summary>
        public SignBtnVisibleEnum currentSignBtnType = SignBtnVisibleEnum.signNull;//用来控制当前按钮类型
        /// <summary>
        /// Replaced in RefreshData from the template type code; its tableVisible value goes into
        /// the startup parameter written to the editing copy.
        /// </summary>
        TemplateCategory _templateCategory = new TemplateCategory();//当前书签类型
        /// <summary>
        /// 当前获取文件方式
        /// </summary>
        public FileChoiceGetMethod fileGetMethod = FileChoiceGetMethod.LocalFile;
        /// <summary>
        /// 委托事件
        /// </summary>
        /// <param name="templateTypeCode">模板类型</param>
        /// <param name="materialId">素材ID</param>
        public delegate void UpdateMaterialChapterID(string templateTypeCode, string materialId);
        /// <summary>
        /// 监听内容修改委托事件
        /// </summary>
        public event UpdateMaterialChapterID UpdateMaterialChapterIDHandle;

        /// <summary>
        /// Tables read from the TableInfoList document variable; GetTableInfoList replaces it and
        /// the table list view shows it.
        /// </summary>
        private List<TableInfo> tableInfoList = new List<TableInfo>();
        /// <summary>
        /// One group per data item that has at least one bookmark in the document, each holding
        /// those bookmarks; rebuilt from scratch by InitDataBookMarkList.
        /// </summary>
        private List<DataBookmark> dataBookMarkList = new List<DataBookmark>();
        /// <summary>
        /// The deserialized DataItemList variable; deleting a data item's last bookmark removes the
        /// item here and rewrites the variable.
        /// </summary>
        private DataItemList dataItemList = new DataItemList();
        /// <summary>
        /// Items of the BlankDataItemList variable; the fill-in list shows them, and each item's
        /// DataItemId is also the name of its bookmark.
        /// </summary>
        private DataItemList blankDataIItemList = new DataItemList();
        /// <summary>
        /// Number of data-item bookmarks shown in the system-variable tab title; counted up in
        /// InitDataBookMarkList and decremented by each delete in the tree.
        /// </summary>
        private int bookMarkCount = 0;

        /// <summary>
        /// 解决跨线程操作控件的问题
        /// </summary>
        public static System.Object locker = new System.Object();
        #endregion

        #region 初始化
        /// <summary>
        /// Setting CheckForIllegalCrossThreadCalls to false applies to every control in the
        /// process, and clearing Consts.PDFEditor makes the next load create a fresh PDF control
        /// instead of reusing the shared one.
        /// </summary>
        public FrmForWordNewEdit(string paraStr)
        {
            InitializeComponent();
            _paraStr = paraStr;
            Control.CheckForIllegalCrossThreadCalls = false;
            Consts.PDFEditor = null;
        }
        /// <summary>
        /// 打开word编辑模式
        /// </summary>
        /// <param name="tenderStructFilePath">模板文件路径</param>
        /// <param name="tenderStructName">模板名称</param>
        /// <param name="tenderStructCode">模板类型</param>
        /// <param name="_fileID">文件ID</param>
        /// <param name="_accessToken"></param>
        public FrmForWordNewEdit(string tenderStructFilePath = "", string tenderStructName = "", string tenderStructCode = "", string _fileID = "", string _accessToken = "")
        {
            InitializeComponent();
            // Builds the parameter string in query form, e.g.
            // templatePath=a.docx&fileName=ch1&templateTypeCode=X&fileID=7&accesstoken=t, with the
            // values inserted as given. Unlike the other constructor, this one leaves cross-thread
            // checking and Consts.PDFEditor as they are.
            _paraStr = $"templatePath={tenderStructFilePath}&fileName={tenderStructName}&templateTypeCode={tenderStructCode}&fileID={_fileID}&accesstoken={_accessToken}";
        }

        private void FrmForWordNewEdit_Load(object sender, EventArgs e)
        {
            // Only the table list gets the hot-item style here; the other two lists keep their
            // designer colours.
            InitHotItem(olvTableListView);
        }

        /// <summary>
        /// 改变ObjectListView的颜色样式，Hot样式
        /// </summary>
        /// <param name="olv"></param>
        private void InitHotItem(ObjectListView olv)
        {
            // Hot-item highlighting without translucency or the explorer theme; selected rows use
            // white background and black text, focused or not, so selection changes a row's look
            // only slightly.
            olv.UseTranslucentHotItem = false;
            olv.UseHotItem = true;
            olv.UseExplorerTheme = false;
            olv.ForeColor = Color.FromArgb(85, 85, 85);
            olv.BackColor = Color.White;
            olv.GridLineStyle.HasTopLine = false;
            olv.SelectedBackColor = Color.White;
            olv.SelectedForeColor = Color.Black;
            olv.UnfocusedSelectedBackColor = Color.White;
            olv.UnfocusedSelectedForeColor = Color.Black;
            // Also decides whether the library-template import link shows: only the setting
            // SingleFileVisible equal to "true" in any letter case makes it visible, any other
            // value hides it.
            var SingleFileVisible = SystemConfigManager().GetAppSettingsKeyNewValue("SingleFileVisible");
            lblImportTemplate.Visible = SingleFileVisible.ToLower() == "true" ? true : false;
        }
        #endregion

        #region 表格相关
        /// <summary>
        /// 如果是第一次编辑文件，生成表格对应的Xml文件
        /// </summary>
        public void CreateTableXmlFile()
        {
            try
            {
                // Refreshes tableInfoList from the document; when the variable lists no tables,
                // nothing else in this method runs.
                GetTableInfoList();
                if (tableInfoList.Count > 0)
                {
                    //文件名
                    var fileNameWithoutExt = Path.GetFileNameWithoutExtension(currentFileFullName);
                    //当前word文件的父目录
                    var parentPath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, fileNameWithoutExt);

                    //父目录不存在则创建
                    if (!Directory.Exists(parentPath))
                    {
                        // The folder named after the document's base name, e.g. D:\edit\ch1 for
                        // D:\edit\ch1.docx, holds all of that document's table XML files.
                        Directory.CreateDirectory(parentPath);
                    }

                    //创建后的表格对象集合
                    var tableInfos = new List<TableInfo>();

                    //文件详细路径
                    string fileTableXmlPath = "";
                    try
                    {
                        StringBuilder sbReturn = new StringBuilder();

                        foreach (var tableInfo in tableInfoList)
                        {
                            //文件地址
                            string xmlPath = string.Empty;
                            // A table without a stored path gets one inside that folder, such as
                            // ch1\<32 hex digits>.xml from a new GUID; it is stored relative to
                            // the document's folder, which is how EditTableBookMarkInfo resolves
                            // it later.
                            if (string.IsNullOrEmpty(tableInfo.xmlPath))
                            {
                                xmlPath = Path.Combine(fileNameWithoutExt, Guid.NewGuid().ToString("N") + ".xml");
                            }
                            else
                            {
                                xmlPath = tableInfo.xmlPath;
                            }
                            //对应文件地址
                            var tableFilePath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, xmlPath);
                            // Only a missing file is created and then filled from the table at the
                            // bookmark, so an XML file that already exists keeps its contents.
                            if (!File.Exists(tableFilePath))
                            {
                                File.Create(tableFilePath).Close();

                                //获取文件对应书签的Word
                                AsposeWordEx.GetTableXMLFile(currentFileFullName, tableFilePath, tableInfo.bookMarkName, ref fileTableXmlPath);
                            }

                            // tableInfos collects only tables whose file now exists; a table whose
                            // file could not be made is reported below and left out of the list
                            // written back in the finally block.
                            if (File.Exists(tableFilePath))
                            {
                                tableInfo.xmlPath = xmlPath;
                                tableInfos.Add(tableInfo);
                            }
                            else
                            {
                                sbReturn.Append(string.Format($"{tableInfo.tableName}创建失败"));
                                sbReturn.Append("\r\n");
                            }
                        }
                        if (!string.IsNullOrEmpty(sbReturn.ToString()))
                        {
                            // One modal message lists every table that failed, one per line.
                            FrmMessage.ShowModal(sbReturn.ToString());
                        }


                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                        tableInfos = tableInfoList;
                    }
                    finally
                    {
                        // Runs even after an exception in the loop. The TableInfoList variable is
                        // then rewritten with the full tableInfoList, as the list view shows.
                        var tableInfoStr = FrmForWordMainControl.FrmMainControlManager().GetTableInfoListStr(tableInfos);
                        //更新当前打开的文件
                        AsposeWordEx.SetVariablesContent(currentFileFullName, "TableInfoList", tableInfoStr);
                        olvTableListView.SetObjects(tableInfoList);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from reading the document or creating the folder end up here and are only
                // logged.
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// 获取当前打开文件的所有表格信息列表
        /// </summary>
        /// <returns></returns>
        public List<TableInfo> GetTableInfoList()
        {
            // Opens the document with Aspose.Words on every call and deserializes the
            // TableInfoList variable with "data" as the root element name.
            try
            {
                string hiddenstatus = "";
                Document doc = new Document(currentFileFullName);
                var tableInfoListStr = AsposeWordEx.GetVariablesContent(doc, "TableInfoList", ref hiddenstatus);
                if (!string.IsNullOrEmpty(tableInfoListStr))
                {
                    tableInfoList = XmlSerializerHelper.Deserializer<List<TableInfo>>(tableInfoListStr.ToString(), "data");
                }
                else
                {
                    // An empty TableInfoList variable clears the previously loaded list.
                    tableInfoList = new List<TableInfo>();
                }
                // Returns the same list object that is stored in the field.
                return tableInfoList;
            }
            catch (Exception ex)
            {
                // On failure the caller gets a new empty list, while the field keeps whatever it
                // held before, so code reading tableInfoList directly still sees the earlier
                // tables.
                LogHelper.WriteLog(ex.Message);
                return new List<TableInfo>();
            }
        }
        /// <summary>
        /// 初始化表格列表
        /// </summary>
        public void InitTableInfoListView()
        {
            // Called from asynchLoadBookMarkList; the view changes go through Invoke so they run
            // on the form's thread.
            try
            {
                GetTableInfoList();
                this.Invoke(new MethodInvoker(() =>
                {
                    // The blank panel covers the list when there are no tables; SetObjects still
                    // runs, so an empty list clears the old rows.
                    if (tableInfoList != null && tableInfoList.Count > 0)
                    {
                        pnlTableBlank.Visible = false;
                    }
                    else
                    {
                        pnlTableBlank.Visible = true;
                    }

                    olvTableListView.SetObjects(tableInfoList);
                    olvTableListView.TreeColumnRenderer.IsShowLines = false;
                    olvTableListView.Refresh();
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Tab page 2 is the table tab because the designer adds the data, fill-in and
                // table pages in that order; the count is written even after a failure, e.g. three
                // tables give 表格书签(3).
                tabBookMarkList.TabPages[2].Text = "表格书签(" + tableInfoList.Count.ToString() + ")";
            }
        }
        #endregion

        #region 数据项TreeView，表格TreeView相关功能初始化,布尔标签列表
        /// <summary>
        /// Wires the operation column of all three lists to one shared flag renderer; each column's
        /// AspectGetter returns an OperType per row and the renderer shows the label registered for
        /// that value.
        /// </summary>
        private void InitBookMarkViewComponent()
        {
            try
            {
                // The three operation labels, each with a transparent image and the skin
                // background colour; OperType.None has no label registered.
                FlagRendererEx frEdit = new FlagRendererEx();
                frEdit.Add(OperType.Delete, Resources.Transparent, "【删除】", Colors.SKIN_BG);
                frEdit.Add(OperType.Rename, Resources.Transparent, "【重命名】", Colors.SKIN_BG);
                frEdit.Add(OperType.Edit, Resources.Transparent, "【编辑】", Colors.SKIN_BG);

                //BookmarkItem类
                olvDataOperator.AspectGetter = delegate (object x)
                {
                    if (x != null)
                    {
                        // Only leaf rows, the BookmarkItem entries, get the delete action;
                        // DataBookmark group rows fall through to None.
                        if (x is BookmarkItem)
                        {
                            BookmarkItem bookmarkItem = (BookmarkItem)x;
                            if (bookmarkItem != null)
                            {
                                return OperType.Delete;
                            }
                            else
                            {
                                return OperType.None;
                            }
                        }
                    }
                    return OperType.None;
                };
                olvDataOperator.Renderer = frEdit;

                //Bookmark类
                olvBlankBKOper.AspectGetter = delegate (object x)
                {
                    if (x != null)
                    {
                        // Every non-null fill-in row offers rename.
                        return OperType.Rename;
                    }
                    else
                        return OperType.None;
                };

                olvBlankBKOper.Renderer = frEdit;
                olvBlankBookMark.TreeColumnRenderer.IsShowLines = false;

                //TableInfo类
                olvTableBKOper.AspectGetter = delegate (object x)
                {
                    if (x != null)
                    {
                        // Every non-null table row offers edit.
                        return OperType.Edit;
                    }
                    else
                        return OperType.None;
                };
                olvTableBKOper.Renderer = frEdit;
                olvTableListView.TreeColumnRenderer.IsShowLines = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// 获取表格书签列表并初始化
        /// </summary>
        public void InitBlankBookMarkListView()
        {
            // Reloads the fill-in list from the BlankDataItemList variable; the field is reset
            // first, so an empty variable leaves an empty list.
            try
            {
                blankDataIItemList = new DataItemList();
                string hiddenstatus = "";
                Document doc = new Document(currentFileFullName);

                var blankDataItemListStr = AsposeWordEx.GetVariablesContent(doc, "BlankDataItemList", ref hiddenstatus);
                if (!string.IsNullOrEmpty(blankDataItemListStr))
                {
                    blankDataIItemList = XmlSerializerHelper.Deserializer<DataItemList>(blankDataItemListStr.ToString());
                }
                // List updates are marshalled to the form's thread because this runs on the
                // loader's worker.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (blankDataIItemList.ItemList != null && blankDataIItemList.ItemList.Count > 0)
                    {
                        pnlBlank.Visible = false;
                    }
                    else
                    {
                        pnlBlank.Visible = true;
                    }

                    olvBlankBookMark.SetObjects(blankDataIItemList.ItemList);
                    olvBlankBookMark.TreeColumnRenderer.IsShowLines = false;
                    olvBlankBookMark.Refresh();
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Tab page 1 is the fill-in tab; e.g. two items give 填空书签(2).
                tabBookMarkList.TabPages[1].Text = "填空书签(" + blankDataIItemList.ItemList.Count.ToString() + ")";
            }
        }
        /// <summary>
        /// 初始化数据项列表
        /// </summary>
        public void InitDataItemListView()
        {
            // Only displays dataBookMarkList, which InitDataBookMarkList must have filled
            // beforehand.
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    dataItemTreeListView.Refresh();
                    // With no groups the blank panel is shown but the tree keeps whatever rows it
                    // already had.
                    if (dataBookMarkList != null && dataBookMarkList.Count > 0)
                    {

                        pnlDataBlank.Visible = false;
                        // ExpandAll opens every group so each bookmark row is visible at once.
                        dataItemTreeListView.SetObjects(dataBookMarkList);
                        dataItemTreeListView.ExpandAll();
                        dataItemTreeListView.TreeColumnRenderer.IsShowLines = false;
                    }
                    else
                    {
                        pnlDataBlank.Visible = true;
                    }
                }));

                this.Invoke(new MethodInvoker(() =>
                {
                    // A group exposes its SubItemList as children; bookmark rows and empty groups
                    // return null and so stay leaves.
                    dataItemTreeListView.ChildrenGetter = delegate (object x)
                    {
                        DataBookmark dataBookMark = x as DataBookmark;
                        if (dataBookMark == null) return null;
                        List<BookmarkItem> dataItemList = dataBookMark.SubItemList;
                        if (dataItemList != null && dataItemList.Count > 0) return dataItemList;
                        return null;
                    };
                }));

                this.Invoke(new MethodInvoker(() =>
                {
                    // Must agree with ChildrenGetter: only a DataBookmark with at least one
                    // sub-item can be expanded.
                    dataItemTreeListView.CanExpandGetter = delegate (object x)
                    {
                        DataBookmark dataBookMark = x as DataBookmark;
                        if (dataBookMark == null) return false;
                        if (dataBookMark.SubItemList != null && dataBookMark.SubItemList.Count > 0) return true;
                        return false;
                    };
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 初始化数据项书签书签列表
        /// </summary>
        public void InitDataBookMarkList()
        {
            // Builds the grouped list from the DataItemList variable and the document's bookmarks;
            // each data item's DataItemId is the name its bookmarks are searched by.
            try
            {
                string hiddenstatus = "";
                // Count and groups are reset first, so a failed read leaves an empty list and a
                // zero in the tab title.
                bookMarkCount = 0;
                dataBookMarkList = new List<DataBookmark>();
                var data = AsposeWordEx.GetVariablesContent(currentFileFullName, "DataItemList", ref hiddenstatus);
                if (!string.IsNullOrEmpty(data))
                {
                    dataItemList = XmlSerializerHelper.Deserializer<DataItemList>(data.ToString());
                    foreach (var dataItem in dataItemList.ItemList)
                    {
                        // BookMarkType "01" comes from formatting the number 1 with two digits.
                        var dataBk = new DataBookmark
                        {
                            BookMarkType = 1.ToString("00"),
                            DataItemId = dataItem.DataItemId,
                            BookMarkItemName = dataItem.DataItemName,
                            SubItemList = new List<BookmarkItem>()
                        };
                        // Every bookmark found for the item's id becomes one leaf row carrying its
                        // bookmark name and text, and each one adds to the tab count.
                        var bookmarkItems = AsposeWordEx.Instance.GetAllBookMarksByName(currentFileFullName, dataItem.DataItemId);
                        foreach (var bookmark in bookmarkItems)
                        {
                            var bookMarkItem = new BookmarkItem
                            {
                                DataItemId = dataItem.DataItemId,
                                BookMarkItemName = bookmark.Name,
                                BookMarkItemText = bookmark.Text
                            };
                            bookMarkCount++;
                            dataBk.SubItemList.Add(bookMarkItem);
                        }
                        // Data items with no bookmark in the document are left out of the tree.
                        if (dataBk.SubItemList.Count > 0)
                        {
                            //不存在则添加.dataBookMarkList没有包括dataBk.DataItemId的项
                            if (!dataBookMarkList.Exists(p => p.DataItemId == dataBk.DataItemId))
                            {
                                dataBookMarkList.Add(dataBk);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取数据项书签失败", ex);
            }
            finally
            {
                // Tab page 0 is the system-variable tab; its title shows the bookmark count, not
                // the group count, e.g. groups of 3 and 1 bookmarks give 系统变量(4).
                tabBookMarkList.TabPages[0].Text = "系统变量(" + bookMarkCount.ToString() + ")";
            }
        }

        /// <summary>
        /// 鼠标经过操作列时显示手型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olv_CellOver(object sender, CellOverEventArgs e)
        {
            // Shared by all three lists: the hand cursor shows over a row's operation cell,
            // recognised by the column's DataType being OperType, and the arrow everywhere else,
            // including empty space below the rows.
            var olv = (ObjectListView)sender;
            if (e.Model != null && e.Column.DataType == typeof(OperType))
            {
                olv.Cursor = Cursors.Hand;
                return;
            }
            olv.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 表格书签列表点击：定位、删除、重命名、编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvTableListView_CellClick(object sender, CellClickEventArgs e)
        {
            // The handler detaches itself while it runs, so clicks raised while its dialogs or the
            // PDF reload are pending do not start a second run; finally reattaches it on every
            // path, early returns included.
            olvTableListView.CellClick -= olvTableListView_CellClick;
            try
            {
                if (!string.IsNullOrEmpty(e.Column.Text))
                {
                    var tableInfo = (TableInfo)e.HitTest.RowObject;
                    // A click on empty space has no row object and does nothing.
                    if (tableInfo == null)
                    {
                        return;
                    }
                    //点击名称列则跳转到书签所在页
                    if (e.ColumnIndex == 0)
                    {
                        // The name column moves the viewer to the bookmark's page; nothing happens
                        // without a PDF control or when the page index isn't positive.
                        if (Consts.PDFEditor == null || Consts.PDFEditor.Control == null)
                        {
                            return;
                        }
                        string err = "";
                        int pageIndex = AsposeWordEx.GetBookmarkPageIndex(currentFileFullName, tableInfo.bookMarkName, ref err);
                        if (Consts.PDFEditor.Control != null && pageIndex > 0)
                        {
                            Consts.PDFEditor.CurrPage = pageIndex;
                        }
                        return;
                    }
                    // The operation comes from the hit test's user data; a missing value counts as
                    // None and skips the write-back below.
                    var operType = e.HitTest.UserData != null ? (OperType)e.HitTest.UserData : OperType.None;
                    switch (operType)
                    {
                        case OperType.Delete:
                            {
                                // Cancelling the confirmation returns before anything is written.
                                if (FrmMessage.Show("确认要删除该书签？", "删除", FrmMessageType.Question) == DialogResult.Cancel) return;
                                // The entry leaves the list only when the document bookmark was
                                // deleted; the list entry is matched by bookmark name.
                                if (AsposeWordEx.DeleteBookMarkById(currentFileFullName, tableInfo.bookMarkName))
                                {
                                    var table = tableInfoList.FirstOrDefault(p => p.bookMarkName == tableInfo.bookMarkName);
                                    if (table != null)
                                    {
                                        tableInfoList.Remove(table);
                                    }
                                }
                                break;
                            }
                        case OperType.Rename:
                            {
                                var frmRename = new FrmRenameBookmark(tableInfo.tableName);
                                // Rename changes only the listed table name, not the bookmark in
                                // the document.
                                if (frmRename.ShowDialog() == DialogResult.OK)
                                {
                                    var table = tableInfoList.FirstOrDefault(p => p.bookMarkName == tableInfo.bookMarkName);
                                    if (table != null)
                                    {
                                        table.tableName = frmRename.BookmarkName;
                                    }
                                }
                                else
                                {
                                    frmRename.Close();
                                    return;
                                }
                                break;
                            }
                        case OperType.Edit:
                            {
                                // A cancelled or failed table edit returns without rewriting the
                                // variable or reloading the PDF.
                                if (!EditTableBookMarkInfo(tableInfo))
                                {
                                    return;
                                }
                                break;
                            }
                    }
                    // After any operation the list goes back into the TableInfoList variable, the
                    // view is refreshed and the PDF is rebuilt from the document and reloaded.
                    if (operType != OperType.None)
                    {
                        var tableInfoStr = FrmForWordMainControl.FrmMainControlManager().GetTableInfoListStr(tableInfoList);
                        AsposeWordEx.SetVariablesContent(currentFileFullName, "TableInfoList", tableInfoStr);
                        olvTableListView.SetObjects(tableInfoList);
                        olvTableListView.Refresh();
                        ResfreshPdfFile(1);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加数据项失败。", ex);
                FrmMessage.Show("添加数据项失败。" + ex.Message);
            }
            finally
            {
                olvTableListView.CellClick += olvTableListView_CellClick;
            }
        }

        /// <summary>
        /// 填空书签列表点击：定位、删除、重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvBlankBookMark_CellClick(object sender, CellClickEventArgs e)
        {
            // Same detach-and-reattach guard as the table list's click handler.
            olvBlankBookMark.CellClick -= olvBlankBookMark_CellClick;
            try
            {
                if (!string.IsNullOrEmpty(e.Column.Text))
                {
                    var item = (DataItem)e.HitTest.RowObject;
                    var operType = e.HitTest.UserData != null ? (OperType)e.HitTest.UserData : OperType.None;
                    //点击名称列则跳转到书签所在页
                    if (e.ColumnIndex == 0)
                    {
                        if (Consts.PDFEditor == null)
                        {
                            return;
                        }
                        string err = "";
                        // Fill-in bookmarks are named by their DataItemId, so the id is what
                        // locates the page.
                        int pageIndex = AsposeWordEx.GetBookmarkPageIndex(currentFileFullName, item.DataItemId, ref err);
                        if (Consts.PDFEditor.Control != null && pageIndex > 0)
                        {
                            Consts.PDFEditor.CurrPage = pageIndex;
                        }
                        return;
                    }
                    // Actions only run for the column titled 操作.
                    if (e.Column.Text.Equals("操作"))
                    {
                        if (operType == OperType.Delete)
                        {
                            if (FrmMessage.Show(string.Format("确认要删除{0}书签？", item.DataItemName), "删除", FrmMessageType.Question) == DialogResult.Cancel) return;
                            // The item leaves the list only when the document bookmark was
                            // deleted; RefreshObjects then redraws the remaining rows.
                            if (AsposeWordEx.DeleteBookMarkById(currentFileFullName, item.DataItemId))
                            {
                                var dataItem = blankDataIItemList.ItemList.FirstOrDefault(p => p.DataItemId == item.DataItemId);
                                if (dataItem != null)
                                {
                                    blankDataIItemList.ItemList.Remove(dataItem);
                                    olvBlankBookMark.RefreshObjects(blankDataIItemList.ItemList);
                                }
                            }
                        }
                        if (operType == OperType.Rename)
                        {
                            var frmRename = new FrmRenameBookmark(item.DataItemName);
                            if (frmRename.ShowDialog() == DialogResult.OK)
                            {
                                // Rename changes only DataItemName; the bookmark keeps its id as
                                // name, so page jumps and deletes still find it.
                                var dataItem = blankDataIItemList.ItemList.FirstOrDefault(p => p.DataItemId == item.DataItemId);
                                if (dataItem != null)
                                {
                                    dataItem.DataItemName = frmRename.BookmarkName;
                                }
                                olvBlankBookMark.SetObjects(blankDataIItemList.ItemList);
                                olvBlankBookMark.Refresh();
                            }
                            else
                            {
                                frmRename.Close();
                                return;
                            }
                        }
                        // Any action writes the list back to BlankDataItemList, updates the tab
                        // count and rebuilds the PDF.
                        if (operType != OperType.None)
                        {
                            var blankDataItemListStr = FrmForWordMainControl.FrmMainControlManager().GetDataItemListStr(blankDataIItemList);
                            AsposeWordEx.SetVariablesContent(currentFileFullName, "BlankDataItemList", blankDataItemListStr);
                            tabBookMarkList.TabPages[1].Text = "填空书签(" + blankDataIItemList.ItemList.Count.ToString() + ")";
                            olvBlankBookMark.SetObjects(blankDataIItemList.ItemList);
                            olvBlankBookMark.Refresh();
                            ResfreshPdfFile(1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加数据项失败。", ex);
                FrmMessage.Show("添加数据项失败。" + ex.Message);
            }
            finally
            {
                olvBlankBookMark.CellClick += olvBlankBookMark_CellClick;
            }
        }

        /// <summary>
        /// 数据项书签列表点击：定位、删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataItemTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            // Same detach-and-reattach guard as the other two lists.
            dataItemTreeListView.CellClick -= dataItemTreeListView_CellClick;
            try
            {
                // Only bookmark rows act; clicks on group rows or empty space do nothing.
                if (e.Column != null && !string.IsNullOrEmpty(e.Column.Text) && e.Item.RowObject is BookmarkItem)
                {
                    var item = (BookmarkItem)e.Item.RowObject;
                    if (item == null)
                    {
                        return;
                    }
                    //点击名称列则跳转到书签所在页
                    if (e.ColumnIndex == 0)
                    {
                        if (Consts.PDFEditor == null)
                        {
                            return;
                        }
                        string err = "";
                        // Data-item bookmarks are located by their own bookmark name rather than
                        // by the data item id.
                        int pageIndex = AsposeWordEx.GetBookmarkPageIndex(currentFileFullName, item.BookMarkItemName, ref err);
                        if (Consts.PDFEditor.Control != null && pageIndex > 0)
                        {
                            Consts.PDFEditor.CurrPage = pageIndex;
                        }
                        return;
                    }
                    var operType = e.HitTest.UserData != null ? (OperType)e.HitTest.UserData : OperType.None;
                    if (operType == OperType.Delete)
                    {
                        if (FrmMessage.Show(string.Format("确认要删除{0}书签？", item.BookMarkItemText), "删除", FrmMessageType.Question) == DialogResult.Cancel) return;
                        // The owning group is found by the trimmed DataItemId.
                        var bookmark = dataBookMarkList.FirstOrDefault(p => p.DataItemId.Equals(item.DataItemId.Trim()));
                        // Without a matching group nothing is deleted, not even the document
                        // bookmark.
                        if (bookmark != null)
                        {
                            bookmark.SubItemList.Remove(item);
                            // Removing a group's last bookmark also drops the group and its data
                            // item, and rewrites DataItemList so the variable no longer lists that
                            // item.
                            if (bookmark.SubItemList.Count() == 0)
                            {
                                dataBookMarkList.Remove(bookmark);
                                var dataItem = dataItemList.ItemList.FirstOrDefault(p => p.DataItemId == item.DataItemId.Trim());
                                if (dataItem != null)
                                {
                                    dataItemList.ItemList.Remove(dataItem);
                                    var dataItemListStr = FrmForWordMainControl.FrmMainControlManager().GetDataItemListStr(dataItemList);
                                    AsposeWordEx.SetVariablesContent(currentFileFullName, "DataItemList", dataItemListStr);
                                }
                            }
                            // The tree is refreshed before the document bookmark is deleted, and
                            // the count and tab title go down by one after the delete call.
                            dataItemTreeListView.SetObjects(dataBookMarkList);
                            dataItemTreeListView.Refresh();
                            AsposeWordEx.DeleteBookMarkById(currentFileFullName, item.BookMarkItemName);
                            bookMarkCount--;
                            tabBookMarkList.TabPages[0].Text = "系统变量(" + bookMarkCount.ToString() + ")";
                            ResfreshPdfFile(1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("数据项书签操作失败。", ex);
            }
            finally
            {
                dataItemTreeListView.CellClick += dataItemTreeListView_CellClick;
            }
        }

        /// <summary>
        /// 编辑表格书签内容
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <returns></returns>
        private bool EditTableBookMarkInfo(TableInfo tableInfo)
        {
            // Returns true only after the dialog closes with OK and the document and PDF were
            // updated; cancel or an exception gives false, so the caller skips writing the list.
            try
            {
                // The stored xmlPath is relative to the document's folder, e.g. ch1\<guid>.xml
                // under D:\edit.
                var tableFilePath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, tableInfo.xmlPath);
                var frmTable = new FrmListTable(tableInfo.tableName, tableFilePath);
                if (frmTable.ShowDialog() == DialogResult.OK)
                {
                    asynchLoaderInsertFile.LoadingInfo = "正在更新表格书签，请稍后";
                    asynchLoaderInsertFile.Visible = true;
                    string dirPath = Path.GetDirectoryName(tableFilePath);

                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }

                    //生成临时文件保存
                    var fileName = Path.Combine(dirPath, tableInfo.tableName) + ".html";
                    // The edited table is rendered to an HTML file named after the table in the
                    // XML's folder, e.g. D:\edit\ch1\Prices.html, and that HTML is then inserted
                    // at the table's bookmark in the document.
                    AsposeWordEx.Instance.TableToHtml(fileName, tableFilePath, tableInfo.bookMarkName);

                    string pdfPath = string.Empty;
                    //添加TableSettings
                    AsposeWordEx.InsertDocumentAtBookmark(fileName, currentFileFullName, tableInfo.bookMarkName, ref pdfPath);

                    //更新打开文档的pdf
                    var pdfPath2 = Path.GetFileNameWithoutExtension(currentFileFullName) + ".pdf";
                    // The old PDF is deleted because LoadPDFMaterialFile converts the document
                    // only when no PDF exists; with the file left in place it would load the
                    // earlier rendering.
                    _pdfPath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, pdfPath2);
                    if (File.Exists(_pdfPath))
                    {
                        File.Delete(_pdfPath);
                    }
                    LoadPDFMaterialFile();
                    asynchLoaderInsertFile.Visible = false;
                    return true;
                }
                else
                {
                    frmTable.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }
        #endregion

        #region 加载编辑pdf等相关操作
        /// <summary>
        /// 根据当前文件路径加载文件，文件不存在则创建
        /// </summary>
        private void LoadCurrentFileByFilePath()
        {
            try
            {
                // With an empty path nothing is loaded; a missing document is first created as an
                // empty file and then passed to the PDF load.
                if (!string.IsNullOrEmpty(currentFileFullName))
                {
                    if (!File.Exists(currentFileFullName))
                    {
                        File.Create(currentFileFullName).Close();
                    }
                    if (File.Exists(currentFileFullName))
                    {
                        LoadPDFMaterialFile();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 加载当前打开文件的pdf格式
        /// 不存在对应pdf则通过缓存目录生成，存在则直接加载
        /// 文件被占用时则打开文件进行编辑
        /// </summary>
        private void LoadPDFMaterialFile()
        {
            try
            {
                // The first call creates the shared PDF control for the current sign type and adds
                // it to pnlPDF once, hidden until a file is loaded; later calls close the open
                // document instead.
                if (Consts.PDFEditor == null)
                {
                    string defaultPDFType = GetPDFDefaultTypeBySignMethod(currentSignBtnType);
                    //根据签章类型，获取对应pdf控件
                    Consts.PDFEditor = PdfHelper.GetPDF(defaultPDFType);
                    if (Consts.PDFEditor != null)
                    {
                        Consts.PDFEditor.Control.Visible = false;
                        if (!pnlPDF.Controls.Contains(Consts.PDFEditor.Control))
                        {
                            pnlPDF.Controls.Add(Consts.PDFEditor.Control);
                        }
                    }

                }
                else
                {
                    Consts.PDFEditor.CloseDoc(1);
                }

                //加载pdf
                if (IsFileExistAndNotUsed(currentFileFullName))
                {
                    //生成pdf
                    var pdfExtPath = Path.GetFileNameWithoutExtension(currentFileFullName) + ".pdf";
                    // The PDF sits beside the document with the same base name, and an existing
                    // PDF is loaded as it is without converting again.
                    _pdfPath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, pdfExtPath);
                    //更新pdf
                    if (!File.Exists(_pdfPath))
                    {
                        //创建缓存文件并将文件复制进缓存目录
                        var bufferFilePath = CreateBufferPath(null);
                        //临时pdf文件
                        string tempPDFFilePath = Path.Combine(bufferFilePath, Guid.NewGuid().ToString("N")) + ".pdf";
                        // Conversion works on a copy in the buffer directory, and the result goes
                        // to a GUID-named temp PDF there before being copied over _pdfPath.
                        var fileBufferPath = Path.Combine(bufferFilePath, Path.GetFileName(currentFileFullName));
                        File.Copy(currentFileFullName, fileBufferPath, true);

                        string err = "";
                        bool s = AsposeWordEx.ToPdf(fileBufferPath, out err, tempPDFFilePath);
                        // A failed conversion shows a message and returns before anything is
                        // loaded.
                        if (!s)
                        {
                            MessageBox.Show("文件不存在或请先导入本地文件或导入素材库文件");
                            return;
                        }
                        File.Copy(tempPDFFilePath, _pdfPath, true);
                    }
                    // With a control available the PDF fills the panel, the built-in menu is off
                    // and the toolbar is hidden when automatic sign-type detection is on.
                    if (Consts.PDFEditor != null && !string.IsNullOrEmpty(_pdfPath))
                    {
                        Consts.PDFEditor.Control.Visible = true;
                        Consts.PDFEditor.LoadFile(_pdfPath);
                        Consts.PDFEditor.Control.Dock = DockStyle.Fill;
                        Consts.PDFEditor.ShowDefMenu = false;
                        Consts.PDFEditor.ShowToolBar = !(SystemConfigManager().GetAppSettingsAutoDetectionSignType());
                        Consts.PDFEditor.ShowScrollBarButton = 1;
                        Consts.PDFEditor.ShowView = 1;
                        Consts.PDFEditor.Control.Dock = DockStyle.Fill;
                        lblPdfTip.Visible = false;
                    }
                    else
                    {
                        // Without a control only the install hint is shown.
                        lblPdfTip.Text = "请安装PDF签章控件！";
                        lblPdfTip.Visible = true;
                    }
                }
                else
                {
                    // A document that cannot be opened exclusively, such as one held open
                    // elsewhere, is handed to lblEditFile_Click, which opens its buffer copy.
                    lblEditFile_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                // An error also hides the loader overlay.
                asynchLoaderInsertFile.Visible = false;
            }
        }
        /// <summary>
        /// 刷新pdf文件
        /// </summary>
        public void ResfreshPdfFile(int currPage = 1)
        {
            // Rebuilds the PDF from the current document and reloads it; the control is set up the
            // same way as in LoadPDFMaterialFile.
            try
            {
                if (Consts.PDFEditor == null)
                {
                    string defaultPDFType = GetPDFDefaultTypeBySignMethod(currentSignBtnType);
                    //根据签章类型，获取对应pdf控件
                    Consts.PDFEditor = PdfHelper.GetPDF(defaultPDFType);
                    if (Consts.PDFEditor != null)
                    {
                        Consts.PDFEditor.Control.Visible = false;
                        if (!pnlPDF.Controls.Contains(Consts.PDFEditor.Control))
                        {
                            pnlPDF.Controls.Add(Consts.PDFEditor.Control);
                        }
                    }
                }
                else
                {
                    Consts.PDFEditor.CloseDoc(1);
                }
                //刷新pdf
                asynchLoaderInsertFile.LoadingInfo = "正在更新文件，请稍后";
                asynchLoaderInsertFile.Visible = true;
                var pdfExtPath = Path.GetFileNameWithoutExtension(currentFileFullName) + ".pdf";
                _pdfPath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, pdfExtPath);
                // Only an existing PDF is regenerated, written straight over _pdfPath from a
                // buffer copy of the document; the viewer's document was already closed earlier in
                // this method.
                if (File.Exists(_pdfPath))
                {
                    //创建缓存文件并将文件复制进缓存目录
                    var bufferFilePath = CreateBufferPath(null);
                    var fileBufferPath = Path.Combine(bufferFilePath, Path.GetFileName(currentFileFullName));
                    File.Copy(currentFileFullName, fileBufferPath, true);

                    string err = "";
                    // A failed conversion shows a message and returns; finally still hides the
                    // loader.
                    bool s = AsposeWordEx.ToPdf(fileBufferPath, out err, _pdfPath);
                    if (!s)
                    {
                        MessageBox.Show("文件不存在或请先导入本地文件或导入素材库文件");
                        return;
                    }
                }
                if (Consts.PDFEditor != null && !string.IsNullOrEmpty(_pdfPath))
                {
                    Consts.PDFEditor.Control.Visible = true;
                    Consts.PDFEditor.LoadFile(_pdfPath);
                }
                else
                {
                    lblPdfTip.Text = "请安装PDF签章控件！";
                    lblPdfTip.Visible = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新pdf文件失败", ex);
            }
            finally
            {
                // The overlay is hidden on every path, including errors and the early return.
                asynchLoaderInsertFile.Visible = false;
            }
        }

        /// <summary>
        /// 打开文件进行编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEditFile_Click(object sender, EventArgs e)
        {
            // Opens a copy of the document in the buffer directory for editing rather than the
            // document itself; the watcher copies it back once it is closed.
            try
            {
                //编辑打开的文件所存在的缓存文件
                //创建缓存文件并将文件复制进缓存目录
                var bufferFilePath = CreateBufferPath(null);
                // e.g. buffer directory C:\cache\42 and document ch1.docx give
                // C:\cache\42\ch1.docx.
                var bufferFilePath2 = Path.Combine(bufferFilePath, Path.GetFileName(currentFileFullName));

                // The copy is refreshed from the document only when it doesn't exist yet or nobody
                // has it open, so an editing session in progress is not overwritten.
                if (!File.Exists(bufferFilePath2) || IsFileExistAndNotUsed(bufferFilePath2))
                {
                    File.Copy(currentFileFullName, bufferFilePath2, true);
                }

                //如果缓存文件没有被编辑中，则重新打开编辑
                if (IsFileExistAndNotUsed(bufferFilePath2))
                {
                    //设置缓存文件的启动参数
                    var paraStr = "welritecVar://templateTypeCode={0}&editPath={1}&tableVisible={2}";
                    var startuppara = string.Format(paraStr, Consts.templateTypeCode, bufferFilePath, _templateCategory?.tableVisible?.ToLower().Equals("true"));

                    // The parameter is stored in the copy's startUpPara variable before the copy
                    // is opened.
                    AsposeWordEx.SetVariablesContent(bufferFilePath2, "startUpPara", startuppara);

                    //打开或编辑文件
                    AsyncProcessStart((openSucc, info) =>
                    {
                        // Runs only if the file was seen open within about 15 seconds.
                        // AsyncProcessStart waits on a background thread.
                        WatchTempFile(currentFileFullName, bufferFilePath2);
                    }, (bufferFilePath2));
                }
                else
                {
                    // A copy already held open is started again with an empty callback, so no
                    // second watcher is added.
                    if (File.Exists(bufferFilePath2))
                    {
                        //打开或编辑文件
                        AsyncProcessStart((openSucc, info) =>
                        {

                        }, (bufferFilePath2));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("打开word失败：" + ex.Message + "\r\n路径：" + currentFileFullName + "\r\n打开整个文件进行编辑");
            }
        }

        /// <summary>
        /// 监控被打开的文件，一旦关闭，则询问是否更新编辑后的文件
        /// </summary>
        /// <param name="curFileFullName">当前正在编辑的父文件路径</param>
        /// <param name="bufferFilePath">打开的缓存文件路径</param>
        public void WatchTempFile(string curFileFullName, string bufferFilePath)
        {
            // The background thread polls every 500 ms under the static locker, which every
            // instance of this form shares; it ends once isSave is set, or on the first pass when
            // the two paths have different file names.
            Thread_Invoke _trdSearcher = new Thread_Invoke(() =>
            {
                LogHelper.WriteLog("去office依赖方式，开始监控书签内容变化");
                bool isSave = false;

                while (true)
                {
                    System.Threading.Thread.Sleep(500);
                    lock (locker)
                    {
                        try
                        {
                            string bufferFileName = System.IO.Path.GetFileName(bufferFilePath);
                            string fileName = System.IO.Path.GetFileName(curFileFullName);
                            if (!string.Equals(bufferFileName, fileName))
                            {
                                return;
                            }
                            if (isSave)
                            {
                                return;
                            }
                            string err = "";
                            // IsFileOpened also reports true for a missing file, so the loop keeps
                            // waiting while the copy is absent.
                            if (!IsFileOpened(bufferFilePath))
                            {
                                // The box is shown from this worker thread with no owner form; OK
                                // copies the edited file back and rebuilds everything, Cancel just
                                // ends the watch.
                                DialogResult dr = MessageBox.Show("是否更新编辑后的文件？", "文件检查", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                if (dr == DialogResult.OK)
                                {
                                    //先将缓存生成的文件复制到指定路径
                                    File.Copy(bufferFilePath, curFileFullName, true);

                                    //如果是，则更新pdf的生成，并存储pdf文件
                                    var pdfExtName = Path.GetFileNameWithoutExtension(bufferFilePath) + ".pdf";
                                    // The PDF name comes from the copy's name, which equals the
                                    // document's, so it lands at the document's usual PDF path.
                                    _pdfPath = Path.Combine(Directory.GetParent(curFileFullName).FullName, pdfExtName);

                                    var parentCachePath = CreateBufferPath(null);
                                    var cachePDFPath = Path.Combine(parentCachePath, Guid.NewGuid().ToString("N")) + ".pdf";
                                    // The edited copy is converted into a fresh GUID-named PDF in
                                    // the buffer directory first.
                                    var s = AsposeWordEx.ToPdf(bufferFilePath, out err, cachePDFPath);
                                    //关闭pdf编辑器，只有当前打开的才会关闭
                                    if (string.Equals(curFileFullName, currentFileFullName))
                                    {
                                        // The viewer is closed and reloaded only if the form still
                                        // shows this same document; otherwise only the files on
                                        // disk change.
                                        this.Invoke(new MethodInvoker(() =>
                                        {
                                            Consts.PDFEditor.CloseDoc(1);
                                        }));
                                    }

                                    // The new rendering replaces the document's PDF.
                                    File.Copy(cachePDFPath, _pdfPath, true);
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        asynchLoaderInsertFile.LoadingInfo = "正在更新文件，请稍后";
                                        asynchLoaderInsertFile.Visible = true;
                                    }));
                                    if (File.Exists(_pdfPath))
                                    {
                                        // isSave ends the loop on the next pass.
                                        isSave = true;
                                        this.Invoke(new MethodInvoker(() =>
                                        {
                                            if (string.Equals(curFileFullName, currentFileFullName))
                                            {
                                                Consts.PDFEditor.LoadFile(_pdfPath);
                                            }
                                        }));
                                    }
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        // Bookmark lists are rebuilt on the form's thread, since
                                        // the edit may have added or removed bookmarks.
                                        ResfreshBookMarkList();
                                    }));
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        asynchLoaderInsertFile.Visible = false;
                                    }));
                                }
                                else
                                {
                                    // Declining keeps the document as it was and ends the watch;
                                    // the edited copy stays in the buffer directory.
                                    isSave = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("去office依赖 word插入书签异常：", ex);
                            // Any error also ends the watch.
                            isSave = true;
                        }
                    }
                }
            });
            // A background thread does not keep the process running after the form's application
            // exits.
            _trdSearcher.IsBackground = true;
            _trdSearcher.Start();
        }

        #endregion

        #region 导入文件等方法
        /// <summary>
        /// 从素材库导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportTemplate_Click(object sender, EventArgs e)
        {
            // Without Consts.EditPath the click does nothing.
            try
            {
                //从缓存文件中选择模板章节及模板前言文件(替换掉当前目录的文件)
                if (!string.IsNullOrEmpty(Consts.EditPath))
                {
                    var templateCode = Consts.templateTypeCode;
                    // BidEvaluation, in any letter case, is requested from the chooser under the
                    // code EvaluationFile.
                    if (Consts.templateTypeCode.ToLower() == "BidEvaluation".ToLower())
                    {
                        templateCode = "EvaluationFile";
                    }
                    var frmChoice = new TemplateChoiceForm(templateCode, Consts.fileID, Consts.professionalTypeCode, Consts.accessToken, "", "", "");
                    if (frmChoice.ShowDialog(this) == DialogResult.OK)
                    {
                        var meterialFilePath = frmChoice.MeterialFilePath;
                        var meterialFileName = frmChoice.MeterialFileName;
                        // When the chosen path is a file, the folder beside it named after its
                        // base name, e.g. tpl\ch1 for tpl\ch1.docx, is copied into the folder
                        // named after the current document, which is where table XML files are
                        // looked up.
                        if (File.Exists(meterialFilePath))
                        {
                            //1.1将模板文件夹中的Chapters与AttachMents文件夹复制到当前编辑文件夹中
                            var chapterDestPath = Path.Combine(Directory.GetParent(meterialFilePath).FullName, Path.GetFileNameWithoutExtension(meterialFilePath));    //模板路径
                            var documentDesPath = Path.Combine(Directory.GetParent(currentFileFullName).FullName, Path.GetFileNameWithoutExtension(currentFileFullName));    //当前编辑文件所在文件夹
                            if (Directory.Exists(chapterDestPath))
                            {
                                CopyFolder(chapterDestPath, documentDesPath);
                            }
                            //1.2复制文件到缓存位置，用于文件编辑(并通过该文件生成文件))
                            ImportFileFunc(meterialFilePath);
                            if (!string.IsNullOrEmpty(frmChoice.MaterialFileId))
                            {
                                if (UpdateMaterialChapterIDHandle != null)
                                {
                                    // Subscribers are told the template type and the chosen
                                    // material id.
                                    UpdateMaterialChapterIDHandle(Consts.templateTypeCode, frmChoice.MaterialFileId);
                                }
                            }

                        }
                        else
                        {
                            // Otherwise MeterialFilePath is treated as a folder holding
                            // MeterialFileName; the whole folder is copied into EditPath before
                            // that file is imported.
                            var fileName = Path.Combine(meterialFilePath, meterialFileName);
                            if (File.Exists(fileName))
                            {
                                //复制文件及章节目录
                                MaterialsTemplateController.Manager.CopyFolder(meterialFilePath, Consts.EditPath);
                                ImportFileFunc(fileName);
                                if (!string.IsNullOrEmpty(frmChoice.MaterialFileId))
                                {
                                    if (UpdateMaterialChapterIDHandle != null)
                                    {
                                        UpdateMaterialChapterIDHandle(Consts.templateTypeCode, frmChoice.MaterialFileId);
                                    }
                                }
                            }
                        }
                        // The lock checkbox is re-read from the imported document.
                        RefresFileLockCheck();
                    }
                    frmChoice.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 将选择文件覆盖当前打开文件并复制到缓存目录，更新pdf及书签列表
        /// </summary>
        /// <param name="str"></param>
        private void ImportFileFunc(string str)
        {
            try
            {
                asynchLoaderInsertFile.LoadingInfo = "正在生成文件，请稍等.......";
                asynchLoaderInsertFile.Visible = true;
                asynchLoaderInsertFile.BringToFront();

                var templateFileFullName = str;//模板文件路径

                //创建temp目录
                var editFileParentPath = Path.GetDirectoryName(Consts.EditPath);
                // Temp sits beside EditPath, e.g. D:\proj\Temp for D:\proj\edit; it is separate
                // from the buffer directory used by the edit and PDF code.
                string bufferFilePath = editFileParentPath + Path.DirectorySeparatorChar + "Temp";//缓存目录
                if (!Directory.Exists(bufferFilePath))
                {
                    Directory.CreateDirectory(bufferFilePath);
                }

                //将文件覆盖当前打开文件(编辑的文件对象就是当前打开的文件，现将打开的文件替换为新的文件，然后将文件保存到缓存文件中进行编辑)
                // A new chapter has neither its file nor, in a new template, the Chapters folder yet.
                Directory.CreateDirectory(Path.GetDirectoryName(currentFileFullName));
                // The chosen file replaces the current document outright.
                File.Copy(templateFileFullName, currentFileFullName, true);

                //将打开的文件复制到缓存目录，进行读写编辑
                var pdftempFilePath = Path.Combine(bufferFilePath, Path.GetFileName(currentFileFullName));
                // The PDF is rendered from this Temp copy rather than from the document itself.
                File.Copy(currentFileFullName, pdftempFilePath, true);

                if (File.Exists(currentFileFullName))
                {
                    // A chapter opened without its file has neither its PDF path nor the PDF control yet.
                    if (Consts.PDFEditor == null || string.IsNullOrEmpty(_pdfPath))
                        LoadPDFMaterialFile();
                    //更新pdf副本
                    string err = "";
                    AsposeWordEx.ToPdf(pdftempFilePath, out err, _pdfPath);
                    // Invoke from the form's own thread runs the load immediately.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Consts.PDFEditor.LoadFile(_pdfPath);
                    }));

                    // Rebuilding the lists also creates table XML files for tables the imported
                    // document lists.
                    ResfreshBookMarkList();
                    asynchLoaderInsertFile.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // A failure hides the overlay and shows the full exception text.
                asynchLoaderInsertFile.Visible = false;
                FrmMessage.Show("导入文件失败:" + ex);
                LogHelper.WriteLog("导入本地文件失败", ex);
            }
        }
        /// <summary>
        /// 导入本地模板文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Consts.EditPath))
                {
                    // Clearing FileName drops the designer's default "openFileDialog1" from the
                    // dialog; the filter allows only .docx files.
                    openFileDialog1.FileName = string.Empty;
                    openFileDialog1.Filter = "模板文件|*.docx";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        var filePath = openFileDialog1.FileName;
                        if (File.Exists(filePath))
                        {
                            // CreateTableXmlFile runs on the document still in place, before
                            // ImportFileFunc overwrites it; the bookmark refresh inside
                            // ImportFileFunc runs it again for the imported document.
                            CreateTableXmlFile();
                            ImportFileFunc(filePath);
                            RefresFileLockCheck();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 打开当前文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(currentFileFullName))
                {

                    // Explorer opens the containing folder with the document selected; without the
                    // document, the Chapters folder under EditPath is opened instead.
                    ProcessStartInfo Info = new ProcessStartInfo("Explorer.exe");
                    Info.Arguments = "/e,/select," + currentFileFullName;
                    Process.Start(Info);
                }
                else
                {
                    //打开章节目录
                    Process.Start("explorer.exe", Path.Combine(Consts.EditPath, "Chapters"));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 创建缓存目录
        /// </summary>
        /// <param name="updatemsgEventHandler"></param>
        /// <returns></returns>
        public string CreateBufferPath(EventHandler updatemsgEventHandler)
        {
            //创建缓存目录
            try
            {
                // The handler, when given, receives a start message; every call in this form
                // passes null.
                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler("开始生成招标文件...", null);
                }
                // Joined by plain concatenation, so BufferPath must end with a separator:
                // C:\cache\ with fileID 42 gives C:\cache\42.
                string path = Consts.BufferPath + Consts.fileID;

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
            catch (Exception ex)
            {
                // On failure an empty string comes back; callers then combine file names onto it,
                // which yields bare relative names.
                LogHelper.WriteLog(ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="destFolder"></param>
        /// <returns></returns>
        public int CopyFolder(string sourceFolder, string destFolder)
        {
            // Recursively copies files and subfolders, overwriting files of the same name and
            // keeping files that exist only in the target; returns 1 on success, 0 after showing
            // the error.
            try
            {
                if (!Directory.Exists(destFolder))
                {
                    Directory.CreateDirectory(destFolder);
                }
                //拷贝目录下文件
                string[] files = Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    string dest = Path.Combine(destFolder, name);
                    File.Copy(file, dest, true);//覆盖模式
                }
                //拷贝文件夹
                string[] folders = Directory.GetDirectories(sourceFolder);
                foreach (string folder in folders)
                {
                    string name = Path.GetFileName(folder);
                    string dest = Path.Combine(destFolder, name);
                    // A failure in a subfolder is shown and returned by that nested call; the
                    // outer call carries on with the remaining folders.
                    CopyFolder(folder, dest);
                }
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 判断文件是否存在以及是否可以使用
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileExistAndNotUsed(string fileName)
        {
            bool result = false;
            FileStream fs = null;
            try
            {
                // Opening for read with FileShare.None succeeds only when the file exists and no
                // other handle has it open; any failure, a missing file included, is logged and
                // gives false.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                if (fs != null)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件被占用：" + ex?.ToString());
            }
            finally
            {
                // The stream is closed at once so the check itself does not hold the file.
                if (fs != null)
                    fs.Close();
            }
            return result;
        }

        /// <summary>
        /// 打开或编辑文件，
        /// 轮询文件是否已被打开，打开后进行回调，超过15秒则放弃等待
        /// </summary>
        /// <param name="callBack"></param>
        /// <param name="fileName"></param>
        /// <param name="retryInterval"></param>
        /// <param name="overtime"></param>
        public static void AsyncProcessStart(Action<bool, string> callBack, string fileName, int overtime = 20, int retryInterval = 3000)
        {

            // Hands the file path to Process.Start; the returned Process is not used afterwards.
            Process process = Process.Start(fileName);
            //目前文件是否已打开
            bool openSucc = false;
            //当前进程计时器
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // The worker checks every 3 seconds and stops once more than 15 seconds have passed,
            // which allows about five checks.
            new Thread(() =>
            {
            while (!openSucc)
            {
                Thread.Sleep(3000);
                openSucc = IsFileOpened(fileName);
                if (sw.Elapsed.TotalSeconds > 15)
                {
                    LogHelper.WriteLog("打开文件超时");
                    break;
                }
            }

            // A file seen open on the last check still triggers the callback, because openSucc is
            // tested after the loop; the callback then runs on this worker thread.
            if (openSucc)
            {
                callBack?.Invoke(true, "");
            }
            }) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Opens a file by path with the OF_ flags above and returns its handle, or HFILE_ERROR
        /// when the open fails.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        /// <summary>
        /// Releases a handle returned by _lopen.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// 判断文件是否被打开
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsFileOpened(string path)
        {
            // A failed open counts as opened, which covers a file held by an editor with a
            // blocking share mode but also a missing or unreachable path; a successful open means
            // the file is free, and the handle is closed again at once.
            IntPtr vHandle = _lopen(path, OF_READWRITE | OF_SHARE_DENY_NONE);
            if (vHandle == HFILE_ERROR)
            {
                CloseHandle(vHandle);
                return true;
            }
            CloseHandle(vHandle);
            return false;
        }
        #endregion

        #region 按钮点击事件相关功能
        /// <summary>
        /// 刷新数据项列表
        /// </summary>
        public void ResfreshBookMarkList()
        {
            // Rebuilds in order: table XML files and table rows, data bookmark groups and their
            // tree, the fill-in list, then shows the data tab's list or blank panel; the overlay
            // is visible throughout and hidden even on failure.
            try
            {
                asynchLoaderInsertFile.LoadingInfo = "同步书签列表，请稍后";
                asynchLoaderInsertFile.Visible = true;

                // Runs first because it rereads TableInfoList and sets the table rows.
                CreateTableXmlFile();

                InitDataBookMarkList();
                InitDataItemListView();

                InitBlankBookMarkListView();

                RefreshBookMarkPanl(BookMarkType.Data);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("书签列表更新失败", ex);
            }
            finally
            {
                asynchLoaderInsertFile.Visible = false;
            }
        }

        /// <summary>
        /// Loads the document named by Consts: sets currentFileFullName, shows the PDF, reads the
        /// template category and lock flag, then starts the asynchronous list load; Consts.EditPath
        /// and Consts.fileName must be set beforehand.
        /// </summary>
        public void RefreshData(string startPara)
        {
            try
            {
                var dicPra = FrmForWordMainControl.FrmMainControlManager().MakeStrToDic(startPara);
                // e.g. EditPath D:\edit and fileName ch1.docx give D:\edit\ch1.docx.
                currentFileFullName = Path.Combine(Consts.EditPath, Consts.fileName);

                LoadCurrentFileByFilePath();


                _templateCategory = MaterialsTemplateController.Manager.GetMaterialsType(Consts.templateTypeCode);
                //当模板类型不为空或者模板类型不为评标办法且不为空时
                if (_templateCategory != null || Consts.templateTypeCode != "BidEvaluation")
                {
                    //当模板类型不为空且是否可以限制编辑器中编辑文件
                    cbFileLock.Visible = _templateCategory != null && _templateCategory.fileLockVisible != null && _templateCategory.fileLockVisible.Equals("true") ? true : Consts.templateType.Equals("招标文件");
                    cbFileLock.Visible = false;
                }
                RefresFileLockCheck();

                // Removing the handler before adding it keeps exactly one subscription when
                // RefreshData runs more than once.
                asynchLoaderInsertFile.OnThreadMethod -= asynchLoadBookMarkList;
                asynchLoaderInsertFile.OnThreadMethod += asynchLoadBookMarkList;
                // Start runs asynchLoadBookMarkList; the Init methods it calls marshal their view
                // updates with Invoke.
                asynchLoaderInsertFile.Start();


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }
        /// <summary>
        /// 异步加载初始化书签列表(数据项，表格书签，布尔标签)
        /// </summary>
        private void asynchLoadBookMarkList()
        {
            // Order matters: InitDataBookMarkList fills dataBookMarkList before
            // InitDataItemListView shows it, and the renderers and operation getters are wired
            // last.
            try
            {
                asynchLoaderInsertFile.LoadingInfo = "正在同步书签列表，请稍后....";

                InitDataBookMarkList();
                InitDataItemListView();

                InitBlankBookMarkListView();
                InitTableInfoListView();

                InitBookMarkViewComponent();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 显示书签列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckBookMarkList_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the bookmark tabs in the split container's second panel, which the
            // designer starts collapsed.
            if (ckBookMarkList.Checked)
            {
                splWordContainer.Panel2Collapsed = false;
                
            }
            else
            {
                splWordContainer.Panel2Collapsed = true;
               
            }
        }
        /// <summary>
        /// 按钮切换时刷新左侧列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabBookMarkList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the data tab and 1 the fill-in tab; any other index shows the table tab.
            if (tabBookMarkList.SelectedIndex == 0)
            {
                RefreshBookMarkPanl(BookMarkType.Data);
            }
            else if (tabBookMarkList.SelectedIndex == 1)
            {
                RefreshBookMarkPanl(BookMarkType.Blank);
            }
            else
            {
                RefreshBookMarkPanl(BookMarkType.Table);
            }
        }

        /// <summary>
        /// 根据书签类型显示列表或空白提示
        /// </summary>
        /// <param name="bookMarkType"></param>
        public void RefreshBookMarkPanl(BookMarkType bookMarkType)
        {
            // Chooses between the blank panel and the list by z-order: with rows the list is
            // brought in front and the panel's visibility is left as it is.
            try
            {
                switch (bookMarkType)
                {
                    case BookMarkType.Data:
                        {
                            if (dataBookMarkList.Count == 0)
                            {
                                pnlDataBlank.Visible = true;
                                pnlDataBlank.BringToFront();
                            }
                            else
                            {
                                dataItemTreeListView.BringToFront();
                            }
                            break;
                        }
                    case BookMarkType.Blank:
                        {

                            if (blankDataIItemList.ItemList.Count == 0)
                            {
                                pnlBlank.Visible = true;
                                pnlBlank.BringToFront();
                            }
                            else
                            {
                                olvBlankBookMark.BringToFront();
                            }
                            break;
                        }
                    case BookMarkType.Table:
                        {
                            if (tableInfoList.Count() == 0)
                            {
                                pnlTableBlank.Visible = true;
                                pnlTableBlank.BringToFront();
                            }
                            else
                            {
                                olvTableListView.BringToFront();
                            }
                            break;
                        }
                    default: break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 记录限制文件编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbFileLock_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the checkbox state as "true" or "false" in the isFileLock document
                // variable; since CheckedChanged fires whenever RefresFileLockCheck changes
                // Checked, reading the flag writes the same value back.
                AsposeWordEx.SetVariablesContent(currentFileFullName, "isFileLock", cbFileLock.Checked ? "true" : "false");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件加锁设置失败", ex);
            }
        }

        /// <summary>
        /// 更新限制文件编辑
        /// </summary>
        public void RefresFileLockCheck()
        {
            try
            {
                var isFileLock = "";
                string _isFileLock = AsposeWordEx.GetVariablesContent(currentFileFullName, "isFileLock", ref isFileLock);
                // Only the exact lower-case "true" checks the box; an empty value, a missing
                // variable or any other text clears it.
                if (!string.IsNullOrEmpty(_isFileLock) && _isFileLock.Equals("true"))
                {
                    cbFileLock.Checked = true;
                }
                else
                {
                    cbFileLock.Checked = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新限制文件编辑状态失败", ex);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 抽象类实现
        /// <summary>
        /// 获取当前文件对应的签章类型
        /// </summary>
        /// <param name="currentSignBtnType"></param>
        /// <returns></returns>
        public string GetPDFDefaultTypeBySignMethod(SignBtnVisibleEnum currentSignBtnType)
        {
            string pdfType = "";
            try
            {


                // Maps the sign mode to a PDF control type: signNull and onlyScanSign use the
                // QR-code type, onlyCASign the selected PDF id, and CaScanALL prefers the platform
                // type, falling back to the selected id when it is empty; other values and errors
                // give an empty string.
                switch (currentSignBtnType)
                {

                    case SignBtnVisibleEnum.signNull:
                        {
                            pdfType = SystemConfigManager().GetQRCodePDFType();
                            break;
                        }
                    case SignBtnVisibleEnum.onlyCASign:
                        {

                            pdfType = ServicesConfigManager().GetSelectedPDFId();
                            break;
                        }
                    case SignBtnVisibleEnum.onlyScanSign:
                        {
                            pdfType = SystemConfigManager().GetQRCodePDFType();
                            break;
                        }
                    case SignBtnVisibleEnum.CaScanALL:
                        {
                            pdfType = SystemConfigManager().GetPlatformPDFType();
                            if (string.IsNullOrEmpty(pdfType))
                            {
                                pdfType = ServicesConfigManager().GetSelectedPDFId();
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                pdfType = "";
                LogHelper.WriteLog(ex.Message, ex);
            }
            return pdfType;
        }
        #endregion
    }
}
