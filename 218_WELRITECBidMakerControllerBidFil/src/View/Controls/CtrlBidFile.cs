/*
 * Shows the bid file's sections as a two-level tree list and lets the user import, replace,
 * delete, rename and reorder the files under them. InitBidFileIndex deep-copies each section root
 * from BidFileIndexHelper.BidFileIndexItemList, adds the cached children, and appends a
 * placeholder child whose FileId starts with "AddOtherFile"; clicking that placeholder opens a
 * file picker that adds an attachment. Selecting a real row calls ShowFile, which records
 * selectBidFile and passes the item to the host through the ofh delegate. OpenFileSelectForm
 * validates the chosen file and then calls ImportFile, which converts or copies it under
 * Consts.BidEditPath as <fileId>.pdf or <fileId><ext>. ImportFile then either updates
 * currentSelectedItem or appends a new attachment, depending on bAddNewNode, which the click
 * handlers set beforehand. Imports, deletes, renames and moves all clear the section root's
 * signature, watermark and generated-PDF flags and save the compose list.
 */
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper;
using Comm.Library.AsposeHelper.View;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.Controller;
using WELRITEC.BidMakerController.BidFileBuilder.Common;
using WELRITEC.BidMakerController.BidFileBuilder.Controller;
using WELRITEC.BidMakerController.BidFileBuilder.Properties;
using WELRITEC.EditorPlugins;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PluginEvalFactorHelper;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BidMakerController.BidFileBuilder.View.Controls
{
    /// <summary>
    /// 导入的文件列表
    /// </summary>
    public class CtrlBidFile : UserControl
    {
        /// <summary>
        /// 夹持响应文件检查
        /// </summary>
        /// <returns></returns>
        public delegate bool CheckQualHandle();

        /// <summary>
        /// 保存当前明细表
        /// </summary>
        /// <returns></returns>
        public delegate bool SaveQualHandle();

        /// <summary>
        /// 操作列类型
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes : int
        {
            /// <summary>
            /// Each value is a separate bit so FlagRendererEx can map it to its own icon and
            /// tooltip in the operation column; the operation column's AspectGetter returns at most
            /// one of these per row, or null for no icon.
            /// </summary>
            Delete = 1,
            Import = 2,
            Add = 4,
        }

        #region 变量属性

        /// <summary>
        /// Host callback: called with (item, true) to open an item in the editor, and with (item,
        /// false) after that item has been deleted.
        /// </summary>
        public FrmBidFileBuilderMain.OpenFileHandle ofh;

        /// <summary>
        /// Invoked on the main form before a Word conversion writes a PDF and before a PDF
        /// attachment is deleted, so the editor releases its handle on the file.
        /// </summary>
        public FrmBidFileBuilderMain.ClosePDFEditorHandle closePDFEditor;

        public FrmBidFileBuilderMain.OpenFrmPriceHandle openFrmPrice;

        public FrmBidFileBuilderMain.SavePriceHandle savePrice;

        /// <summary>
        /// Public so the host can reach the list; its roots are bidFileListWithOperNode, and row
        /// indexes elsewhere assume every root is expanded.
        /// </summary>
        public ObjectListViewEx.TreeListView tlvBidFile;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColFileSize;
        private ObjectListViewEx.OLVColumn olvColImportOrDel;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmsRightClick;
        private System.Windows.Forms.ToolStripMenuItem tsmRename;
        private LabelRound lblTip;
        private System.Windows.Forms.ToolStripMenuItem tsmUp;
        private System.Windows.Forms.ToolStripMenuItem tsmDown;

        /// <summary>
        /// 选择的文件
        /// </summary>
        public BidFileIndexItem selectBidFile = null;

        /// <summary>
        /// 增加的文件
        /// </summary>
        string BidName = string.Empty;

        /// <summary>
        /// 是否增加新的文件
        /// </summary>
        bool bAddNewNode = false;


        /// <summary>
        /// 招标文件分类
        /// </summary>
        string bidType = string.Empty;

        /// <summary>
        /// 文件列表，含操作列
        /// </summary>
        List<BidFileIndexItem> bidFileListWithOperNode = null;
        /// <summary>
        /// Full path chosen in OpenFileSelectForm. ImportFile and AddNewFileToTreeview both read
        /// it, so it must be set before ImportFile runs. It is cleared at the start of every picker
        /// call.
        /// </summary>
        private string importFileName = string.Empty;
        /// <summary>
        /// Id that names the stored copies (&lt;fileId&gt;.pdf, &lt;fileId&gt;&lt;ext&gt;) and
        /// becomes the item's FileId. CellClick clears it, OpenFileSelectForm recomputes it, and
        /// ImportFile falls back to a new GUID if it is still empty.
        /// </summary>
        private string fileId = string.Empty;

        /// <summary>
        /// Target of a replace-import when bAddNewNode is false. It is set by CellClick and
        /// ShowSelectItem, and is set to the section root when an attachment is being added.
        /// </summary>
        public BidFileIndexItem currentSelectedItem = null;

        /// <summary>
        /// Told about every newly selected row, placeholder rows included, before any file is
        /// loaded.
        /// </summary>
        public FrmBidFileBuilderMain.ChangeCurrentFileHandle ChangeCurrentFile = null;
        /// <summary>
        /// Fallback page jump that ShowFileByRespItem uses when the shown item has no plugin
        /// editor.
        /// </summary>
        public FrmBidFileBuilderMain.ShowPageNumHandle ShowPageNum = null;

        /// <summary>
        /// 是否重新导入了文件
        /// </summary>
        public bool isReImportFile = false;

        /// <summary>
        /// Designer container that owns imageList1 and cmsRightClick; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion 变量属性

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and DoubleBuffer together make painting happen only in
        /// WM_PAINT into an off-screen buffer, which reduces flicker. Init must be called after
        /// construction to attach the tree renderer and fill the list.
        /// </summary>
        public CtrlBidFile()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isLoad"></param>
        public void Init(bool isLoad)
        {
            // Binds the tree column to treeRenderer1 and turns connecting lines off, on top of the
            // designer settings.
            tlvBidFile.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;

            // The static hook is cleared and then pointed at this control's ShowFile, so
            // DataCheckController opens files through whichever instance called Init last.
            DataCheckController.InitEditor = null;
            DataCheckController.InitEditor = new DataCheckController.InitEditorHandle(ShowFile);
            // isLoad true selects the default row; false restores the row that was selected before
            // the rebuild.
            InitBidFileIndex(isLoad);
        }

        private int temp = 0;
        private string fileType = string.Empty;

        /// <summary>
        /// 重新加载招标文件列表
        /// </summary>
        private void InitBidFileIndex(bool isLoad = true)
        {
            // The current row index is read on the main form before the list is rebuilt, because
            // the rebuild resets the rows; the non-load path restores this index afterwards.
            int currentIndex = 0;
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (tlvBidFile.SelectedItem != null)
                {
                    currentIndex = tlvBidFile.SelectedIndex;
                }
                
            }, false);

            try
            {
                // A new display list is built on every call, so rows previously shown are replaced
                // rather than merged.
                bidFileListWithOperNode = new List<BidFileIndexItem>();
                //清除动态生成的目录结构节点(供商、投标人)
                BidFileIndexHelper.DelBidStructNode();
                foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    // The copy keeps the root's identity (Id, Type, Name) for lookups such as
                    // tsmUp's PId search. The loop below adds the cached child objects themselves
                    // to the copy's list, so property changes on a child are seen both here and in
                    // the cached list.
                    BidFileIndexItem biiTemp = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                    foreach (var bii in item.BidFileIndexItemList)
                    {
                        biiTemp.BidFileIndexItemList.Add(bii);
                    }

                    BidFileIndexItem otherFile = new BidFileIndexItem();
                    // Contains("AddOtherFile") on FileId is the placeholder test used throughout.
                    // The type suffix keeps placeholders distinct per section; for example,
                    // section type "Bill" gives "AddOtherFile-Bill".
                    otherFile.FileId = "AddOtherFile-" + item.Type;

                    otherFile.FileName = "AddOtherFile-" + item.Type;

                    otherFile.Type = item.Type;
                    otherFile.ChapterType = Consts.DefaultTypeName;
                    // Shown text, meaning "click to add an attachment".
                    otherFile.Name = "点击添加附件";

                    // The placeholder is added last, so it is the final child of every section.
                    // AddBidFileIndexItemToRootNode inserts before it, and tsmDown stops an item
                    // from moving past it.
                    biiTemp.BidFileIndexItemList.Add(otherFile);

                    bidFileListWithOperNode.Add(biiTemp);
                }

                // The getters must be installed before SetObjects so rows are built with them.
                // ExpandAll makes every child a visible row, which the index arithmetic in
                // GetDefaultSelectedIndex, ShowBidPriceItem and ShowItem depends on. DoEvents lets
                // pending paint messages run.
                BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
                {
                    SetupBidTree();
                    SetupBidColumn();
                    tlvBidFile.SetObjects(bidFileListWithOperNode);
                    tlvBidFile.ExpandAll();
                    Application.DoEvents();

                }, false);
            }
            catch (Exception ex)
            {
                // A failure here is only logged; the selection step below still runs against
                // whatever the list now holds.
                LogHelper.WriteLog("初始化失败！", ex);
            }
            if (isLoad)
            {
                try
                {
                    int selIndex = -1;

                    // Setting SelectedIndex raises the list's selection events, which load the
                    // chosen file through ShowSelectItem.
                    selIndex = GetDefaultSelectedIndex();
                    BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
                    {
                        tlvBidFile.SelectedIndex = selIndex;
                    }, false);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("默认选中节点失败", ex);
                }
            }
            else
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    tlvBidFile.SelectedIndex = currentIndex;
                }, false);
                
            }
        }

        /// <summary>
        /// Same default selection as the load path of InitBidFileIndex, but it sets SelectedIndex
        /// directly without marshalling, so it must be called on the UI thread.
        /// </summary>
        public void InitSelected()
        {
            try
            {
                int selIndex = -1;

                selIndex = GetDefaultSelectedIndex();
                tlvBidFile.SelectedIndex = selIndex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("默认选中节点失败", ex);
            }
        }

        /// <summary>
        /// 获得默认选中的节点Index
        /// </summary>
        private int GetDefaultSelectedIndex()
        {
            // Counts flat rows in expanded order: one row per root, then one per child. Since the
            // placeholder is always the last child, the result is 1 when the first section has a
            // real child before its placeholder, 0 when it has only its placeholder, and -1 when
            // the list is null or empty.
            int selIndex = -1;
            if (bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
            {
                int i = -1;
                foreach (var item in bidFileListWithOperNode)
                {
                    i++;
                    BidFileIndexItem rootNode = item;

                    if (rootNode != null)
                    {
                        // The threshold is more than 1 because every section already holds its
                        // placeholder; a Count of 1 means no real file rows.
                        if (rootNode.BidFileIndexItemList != null && rootNode.BidFileIndexItemList.Count > 1)
                        {
                            foreach (var child in rootNode.BidFileIndexItemList)
                            {
                                // A child with an empty FileId still counts as a real row, because
                                // section items that have not been imported yet have no id.
                                if ((string.IsNullOrEmpty(child.FileId) || !child.FileId.Contains("AddOtherFile")))
                                {
                                    selIndex = i + 1;
                                    return selIndex;
                                }
                                i++;
                            }
                        }
                        else
                        {
                            // Returns 0, the first root row, rather than the running index i.
                            return 0;
                        }
                    }
                }
            }
            return selIndex;
        }

        /// <summary>
        /// 初始化树形结构显示
        /// </summary>
        void SetupBidTree()
        {
            try
            {
                // Qualification and attached-table nodes never show an expander, even when they
                // have children. Any other item expands only if its child list is non-empty.
                tlvBidFile.CanExpandGetter = delegate (object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null)
                    {
                        if (item.ChapterType == Consts.EnterpriseQualificationNodeName ||
                            item.ChapterType == Consts.BidAttacedTableNodeName)
                        {
                            return false;
                        }

                        return (item.BidFileIndexItemList.Count == 0) ? false : true;
                    }

                    return false;
                };

                // Only items with an empty PId (top-level roots) return their children; every item
                // with a parent id returns an empty list, which keeps the tree two levels deep.
                tlvBidFile.ChildrenGetter = delegate (object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null)
                    {
                        if (string.IsNullOrEmpty(item.PId))
                        {
                            return item.BidFileIndexItemList;
                        }
                    }
                    return new ArrayList();
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件列表设置树失败", ex);
            }
        }

        /// <summary>
        /// 设置列
        /// </summary>
        void SetupBidColumn()
        {
            try
            {
                // Maps each OperTypes value to an icon, a tooltip string and a text color; the
                // operation column shows the entry for whatever value its AspectGetter returns.
                FlagRendererEx flagRenderer = new FlagRendererEx();
                flagRenderer.Add(OperTypes.Delete, Resources.bidFileDelete, Consts.deleteStr, Color.Black);
                flagRenderer.Add(OperTypes.Add, Resources.Add, Consts.ImportResponseStr, Color.Black);
                flagRenderer.Add(OperTypes.Import, Resources.Import, Consts.ImportStr, Color.Black);
                olvColImportOrDel.Renderer = flagRenderer;

                SysImageListHelper sysImageListHelper = new SysImageListHelper(tlvBidFile);

                // Chooses the icon in a fixed order: qualification or EQ_ chapters, attached
                // tables, BidPrice-type price chapters, roots, placeholders, and then the stored
                // file's extension. Any special item not yet filled (IsFillSuccess false) gets
                // NotImportFile.png. The getter returns the Image from imageList1 by key, or -1
                // when the row is not a BidFileIndexItem.
                olvColName.ImageGetter = delegate (object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item == null)
                    {
                        return -1;
                    }


                    //替换图片
                    if (item.ChapterType != null && (item.ChapterType == Consts.EnterpriseQualificationNodeName || item.ChapterType.StartsWith("EQ_")))
                    {
                        if (item.IsFillSuccess)
                        {
                            return imageList1.Images["EnterpriseQualification.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (item.ChapterType != null && item.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        if (item.IsFillSuccess)
                        {
                            return imageList1.Images["bidAttacedTable.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (item.ChapterType != null && (item.ChapterType == "ItemizedPriceTable" || item.ChapterType == "BidPrice") && item.Type == "BidPrice")
                    {
                        if (item.IsFillSuccess)
                        {
                            return imageList1.Images["price.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (item.IsRootNode)
                    {
                        return imageList1.Images["TreeCategory.png"];
                    }
                    else if (!string.IsNullOrEmpty(item.FileId) && item.FileId.Contains("AddOtherFile"))
                    {
                        return imageList1.Images["addFiles.png"];
                    }
                    else
                    {
                        string filepath = item.FileNameWithExt;
                        if (!string.IsNullOrEmpty(filepath))
                        {
                            if (item.IsFillSuccess)
                            {
                                // Only the extension matters here; combining with BidEditPath does
                                // not change it. The value is lower-cased, so "A.PDF" gets
                                // pdf.png, while ".docx" and ".pptx" fall to the default
                                // NotImportFile.png.
                                string file = Path.Combine(Consts.BidEditPath, item.FileNameWithExt);
                                string fileExt = Path.GetExtension(file).ToLower();
                                switch (fileExt)
                                {
                                    case ".doc":
                                        {
                                            return imageList1.Images["doc.png"];
                                        }
                                    case ".png":
                                        {
                                            return imageList1.Images["png.png"];
                                        }
                                    case ".jpg":
                                        {
                                            return imageList1.Images["jpg.png"];
                                        }
                                    case ".pdf":
                                        {
                                            return imageList1.Images["pdf.png"];
                                        }
                                    case ".xls":
                                        {
                                            return imageList1.Images["excel.png"];
                                        }
                                    case ".xlsx":
                                        {
                                            return imageList1.Images["excel.png"];
                                        }
                                    default:
                                        {
                                            return imageList1.Images["NotImportFile.png"];
                                        }

                                }
                            }
                            else
                            {
                                return imageList1.Images["NotImportFile.png"];
                            }
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                };

                olvColName.AspectGetter = delegate (object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null)
                    {
                        return item.Name;
                    }
                    return null;
                };

                // Size is hidden for roots and for items whose FileName contains NotImportStr,
                // which is the text used for items without a file.
                olvColFileSize.AspectGetter = delegate (object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;

                    if (item != null && !item.FileName.Value.Contains(Consts.NotImportStr) && !item.IsRootNode)
                    {
                        return item.FileSizeShowStr;
                    }
                    else
                    {
                        return null;
                    }
                };

                olvColImportOrDel.AspectGetter = delegate (object x)
                {
                    try
                    {
                        BidFileIndexItem bii = x as BidFileIndexItem;
                        if (bii == null)
                        {
                            return null;
                        }


                        // These checks come first, so these rows never show an operation icon,
                        // selected or not.
                        if (bii.ChapterType != null && (bii.ChapterType == Consts.EnterpriseQualificationNodeName
                            || !string.IsNullOrEmpty(bii.FilePath) || bii.ChapterType == Consts.BidAttacedTableNodeName
                            || bii.ChapterType == "Bill" || bii.ChapterType.StartsWith("EQ_") || bii.ChapterType == "BidPrice"
                            || bii.ChapterType == "ItemizedPriceTable"))
                        {
                            return null;
                        }

                        if (!string.IsNullOrEmpty(bii.FileId) && bii.FileId.Contains("AddOtherFile"))
                        {
                            return null;
                        }

                        //附件
                        if (bii.IsOtherFile)
                        {
                            if (bii.IsShowDelPic)
                            {
                                return OperTypes.Delete;
                            }
                        }

                        // A section item that has never been imported shows Import on every row,
                        // not only when selected.
                        if (!bii.IsRootNode && string.IsNullOrEmpty(bii.FileId))
                        {
                            return OperTypes.Import;
                        }

                        if (bii.IsShowDelPic)
                        {
                            return OperTypes.Import;
                        }


                        //根节点或者是父节点
                        if (bii.IsRootNode)
                        {
                            return null;
                        }


                        return null;
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and the cell is left without an icon rather than
                        // breaking the list's redraw.
                        LogHelper.WriteLog("文件制作树控件设置操作栏图片失败", ex);
                        return null;
                    }
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置文件列表列失败", ex);
            }

        }
        #region 处理事件

        private static readonly AutoResetEvent autoReset = new AutoResetEvent(false);

        /// <summary>
        /// 显示选中的文件
        /// </summary>
        private void ShowSelectItem()
        {
            // Flow: notify ChangeCurrentFile, then inside a LoadHelper.ShowMsg loading message
            // record currentSelectedItem and open the item through ShowFile. Placeholder rows stop
            // before either step.
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;

                ChangeCurrentFile?.Invoke(bii);

                LoadHelper.ShowMsg((msg) =>
                    {
                        // Loading text, formatted with the item's name, for example "正在加载Plan...".
                        msg.Message = string.Format("正在加载{0}...", bii.Name);

                        if (bii != null)
                        {
                            // Placeholder rows leave currentSelectedItem and selectBidFile
                            // unchanged; adding an attachment is started from
                            // tlvBidFile_BeforeSelectedIndexChanged or CellClick instead.
                            if (!string.IsNullOrEmpty(bii.FileId) && bii.FileId.Contains("AddOtherFile"))
                            {
                                return;
                            }

                            currentSelectedItem = bii;
                            if (bii.IsRootNode)
                            {
                                ShowFile(bii);
                            }
                            else if (bii.ChapterType != null && (bii.ChapterType == Consts.EnterpriseQualificationNodeName || bii.ChapterType.StartsWith("EQ_")))
                            {
                                ShowFile(bii);
                            }
                            else if (bii.ChapterType != null && bii.ChapterType == Consts.BidAttacedTableNodeName)//自动生成
                            {
                                ShowFile(bii);
                            }
                            else if (selectBidFile != null)
                            {
                                // After a replace-import the flag forces a reload once and is
                                // cleared, so the next selection follows the normal branch.
                                if (isReImportFile == true)
                                {
                                    ShowFile(bii);
                                    isReImportFile = false;
                                }
                                else if (isReImportFile == false || ((!string.IsNullOrEmpty(bii.FileId)) && (!string.IsNullOrEmpty(selectBidFile.FileId))) && bii.FileId != selectBidFile.FileId)
                                {
                                    ShowFile(bii);
                                }
                            }
                            else
                            {
                                ShowFile(bii);
                            }
                        }
                    }, null);
            }
        }

        /// <summary>
        /// selectBidFile is recorded before the callback, so handlers and later checks
        /// (BeforeSelectedIndexChanged, ShowFileByRespItem) see the item being opened.
        /// </summary>
        private void ShowFile(BidFileIndexItem bii)
        {
            selectBidFile = bii;
            ofh?.Invoke(bii, true);
        }

        /// <summary>
        /// 显示文件选择窗口
        /// </summary>
        public void ShowFileSelectFrm()
        {
            // Looks up the section root with the same Type as the selected row and returns
            // silently when there is none. bAddNewNode = true makes ImportFile append a new
            // attachment under that root instead of replacing a file.
            BidFileIndexItem root = bidFileListWithOperNode.Find(x => ((BidFileIndexItem)tlvBidFile.SelectedObject).Type == x.Type && x.IsRootNode);
            if (root == null)
            {
                return;
            }

            currentSelectedItem = root;
            //增加附件
            BidName = root.Name.Value;
            bAddNewNode = true;
            bidType = root.Type;


            OpenFileSelectForm(root);
        }

        /// <summary>
        /// Variant used for a placeholder that was hit before the selection moved, so the root is
        /// found from the placeholder's own Type rather than from SelectedObject.
        /// </summary>
        private void ShowFileSelectFrm(BidFileIndexItem bii)
        {
            BidFileIndexItem root = bidFileListWithOperNode.Find(x => bii.Type == x.Type && x.IsRootNode);

            if (root == null)
            {
                return;
            }

            currentSelectedItem = root;
            //增加附件
            BidName = root.Name.Value;
            bAddNewNode = true;
            bidType = root.Type;
            OpenFileSelectForm(root);
        }

        /// <summary>
        /// 显示增加附件窗口
        /// </summary>
        /// <param name="bfii"></param>
        public void OpenFileSelectForm(BidFileIndexItem bfii)
        {
            // Checks run in order: file picker, duplicate id among bfii's children, per-type size
            // limit, total size limit, and name length. Only when all pass is importFileName set
            // and ImportFile called. bfii is a section root when adding, or the clicked item
            // itself when replacing from CellClick.
            FileInfo fInfo;

            importFileName = string.Empty;
            string sNameWithoutExt;


            // Returns false when the user cancels or the file cannot be imported; nothing is
            // changed in that case. The filter covers pdf, xls, xlsx, ppt, pptx, png and jpg.
            if (!FileOperateHelper.IsOpenFileCanImport(this, "导入附件", "*.pdf;*.xls;*.ppt;*.pptx;*.xlsx;*.png;*.jpg", out sNameWithoutExt, out fInfo))
            {
                return;
            }

            // The id is derived from the full path and the item's name. Choosing a file whose id
            // equals an existing child's FileId is rejected with a message below.
            fileId = BidFileIndexHelper.GetFileId(fInfo.FullName, bfii.Name.Value);

            for (int i = 0; i < bfii.BidFileIndexItemList.Count; i++)
            {
                BidFileIndexItem item = bfii.BidFileIndexItemList[i];
                if (item != null)
                {
                    if (!string.IsNullOrEmpty(item.FileId) && item.FileId == fileId)
                    {
                        FrmMessage.ShowModal("已经存在此文件！");
                        return;
                    }
                }
            }

            try
            {
                int oFileSizeLimit = 0;
                if (BidFileIndexHelper.CheckFileIsExceedLimit(fInfo, ref oFileSizeLimit))
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        FrmMessage.ShowModal(
                            $"{fInfo.Extension}文件大小不能超过{oFileSizeLimit}M！");
                    }, false);
                    return;
                }

                if (BidFileIndexHelper.CheckTotalFilesIsExceedLimit(fInfo, out int totalSizeLimit))
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        FrmMessage.ShowModal($"投标文件总大小不能超过{totalSizeLimit}M！");
                    }, false);
                    return;
                }

                // Counts characters of the name without its extension; an 81-character name is
                // refused, 80 is allowed.
                if (sNameWithoutExt.Length > 80)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                        () => { FrmMessage.ShowModal("文件名称长度不能超过80！"); }, false);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failure while checking sizes is only logged, and the import then continues.
                LogHelper.WriteLog("导入文件时判断文件大小失败", ex);

            }

            // Set only after every check has passed, so ImportFile and AddNewFileToTreeview read a
            // validated path.
            importFileName = fInfo.FullName;

            ImportFile();
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        private void ImportFile()
        {
            // Three branches by extension: .doc, .docx and .wps are converted to PDF; .jpg and
            // .png are converted to PDF; everything else is copied. Afterwards either the selected
            // item is updated in place or a new attachment is added, depending on bAddNewNode. Any
            // exception in the whole sequence is logged and the import stops at that point.
            try
            {
                string fileName = string.Empty;
                double fileSize = 0;
                string ext = Path.GetExtension(importFileName);

                //导入文件，则表示需要重新生成文件加密码串(重新生成明细表)
                if (string.IsNullOrEmpty(fileId))
                {
                    // Fallback when no id was computed; the "N" format gives 32 hex digits without
                    // hyphens, which are safe in file names.
                    fileId = Guid.NewGuid().ToString("N");
                }

                BidFileIndexItem sysFile = null;
                //转换为Pdf
                if (ext == ".doc" || ext == ".docx" || ext == ".wps")
                {
                    // When this setting is "true" (compared case-insensitively), the original Word
                    // file is also kept beside the PDF as <fileId>_word<ext>.
                    string isReturn = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                    if (isReturn.ToLower() == "true")
                    {
                        string copyToFile = Consts.BidEditPath + "\\" + fileId + "_word" + ext;
                        // File.Copy without overwrite throws if that target already exists; the
                        // outer catch then logs the error and the import goes no further.
                        File.Copy(importFileName, copyToFile);

                        sysFile = new BidFileIndexItem();
                        sysFile.Name = Path.GetFileNameWithoutExtension(importFileName);
                        sysFile.FileId = fileId + "_word";
                        sysFile.Type = "system";
                        sysFile.FileName = fileName;

                    }


                    // The converted output is always <fileId>.pdf in the edit folder, whatever the
                    // source extension.
                    var pdfFile = Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                    // The conversion runs inside a progress dialog, and retFlag receives the
                    // lambda's success flag. On failure the user is told to convert the file to
                    // PDF first.
                    bool retFlag = LoadHelper.ShowProcess((showMsg) =>
                     {


                         showMsg.Message = "正在导入文件...";
                         //关闭当前打开Doc
                         BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                         {
                             //编辑器先关闭，避免文件首次导入时因目标文件被占用覆盖失败
                             closePDFEditor?.Invoke();

                         }, false);
                         showMsg.Message = "正在导入文件...";
                         showMsg.Percentage = 40;
                         // WaringFunc is passed as the converter's warning callback; it throws for
                         // image warnings with a low count.
                         bool isSuccess = AsposeHelper.WordToPdf(importFileName, pdfFile, WaringFunc);
                         showMsg.Percentage = 100;
                         if (!isSuccess)
                         {
                             BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                             {
                                 FrmMessage.ShowModal("文件转换失败，请检查文件中是否存在大量扫描图片，也可以现将文件转换为PDF文件，然后上传。");

                             }, false);
                         }
                         return isSuccess;
                     }, null);

                    //如果转化失败退出
                    if (!retFlag)
                    {
                        return;
                    }
                    // The displayed file name keeps the original base name with ".pdf" (for
                    // example "Plan.docx" becomes "Plan.pdf"), while the file on disk is
                    // <fileId>.pdf. The size is taken from the converted PDF.
                    fileName = Path.GetFileNameWithoutExtension(importFileName) + ".pdf";
                    FileInfo fi = new FileInfo(pdfFile);
                    fileSize = fi.Length;
                }
                else if (ext == ".jpg" || ext == ".png")
                {
                    //图片转Pdf
                    bool isSuccess = LoadHelper.ShowMsg((showMsg) =>
                    {
                        showMsg.Message = "正在转换Pdf";
                        var pdfFile = Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                        fileName = Path.GetFileName(pdfFile);
                        fileSize = new FileInfo(importFileName).Length;
                        bool success = AsposePdfHelper.ImageToPdf(pdfFile, importFileName);
                        if (!success)
                        {
                            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                                () => { FrmMessage.ShowModal("图片转换文件转换失败"); }, false);
                            LogHelper.WriteLog("图片转换文件转换失败");

                            return false;
                        }

                        return true;
                    }, null);
                    //如果转化失败，则退出
                    if (!isSuccess)
                    {
                        return;
                    }
                }
                else
                {
                    //本地是PDF文件
                    fileName = Path.GetFileName(importFileName);
                    fileSize = new FileInfo(importFileName).Length;

                    if (ext == ".pdf")
                    {
                        string pdfFileName = Path.Combine(Consts.BidEditPath, fileId + ".pdf");

                        // Blank-page check on the chosen PDF; Cancel aborts the import before
                        // anything is copied or the index is touched.
                        FrmCheckFileCanUse frm = new FrmCheckFileCanUse(importFileName, false, true, true);
                        if (frm.ShowBlankPageCheckDialog(this.ParentForm) == DialogResult.Cancel)
                        {
                            return;
                        }

                        // Copies only when no <fileId>.pdf exists yet; an existing file with that
                        // id is left as it is.
                        if (!File.Exists(pdfFileName))
                        {
                            File.Copy(importFileName, pdfFileName, true);
                        }
                    }
                    else
                    {
                        // Spreadsheets and presentations are stored unconverted as <fileId><ext>.
                        string copyToFile = Path.Combine(Consts.BidEditPath, fileId + ext);
                        if (!File.Exists(copyToFile))
                        {
                            File.Copy(importFileName, copyToFile, true);
                        }
                    }
                }

                // Set before the index changes; DelFile also sets it in its finally block.
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
                // Replace path: updates currentSelectedItem in place. A new row is added only when
                // the click handlers set bAddNewNode.
                if (!bAddNewNode)
                {
                    //修改现有
                    BidFileIndexItem bii = currentSelectedItem;
                    if (bii == null)
                    {
                        return;
                    }
                    bidType = bii.Type;
                    // isReImportFile becomes true only if the item already had a file, so
                    // ShowSelectItem reloads it once.
                    if (!string.IsNullOrEmpty(bii.FileId))
                    {
                        isReImportFile = true;
                    }

                    //删除响应点
                    DocTreeController.DeleteRespItemWhileOriginalIdIsNull(bii.Type);
                    DocTreeController.DeleteRespItemInFactorFile(bii.FileId);
                    DocTreeController.DeleteRespItem(bii.FileId);

                    //修改节点
                    bii.FileModifyTime = DateTime.Now;
                    // The displayed item and the cached copy are updated separately; the loop
                    // below keeps the saved list in step with what the tree shows.
                    bii.FileId = fileId;
                    bii.FileName = fileName;
                    bii.FileSize = fileSize;
                    bii.IsHaveSignature = "false";
                    bii.IsHaveWaterMark = "false";
                    bii.IsSelectFillItem = true;
                    bii.IsFillSuccess = true;

                    //修改缓存
                    foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        // Cached children are matched by Name and Type, not by FileId. Every child
                        // with the same name in the same section receives the new file's id, name,
                        // size and flags.
                        foreach (var child in item.BidFileIndexItemList)
                        {
                            if (child.Name != null && bii.Name != null && child.Name == bii.Name && child.Type == bii.Type)
                            {
                                child.FileModifyTime = DateTime.Now;
                                child.FileId = fileId;
                                child.FileName = fileName;
                                child.FileSize = fileSize;
                                child.IsHaveSignature = "false";
                                child.IsHaveWaterMark = "false";
                                child.IsSelectFillItem = true;
                            }
                        }
                    }
                    //删除根节点生成的PDF
                    BidFileIndexHelper.DeleteRootNodePDF(bii);

                    //保存
                    BidFileIndexHelper.SaveBidFileIndexItemList();

                    // Replace passes true here, while AddNewFileToTreeview passes false for a new
                    // attachment.
                    DocTreeController.SetDocGenerateAttr(true, bii.Type);


                    //自动生成评标办法中对应的响应点信息
                    AutoCreateItemEvaluationFactorList(bii);

                    Application.DoEvents();

                    // Refreshes the row and re-selects it on the UI thread; the selection raises
                    // the list's selection events, which load the new file.
                    this.Invoke(new Action(() =>
                    {
                        tlvBidFile.RefreshObject(bii);
                        tlvBidFile.SelectedObject = bii;
                    }));
                }
                else
                {
                    LogHelper.WriteLog("添加新节点");
                    AddNewFileToTreeview(fileName, fileSize, fileId);
                }

                try
                {
                    // Clears the compose root's signature, watermark and generated-PDF flags so
                    // the combined file is produced again. A failure is logged without undoing the
                    // import.
                    if (BidFileIndexHelper.RootItemAndAttachmentItemList != null &&
                        BidFileIndexHelper.RootItemAndAttachmentItemList.Count > 0)
                    {
                        // bidType is passed through ChangeBidFileIndexItemType before comparing,
                        // the same mapping used everywhere a root is found from an item's type.
                        BidFileIndexItem item = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bidType) && x.IsRootNode);
                        if (item != null)
                        {
                            item.IsHaveSignature = "false";
                            item.IsHaveWaterMark = "false";
                            item.IsGeneratePDF = false;
                            BidFileIndexHelper.SaveBidComposeFileIndexItemList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("导入文件后更改是否签章、是否水印属性失败", ex);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加节点失败", ex);
            }
        }

        /// <summary>
        /// 添加新的文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="fileId">文件ID</param>
        void AddNewFileToTreeview(string fileName, double fileSize, string fileId)
        {
            // Type rule: a non-PDF file added to "BidPrice" becomes "BidPriceAttachment"; any file
            // added to "Bill" becomes "BillAttachment"; anything else keeps the section type. The
            // extension comes from the stored fileName, so a Word file converted to "x.pdf" and
            // added to BidPrice keeps type "BidPrice", while an xlsx becomes "BidPriceAttachment".
            BidFileIndexItem bTemp = new BidFileIndexItem();
            bTemp.IsOtherFile = true;
            if (bidType == "BidPrice" && Path.GetExtension(fileName).ToLower() != ".pdf")
            {
                bTemp.Type = "BidPriceAttachment";
            }
            else if (bidType == "Bill")
            {
                bTemp.Type = "BillAttachment";
            }
            else
            {
                bTemp.Type = bidType;
            }

            bTemp.FileModifyTime = DateTime.Now;
            bTemp.FileSize = fileSize;
            // The display name comes from the original picked path, which importFileName still
            // holds.
            bTemp.Name = Path.GetFileNameWithoutExtension(importFileName);
            bTemp.FileName = fileName;
            bTemp.FileId = fileId;
            bTemp.IsHaveSignature = "false";
            bTemp.IsHaveWaterMark = "false";
            bTemp.IsSelectFillItem = true;
            bTemp.IsFillSuccess = true;
            // The page count is read from the source only for PDFs; every other source, including
            // converted Word files, records 1.
            bTemp.PageCount = Path.GetExtension(importFileName).ToLower().Equals(".pdf") ? AsposePdfHelper.GetPdfPageCount(importFileName) : 1;
            bTemp.ChapterType = Consts.DefaultTypeName;

            int count = bidFileListWithOperNode.Count;

            // Runs synchronously on the UI thread. The order is: add to the cached index, insert
            // into the display list, delete the root's PDF, save, then clear response points for
            // the new type and id.
            this.Invoke(new Action(() =>
            {
                BidFileIndexHelper.AddBidFileIndexItem(bTemp);
                AddBidFileIndexItemToRootNode(bTemp);
                BidFileIndexHelper.DeleteRootNodePDF(bTemp);
                BidFileIndexHelper.SaveBidFileIndexItemList();
                //请求生成文件列表
                DocTreeController.SetDocGenerateAttr(false, bidType);
                DocTreeController.DeleteRespItemWhileOriginalIdIsNull(bTemp.Type);
                DocTreeController.DeleteRespItem(bTemp.FileId);

                // Resetting the objects and expanding all rows makes the new row visible before it
                // is selected.
                tlvBidFile.SetObjects(bidFileListWithOperNode);
                tlvBidFile.ExpandAll();

                //选中新增的节点
                tlvBidFile.SelectedObject = bTemp;

                // For a section's first attachment, the selection handler is also called directly,
                // so ShowSelectItem runs for the new row.
                if (IsFristAddNode(bTemp))
                {
                    tlvBidFile_SelectedIndexChanged(null, null);
                }
            }));
        }
        /// <summary>
        /// 是否第一次添加该表格
        /// </summary>
        /// <param name="bTemp"></param>
        /// <returns></returns>
        public bool IsFristAddNode(BidFileIndexItem bTemp)
        {
            // Only the first root whose type matches decides. A Count of 2 means the new item plus
            // the placeholder; for example, [placeholder] becomes [new, placeholder] and the
            // method returns true.
            foreach (var item in bidFileListWithOperNode)
            {
                if (item.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bTemp.Type))
                {
                    //包含自己和另一个"添加附件" 
                    if (item.BidFileIndexItemList.Count == 2)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Inserts at Count - 1 so the placeholder stays last: [a, placeholder] with Count 2
        /// inserts at 1, giving [a, new, placeholder]. Only the first matching root receives the
        /// item.
        /// </summary>
        void AddBidFileIndexItemToRootNode(BidFileIndexItem bTemp)
        {
            foreach (var item in bidFileListWithOperNode)
            {
                if (item.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bTemp.Type))
                {

                    int count = item.BidFileIndexItemList.Count;
                    item.BidFileIndexItemList.Insert(count - 1, bTemp);

                    break;
                }
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="bfii"></param>
        void DelFile(BidFileIndexItem bfii)
        {
            // Sequence after the user confirms: close the editor for PDFs, refuse if the file or
            // the section's combined file is locked, remove the item from the cached and display
            // lists, save, notify the host, reset compose flags, delete response points, delete
            // files, then pick a neighbouring row. The finally block runs even when the user
            // answers No.
            try
            {
                try
                {
                    if (FrmMessage.Instance.ShowMessageBox($"请确认是否删除[{(string)bfii.Name}]？", "", FrmMessageType.YesNo, ImageType.Question) ==
                            DialogResult.Yes)
                    {
                        // Only PDF files are closed in the editor before deletion.
                        if (Path.GetExtension(bfii.FileName).ToLower().Equals(".pdf"))
                        {
                            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                            {
                                //编辑器先关闭，避免文件首次导入时因目标文件被占用覆盖失败
                                closePDFEditor?.Invoke();

                            }, false);
                        }

                        //预览打开和编辑打开的都无法删除
                        string fileName = Path.Combine(Consts.BidEditPath, bfii.FileId + Path.GetExtension(bfii.FileName));
                        if (File.Exists(fileName) && IsFileLocked(fileName))
                        {
                            FrmMessage.ShowModal($"[{bfii.FileName}]被打开或占用,无法删除当前节点。请您关闭相应文件后再试。");
                            return;
                        }

                        BidFileIndexItem rootItem = bidFileListWithOperNode.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bfii.Type) && x.IsRootNode);

                        // The section root's combined file must also be free; if it is in use,
                        // nothing is deleted.
                        string parentDelFile = Path.Combine(Consts.BidEditPath, rootItem.FileId + Path.GetExtension(rootItem.FileName));
                        if (File.Exists(parentDelFile) && IsFileLocked(parentDelFile))
                        {
                            FrmMessage.ShowModal($"[{rootItem.FileName}]被打开或占用,无法删除当前节点。请您关闭相应文件后再试。");
                            return;
                        }
                        // The row index is captured before removal so a nearby row can be chosen
                        // once the list has shrunk.
                        int selectIndex = tlvBidFile.SelectedIndex;
                        //从xml文件中删除
                        BidFileIndexHelper.DeleBidFileIndexItem(bfii);
                        //从内存中删除
                        DeleteItemInLocalList(bfii);
                        //保存修改
                        BidFileIndexHelper.SaveBidFileIndexItemList();
                        //删除根节点生成的PDF
                        BidFileIndexHelper.DeleteRootNodePDF(bfii);

                        //已经删除文件
                        ofh?.Invoke(bfii, false);

                        //分类下的文件关于生成文件后的属性修改
                        BidFileIndexItem item = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bfii.Type) && x.IsRootNode);
                        if (item != null)
                        {
                            item.IsHaveSignature = "false";
                            item.IsHaveWaterMark = "false";
                            item.IsGeneratePDF = false;
                            BidFileIndexHelper.SaveBidComposeFileIndexItemList();
                        }

                        //删除具体文件的响应点
                        DocTreeController.DeleteRespItemWithFileid(bfii.FileId);
                        //删除具体文件的响应点集合文件
                        DocTreeController.DeleteRespItemFileWithFileId(bfii.FileId);

                        //删除文件的响应点
                        DocTreeController.DeleteRespItemWhileOriginalIdIsNull(bfii.Type);

                        tlvBidFile.RefreshObject(rootItem);

                        // Files are deleted only after the index changes; a failure in
                        // DelLocalFile is logged and does not stop the rest.
                        DelLocalFile(bfii);   //物理删除本地文件
                        // When only the placeholder remains, the root's own stored file is deleted
                        // as well.
                        if (rootItem.BidFileIndexItemList != null && rootItem.BidFileIndexItemList.Count == 1 && rootItem.BidFileIndexItemList[0].FileId.Contains("AddOtherFile"))
                        {
                            DelLocalFile(rootItem);   //物理删除本地文件
                        }

                        // Reselection order: keep the row now at the same index if it is a leaf
                        // that is neither root-named nor a placeholder; otherwise take the nearest
                        // row above with no children; otherwise the first suitable leaf at or
                        // below; and as a last resort the row just above the old index.
                        try
                        {
                            BidFileIndexItem biiTemp = null;
                            var olvTempItem = tlvBidFile.GetItem(selectIndex);
                            if (olvTempItem != null)
                            {
                                biiTemp = olvTempItem.RowObject as BidFileIndexItem;
                                if (biiTemp != null)
                                {
                                    if (biiTemp.BidFileIndexItemList == null || biiTemp.BidFileIndexItemList.Count == 0)
                                    {
                                        //防止删除父节点之前的父节点
                                        bool flag = false;
                                        // Roots are recognised by matching Name values, so a leaf
                                        // with the same name as a section is treated as a root
                                        // here.
                                        foreach (BidFileIndexItem root in tlvBidFile.Roots)
                                        {
                                            if (biiTemp.Name.Value == root.Name.Value)
                                            {
                                                flag = true;
                                                break;
                                            }
                                        }
                                        if (biiTemp.FileId.Contains("AddOtherFile"))
                                        {
                                            flag = true;
                                        }
                                        if (!flag)
                                        {
                                            tlvBidFile.SelectedIndex = selectIndex;//修改节点的选中
                                            return;
                                        }
                                    }
                                }

                            }
                            if (!(selectIndex > tlvBidFile.Items.Count))
                            {
                                // Stops before index 0, so the first root row is never chosen by
                                // this upward scan.
                                for (int i = selectIndex - 1; i > 0; i--)
                                {
                                    biiTemp = tlvBidFile.GetItem(i).RowObject as BidFileIndexItem;
                                    if (biiTemp != null)
                                    {
                                        if (biiTemp.BidFileIndexItemList != null && biiTemp.BidFileIndexItemList.Count > 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            tlvBidFile.SelectedIndex = i;//修改节点的选中
                                            return;
                                        }
                                    }
                                }

                                int count = tlvBidFile.Items.Count;
                                int countn = count - selectIndex;
                                int realCount = tlvBidFile.Items.Count;
                                for (int i = selectIndex; i < realCount; i++)
                                {
                                    biiTemp = tlvBidFile.GetItem(i).RowObject as BidFileIndexItem;
                                    if (biiTemp != null)
                                    {
                                        if (biiTemp.BidFileIndexItemList != null && biiTemp.BidFileIndexItemList.Count > 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            //防止删除父节点之前的父节点
                                            bool flag = false;
                                            foreach (BidFileIndexItem root in tlvBidFile.Roots)
                                            {
                                                if (biiTemp.Name.Value == root.Name.Value)
                                                {
                                                    flag = true;
                                                    break;
                                                }
                                            }
                                            if (biiTemp.FileId.Contains("AddOtherFile"))
                                            {
                                                flag = true;
                                            }
                                            if (!flag)
                                            {
                                                tlvBidFile.SelectedIndex = i;//修改节点的选中ObjectListView
                                                return;
                                            }
                                        }
                                    }
                                }
                                tlvBidFile.SelectedIndex = selectIndex - 1;//修改节点的选中ObjectListView
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("删除节点后刷新节点失败", ex);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    LogHelper.WriteLog("删除节点失败", ex1);

                    // On failure the tree is rebuilt from the display list so the view matches
                    // memory again.
                    tlvBidFile.RebuildAll(true);
                    tlvBidFile.RefreshObjects(bidFileListWithOperNode);
                }
            }
            finally
            {
                // Runs on every path, including the user declining the deletion.
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
            }
        }

        /// <summary>
        /// 删除本地文件
        /// </summary>
        /// <param name="bfii"></param>
        void DelLocalFile(BidFileIndexItem bfii)
        {
            // Uses the same <FileId><ext of FileName> naming as the import. File.Delete does not
            // throw when the file is absent; other errors are logged.
            try
            {
                //删除本地文件
                File.Delete(Path.Combine(Consts.BidEditPath, bfii.FileId + Path.GetExtension(bfii.FileName)));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除本地代码失败", ex);

            }
        }

        /// <summary>
        /// 删除内存中文件列表中的文件
        /// </summary>
        /// <param name="bfii"></param>
        void DeleteItemInLocalList(BidFileIndexItem bfii)
        {
            // Removes the item from the display list only; the cached list is changed separately
            // by DeleBidFileIndexItem in DelFile.
            BidFileIndexHelper.RecursionFileId(bidFileListWithOperNode, bfii);
        }
        #endregion 处理事件

        #region 价格
        internal void ShowBidPriceItem()
        {
            // Walks rows in expanded order, counting each root row and each child row, and selects
            // the first non-attachment child with Type and ChapterType "BidPrice". Example: R0 [a,
            // placeholder], R1 [price]. The rows are R0=0, a=1, placeholder=2, R1=3, price=4, and
            // i reaches 4 at the match.
            int i = 0;
            foreach (var item in bidFileListWithOperNode)
            {
                foreach (var child in item.BidFileIndexItemList)
                {
                    if (child.Type == "BidPrice" && child.ChapterType == "BidPrice" && !child.IsOtherFile)
                    {
                        i++;
                        if (i > 0)
                        {
                            tlvBidFile.SelectedIndex = i;
                        }
                        return;
                    }
                    i++;
                }
                i++;
            }
        }

        #endregion

        #region 外部接口
        /// <summary>
        /// Reads the selection through ControlInvoke on the list so it can be called off the UI
        /// thread; it returns null when nothing is selected.
        /// </summary>
        internal BidFileIndexItem GetCurrentNode()
        {
            BidFileIndexItem biii = null;

            BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
            {
                biii = tlvBidFile.SelectedObject as BidFileIndexItem;
            }, false);

            return biii;
        }


        /// <summary>
        /// 跳转页
        /// </summary>
        /// <param name="pageNum"></param>
        internal void ShowFileByRespItem(int pageNum)
        {
            // Jumps to a page in the file last opened through ShowFile. A plugin editor is used
            // when the item has one; otherwise the host's ShowPageNum delegate is used.
            // selectBidFile must already be set.
            if (selectBidFile.Editor != null)
            {
                IPluginInterfaceBase ip = selectBidFile.Editor as IPluginInterfaceBase;
                ip?.ShowPageNum(pageNum);
            }
            else
                ShowPageNum?.Invoke(pageNum);
        }


        /// <summary>
        /// 展开企业资格性表示格
        /// </summary>
        internal void ShowItem(BidFileIndexItem bii)
        {
            // Uses the same expanded-row counting as ShowBidPriceItem, but selects the first
            // qualification child, attached-table child, or child named "清单文件".
            int i = 0;
            foreach (var item in bidFileListWithOperNode)
            {
                foreach (var child in item.BidFileIndexItemList)
                {
                    if (child.ChapterType == Consts.EnterpriseQualificationNodeName
                        || child.Name.Value == "清单文件" || child.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        i++;
                        if (i > 0)
                        {
                            tlvBidFile.SelectedIndex = i;
                        }
                        return;
                    }
                    i++;
                }
                i++;
            }
        }

        /// <summary>
        /// 自动生成响应点信息
        /// </summary>
        /// <param name="docItem"></param>
        /// <returns></returns>
        public List<RespItemInfo> AutoCreateResItem(BidFileIndexItem docItem)
        {
            try
            {

                // Returns the generated response points for the item's chapter, name, id and file,
                // or null if generation throws.
                List<RespItemInfo> list = PluginAutoRespItemHelper.Instance(Consts.BidEditPath)
                .AutoAddRespItem(docItem.ChapterType, docItem.Name, docItem.FileId, docItem.FileName, 1);

                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("自动生成响应点失败", ex);
                return null;
            }
        }

        /// <summary>
        ///  自动生成评标办法中对应的响应点信息
        /// </summary>
        /// <param name="docItem">文档信息</param>
        public void AutoCreateItemEvaluationFactorList(BidFileIndexItem docItem)
        {

            // The factor file is named after the item's id; for FileId "abc" it is
            // EvaluationFactorsabc.xml in the edit folder.
            string fPath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + docItem.FileId + ".xml");
            try
            {

                List<RespItemInfo> list = AutoCreateResItem(docItem);

                List<EvaluationFactors.Factor> factorList = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).GetFactorByChapterType(docItem.ChapterType);
                if (factorList != null)
                {
                    foreach (var factor in factorList)
                    {
                        // A factor's response list is replaced only when at least one generated
                        // point matches its Id or Code; unmatched factors keep their existing
                        // items. If list is null, FindAll throws and the catch below logs it, so
                        // the file is not written.
                        List<RespItemInfo> children = list.FindAll(o => o.EvalFactorId == factor.Id || o.EvalFactorId == factor.Code);

                        if (children != null && children.Count > 0)
                        {
                            factor.RespItemsList.Clear();
                            factor.RespItemsList.AddRange(children);
                        }

                    }
                }
                XmlSerializerHelper.SerializerToFile<List<EvaluationFactors.Factor>>(factorList, fPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }


        #endregion 外部接口

        #region 上下移动 重命名

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmUp_Click(object sender, EventArgs e)
        {
            // Only attachments move, and only when the row above is also an attachment, so they
            // never pass the section's own items. The swap is done in the display list and again
            // in the cached list, each found through PId, then the root's PDF and compose flags
            // are reset.
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
                if (bii.IsOtherFile)//如果是附件
                {
                    //上一行是否附件
                    BidFileIndexItem sonBii = ((OLVListItem)tlvBidFile.Items[tlvBidFile.SelectedIndex - 1]).RowObject as BidFileIndexItem;
                    if (sonBii.IsOtherFile)
                    {
                        //缓存先处理，因为缓存对象是PID
                        BidFileIndexItem localBii = bidFileListWithOperNode.Find((o) => o.Id == bii.PId);
                        if (localBii != null && localBii.BidFileIndexItemList.Count > 0)
                        {
                            int findIndex = localBii.BidFileIndexItemList.IndexOf(bii);
                            // Index 0 is the first child and has nothing above it inside the
                            // section.
                            if (findIndex > 0)
                            {
                                BidFileIndexItem biiTemp = localBii.BidFileIndexItemList[findIndex - 1];
                                localBii.BidFileIndexItemList[findIndex - 1] = localBii.BidFileIndexItemList[findIndex];
                                localBii.BidFileIndexItemList[findIndex] = biiTemp;
                                // The display list is refreshed and re-expanded, and the moved
                                // item is re-selected, so the menu can be used again on the same
                                // row.
                                tlvBidFile.RefreshObjects(bidFileListWithOperNode);
                                tlvBidFile.ExpandAll();
                                tlvBidFile.SelectedObject = bii;
                            }
                        }

                        //缓存处理对象的xml
                        BidFileIndexItem localParentBii = BidFileIndexHelper.BidFileIndexItemList.Find((o) => o.Id == bii.PId);
                        if (localParentBii != null && localParentBii.BidFileIndexItemList.Count > 0)
                        {
                            int findIndex = localParentBii.BidFileIndexItemList.IndexOf(bii);
                            if (findIndex > 0)
                            {
                                BidFileIndexItem biiTemp = localParentBii.BidFileIndexItemList[findIndex - 1];
                                localParentBii.BidFileIndexItemList[findIndex - 1] = localParentBii.BidFileIndexItemList[findIndex];
                                localParentBii.BidFileIndexItemList[findIndex] = biiTemp;

                            }
                        }

                        //删除根节点生成的PDF
                        BidFileIndexHelper.DeleteRootNodePDF(localParentBii);

                        BidFileIndexItem item = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bii.Type) && x.IsRootNode);
                        if (item != null)
                        {
                            item.IsHaveSignature = "false";
                            item.IsHaveWaterMark = "false";
                            item.IsGeneratePDF = false;
                            BidFileIndexHelper.SaveBidComposeFileIndexItemList();
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal("无法移动到招标文件规定的章节之前");
                    }
                }
            }
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDown_Click(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
                if (bii.IsOtherFile)
                {
                    //缓存先处理，因为缓存对象是PID
                    BidFileIndexItem localBii = bidFileListWithOperNode.Find((o) => o.Id == bii.PId);
                    if (localBii != null && localBii.BidFileIndexItemList.Count > 0)
                    {
                        int findIndex = localBii.BidFileIndexItemList.IndexOf(bii);
                        // Keeps the placeholder last. With [x, a, b, placeholder] (Count 4), a at
                        // index 1 passes (2 < 3) and swaps with b; b at index 2 fails (3 < 3) and
                        // the "already last" message is shown.
                        if (findIndex > 0 && (findIndex + 1 < localBii.BidFileIndexItemList.Count - 1))
                        {
                            BidFileIndexItem biiTemp = localBii.BidFileIndexItemList[findIndex + 1];
                            localBii.BidFileIndexItemList[findIndex + 1] = localBii.BidFileIndexItemList[findIndex];
                            localBii.BidFileIndexItemList[findIndex] = biiTemp;

                            //缓存处理对象的xml
                            BidFileIndexItem localParentBii = BidFileIndexHelper.BidFileIndexItemList.Find((o) => o.Id == bii.PId);
                            if (localParentBii != null && localParentBii.BidFileIndexItemList.Count > 0)
                            {
                                // The index is looked up again in the cached list, because that
                                // list has no placeholder and its positions can differ from the
                                // display list.
                                int findIndex1 = localParentBii.BidFileIndexItemList.IndexOf(bii);
                                if (findIndex1 > 0)
                                {
                                    BidFileIndexItem biiParentTemp = localParentBii.BidFileIndexItemList[findIndex1 + 1];
                                    localParentBii.BidFileIndexItemList[findIndex1 + 1] = localParentBii.BidFileIndexItemList[findIndex1];
                                    localParentBii.BidFileIndexItemList[findIndex1] = biiParentTemp;

                                }
                            }

                            //删除根节点生成的PDF
                            BidFileIndexHelper.DeleteRootNodePDF(localParentBii);

                            tlvBidFile.RefreshObjects(bidFileListWithOperNode);
                            tlvBidFile.ExpandAll();

                            tlvBidFile.SelectedObject = bii;


                            BidFileIndexItem item = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bii.Type) && x.IsRootNode);
                            if (item != null)
                            {
                                item.IsHaveSignature = "false";
                                item.IsHaveWaterMark = "false";
                                item.IsGeneratePDF = false;
                                BidFileIndexHelper.SaveBidComposeFileIndexItemList();
                            }

                        }
                        else
                        {
                            FrmMessage.ShowModal("已经是最后一个了，不能移动了。");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmRename_Click(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                // Starts editing the first column; tlvBidFile_CellEditStarting cancels the edit
                // unless the row is an attachment's Name.
                tlvBidFile.StartCellEdit(tlvBidFile.Items[tlvBidFile.SelectedIndex], 0);
            }
        }
        #endregion

        #region OLV事件

        /// <summary>
        /// Uses the row under the mouse, not the current selection. It returns false when there is
        /// no hit, for roots and for placeholders; a placeholder also runs the completion check on
        /// the current item and opens the picker. It returns true when nothing is shown or nothing
        /// is waiting in WantToSaveList. Otherwise it closes open price editors and returns
        /// DataCheckController.IsNodeFinish.
        /// </summary>
        private bool tlvBidFile_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            if (tlvBidFile.MouseMoveHitTest == null)
            {
                return false;
            }
            BidFileIndexItem biiTemp = tlvBidFile.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (biiTemp == null || biiTemp.IsRootNode)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(biiTemp.FileId) && biiTemp.FileId.Contains("AddOtherFile"))
            {
                DataCheckController.IsNodeFinish(selectBidFile, MainOperType.change, true);
                ShowFileSelectFrm(biiTemp);
                return false;
            }

            if (selectBidFile == null)
            {
                return true;
            }
            if (BidFileIndexHelper.WantToSaveList == null || !(BidFileIndexHelper.WantToSaveList.Count > 0))
            {
                return true;
            }
            // The bid price table and the itemized price table close their plugin document before
            // the completion check when they are the current item.
            if (selectBidFile.IsBidPriceFile && selectBidFile.ChapterType == "BidPrice" && !selectBidFile.IsOtherFile)
            {
                IPluginInterfaceBase doc = selectBidFile.Editor as IPluginInterfaceBase;
                if (doc != null)
                {
                    doc.CloseDoc();
                }
            }

            if (selectBidFile.IsGoodsPriceFile && selectBidFile.ChapterType == "ItemizedPriceTable" && !selectBidFile.IsOtherFile)
            {
                IPluginInterfaceBase doc = selectBidFile.Editor as IPluginInterfaceBase;
                if (doc != null)
                {
                    doc.CloseDoc();
                }
            }
            Consts.CurrentOperType = MainOperType.change;
            bool b = DataCheckController.IsNodeFinish(selectBidFile, MainOperType.change, true);

            return b;
        }

        /// <summary>
        /// The rename/up/down menu appears only for attachments. The click coordinates come from
        /// the list, which is docked at this control's origin, so they line up.
        /// </summary>
        private void tlvBidFile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (tlvBidFile.SelectedObject != null)
                {
                    BidFileIndexItem selectedItem = tlvBidFile.SelectedObject as BidFileIndexItem;
                    if (selectedItem.IsOtherFile == true)
                    {
                        cmsRightClick.Show(this, e.X, e.Y);
                    }
                }
            }
        }

        private void tlvBidFile_MouseLeave(object sender, EventArgs e)
        {
            lblTip.Text = "";
            lblTip.Visible = false;
        }

        /// <summary>
        /// 设置树形头名字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_FormatCell(object sender, FormatCellEventArgs e)
        {
            // For the selected row, writes the operation column text and sets IsShowDelPic:
            // attachments get the delete text, rows whose Name matches a root get none, and plain
            // unimported section items get the import text. Every other row has IsShowDelPic
            // cleared, which the operation column's AspectGetter reads.
            try
            {
                if (e.Item == null)
                {
                    return;
                }
                BidFileIndexItem bii = e.Item.RowObject as BidFileIndexItem;
                if (bii != null)
                {

                    //如果是当前选择行，则把刪除放出来
                    if (tlvBidFile.SelectedObject != null && bii == tlvBidFile.SelectedObject)
                    {
                        if (bii.IsOtherFile)
                        {
                            e.Item.SubItems[2].Text = Consts.deleteStr;
                            bii.IsShowDelPic = true;
                        }
                        else if (bidFileListWithOperNode.Exists(root => root.Name == bii.Name))
                        {
                            e.Item.SubItems[2].Text = "";
                        }
                        else if (!bii.IsOtherFile)
                        {

                            if (bii.ChapterType != Consts.EnterpriseQualificationNodeName && bii.ChapterType != Consts.BidAttacedTableNodeName && !bii.IsBidPriceFile && !bii.IsBill && string.IsNullOrEmpty(bii.FilePath))
                            {
                                e.Item.SubItems[2].Text = Consts.ImportStr;
                                bii.IsShowDelPic = true;
                            }
                        }
                        else
                        {
                            e.Item.SubItems[2].Text = string.Empty;
                        }
                    }
                    else
                    {
                        bii.IsShowDelPic = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件制作树控件FormatCell事件出错", ex);
            }
        }

        /// <summary>
        /// 选择节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_ItemActivate(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                // Toggles expansion of the item last opened through ShowFile, only when it has
                // children.
                if (selectBidFile != null && (selectBidFile.BidFileIndexItemList != null && selectBidFile.BidFileIndexItemList.Count > 0))
                {
                    tlvBidFile.ToggleExpansion(selectBidFile);
                }
            }
        }

        /// <summary>
        /// 修改文字后经过
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellOver(object sender, CellOverEventArgs e)
        {
            // Drives the lblTip tooltip. Over column 2 it stays hidden for empty, import or delete
            // text and otherwise sits left of that column, one row below. Over column 0 on a
            // non-root row, it shows the full name when the text does not fit.
            try
            {
                if (e.Item == null)
                {
                    lblTip.Text = "";
                    tlvBidFile.Cursor = Cursors.Default;
                    return;
                }
                string opeTip = e.Item.SubItems[2].Text;
                if (e.ColumnIndex == 2)
                {
                    tlvBidFile.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(opeTip))
                    {
                        lblTip.Text = "";
                        return;
                    }
                    if (opeTip == Consts.ImportStr || opeTip == Consts.deleteStr)
                    {
                        lblTip.Text = "";
                        return;
                    }
                    // The label's right edge touches column 2: list width minus column 2 width
                    // minus label width. Y is one row height below the hovered row.
                    lblTip.Location = new System.Drawing.Point(tlvBidFile.Width - tlvBidFile.Columns[2].Width - lblTip.Width
                                    , e.Item.Position.Y + tlvBidFile.RowHeight);
                    lblTip.Visible = true;
                    lblTip.BringToFront();
                    return;
                }
                else if (e.ColumnIndex == 0)
                {
                    try
                    {
                        if (((BidFileIndexItem)(e.Model)).IsRootNode)
                        {
                            return;
                        }
                    }
                    catch
                    {

                    }
                    tlvBidFile.Cursor = Cursors.Hand;
                    Graphics g;
                    SizeF sz;
                    float lengh;

                    using (g = tlvBidFile.CreateGraphics())
                    {
                        sz = g.MeasureString(e.Item.SubItems[0].Text, tlvBidFile.Font);
                    }
                    // 45 pixels are added for the indent and icon ahead of the text; with a
                    // 170-pixel text the need is 215, so a 200-pixel column shows the tooltip.
                    lengh = sz.Width + 45;
                    if (tlvBidFile.Columns[0].Width < Convert.ToInt32(lengh))
                    {
                        lblTip.Text = e.Item.SubItems[0].Text;
                        lblTip.Location = new Point(20, e.Item.Position.Y + tlvBidFile.RowHeight);
                        lblTip.Visible = true;
                        lblTip.BringToFront();
                        return;
                    }
                }
                lblTip.Text = "";
            }
            catch (Exception ex)
            {
                tlvBidFile.Cursor = Cursors.Default;

                LogHelper.WriteLog("鼠标经过树控件设置属性失败", ex);
            }
        }

        private void tlvBidFile_CellClick(object sender, CellClickEventArgs e)
        {
            // Clearing fileId forces OpenFileSelectForm to compute a fresh id for the next import.
            // A click on empty space restores the selection to selectBidFile, or does nothing if
            // none was shown.
            fileId = string.Empty;
            if (e.Item == null)
            {
                if (tlvBidFile.SelectedObject == null)
                {
                    if (selectBidFile != null)
                    {
                        tlvBidFile.SelectedObject = selectBidFile;
                    }
                    else
                        return;
                }

            }

            BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
            if (bii != null)
            {
                currentSelectedItem = bii;
                // A placeholder opens the picker in add mode for its section and skips the column
                // logic.
                if (!string.IsNullOrEmpty(bii.FileId) && bii.FileId.Contains("AddOtherFile"))
                {

                    ShowFileSelectFrm();
                    return;
                }
            }
            // Any other click means replace or delete, so add mode is turned off before the
            // column-2 handling.
            bAddNewNode = false;
            if (e.ColumnIndex == 2)//导入和修改
            {
                if (string.IsNullOrEmpty(e.Item.SubItems[2].Text))
                {
                    return;
                }

                currentSelectedItem = bii;
                BidName = bii.Name.Value;

                // An attachment is deleted only when the cell shows the delete text; for
                // non-attachments the column-2 text is the import text, and the click replaces
                // that item's file.
                if (bii.IsOtherFile)
                {
                    if (e.Item.SubItems[2].Text == Consts.deleteStr)
                    {
                        DelFile(bii);
                    }
                }
                else
                    OpenFileSelectForm(bii);

            }
        }


        /// <summary>
        ///  开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellEditStarting(object sender, CellEditEventArgs e)
        {
            try
            {
                object objData = e.RowObject;
                if (objData != null)
                {
                    BidFileIndexItem bfii = (BidFileIndexItem)objData;
                    // Only an attachment's Name is editable. The text box is offset 48 by 8 pixels
                    // to sit after the icon and indent; any other cell, or any error, cancels the
                    // edit.
                    if (e.Column.AspectName.Equals("Name") && bfii.IsOtherFile == true)
                    {
                        var tb = new TextBox();
                        tb.Bounds = new Rectangle(e.CellBounds.X + 48, e.CellBounds.Y + 8, e.CellBounds.Width, e.CellBounds.Height);
                        var name = tb;
                        if (e.Value != null)
                        {
                            name.Text = e.Value.ToString();
                        }
                        else
                        {
                            name.Text = "";
                        }

                        e.Control = name;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        private void tlvBidFile_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                object objData = e.RowObject;

                if (objData != null && !e.Cancel)
                {
                    BidFileIndexItem item = (BidFileIndexItem)objData;
                    if (e.Column.AspectName == "Name")
                    {
                        // An empty name is rejected with a message and the edit is cancelled, so
                        // the old name stays.
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("章节名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            // After renaming, the root's PDF is deleted and its compose flags are
                            // reset, so the combined file is rebuilt with the new name.
                            item.Name = e.NewValue.ToString();

                            //删除根节点生成的PDF
                            BidFileIndexHelper.DeleteRootNodePDF(item);

                            BidFileIndexItem bii = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(item.Type) && x.IsRootNode);
                            if (bii != null)
                            {
                                bii.IsHaveSignature = "false";
                                bii.IsHaveWaterMark = "false";
                                bii.IsGeneratePDF = false;
                                BidFileIndexHelper.SaveBidComposeFileIndexItemList();
                            }

                        }
                    }
                }
            }


            catch (Exception ex)
            {
                LogHelper.WriteLog("修改节点名称错误", ex);
                FrmMessage.ShowModal(ex.Message);
            }
        }
        #endregion OLV事件

        /// <summary>
        /// Callback for the Word-to-PDF conversion: an "ImageWaring" message with count 0 or 1
        /// throws, with text asking the user to check for many scanned images or an oversized file;
        /// count 2 or more returns quietly.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大。");
            }
        }

        /// <summary>
        /// Also called directly with null arguments from AddNewFileToTreeview for a section's first
        /// attachment.
        /// </summary>
        private void tlvBidFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectItem();
        }

        /// <summary>
        /// 是否文件被打开了
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsFileLocked(string fileName)
        {
            // Opens the file read-write with FileShare.None. Success means no one else holds it
            // and the method returns false. Any exception (file in use, missing, access denied)
            // leaves the result true. The stream is always closed in finally.
            bool isOpen = true;
            FileStream stream = null;
            try
            {
                stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                isOpen = false;
            }
            catch (Exception)
            {

            }
            finally
            {
                if (stream != null) stream.Close();
            }

            return isOpen;
        }

        /// <summary>
        /// 保存后刷新树节点
        /// </summary>
        public void RefreshOlvNode()
        {
            // Redraws only the row last recorded in currentSelectedItem, so its icon and size
            // reflect a save.
            if (currentSelectedItem != null)
            {
                tlvBidFile.RefreshObject(currentSelectedItem);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-owned components (image list, context menu) before the base
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Creates the list in virtual mode with three columns: name, size, and a 45-pixel
        /// right-aligned operation column at index 2. It wires every list and menu event handler
        /// used above and loads images whose key names are what the image getter looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidFile));
            this.tlvBidFile = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColFileSize = new ObjectListViewEx.OLVColumn();
            this.olvColImportOrDel = new ObjectListViewEx.OLVColumn();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDown = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTip = new LabelRound();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).BeginInit();
            this.cmsRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvBidFile
            // 
            this.tlvBidFile.AllColumns.Add(this.olvColName);
            this.tlvBidFile.AllColumns.Add(this.olvColFileSize);
            this.tlvBidFile.AllColumns.Add(this.olvColImportOrDel);
            this.tlvBidFile.AllowSelectNullItem = false;
            this.tlvBidFile.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.tlvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidFile.CellEditUseWholeCell = false;
            this.tlvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColFileSize,
            this.olvColImportOrDel});
            this.tlvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBidFile.FullRowSelect = true;
            this.tlvBidFile.GridLineStyle.HasBottomLine = false;
            this.tlvBidFile.GridLineStyle.HasLeftLine = false;
            this.tlvBidFile.GridLineStyle.HasRightLine = false;
            this.tlvBidFile.GridLineStyle.HasTopLine = false;
            this.tlvBidFile.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvBidFile.HideSelection = false;
            this.tlvBidFile.IsSimpleDragSource = true;
            this.tlvBidFile.IsSimpleDropSink = true;
            this.tlvBidFile.Location = new System.Drawing.Point(0, 0);
            this.tlvBidFile.MultiSelect = false;
            this.tlvBidFile.Name = "tlvBidFile";
            this.tlvBidFile.RowHeight = 35;
            this.tlvBidFile.SelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvBidFile.SelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.ShowGroups = false;
            this.tlvBidFile.ShowImagesOnSubItems = true;
            this.tlvBidFile.Size = new System.Drawing.Size(397, 409);
            this.tlvBidFile.TabIndex = 0;
            this.tlvBidFile.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(214, 230, 250);
            this.tlvBidFile.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlvBidFile.UseCellFormatEvents = true;
            this.tlvBidFile.UseCompatibleStateImageBehavior = false;
            this.tlvBidFile.View = System.Windows.Forms.View.Details;
            this.tlvBidFile.VirtualMode = true;
            this.tlvBidFile.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlvBidFile_CellEditFinishing);
            this.tlvBidFile.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.tlvBidFile_CellEditStarting);
            this.tlvBidFile.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBidFile_CellClick);
            this.tlvBidFile.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidFile_CellOver);
            this.tlvBidFile.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvBidFile_FormatCell);
            this.tlvBidFile.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlvBidFile_BeforeSelectedIndexChanged);
            this.tlvBidFile.ItemActivate += new System.EventHandler(this.tlvBidFile_ItemActivate);
            this.tlvBidFile.SelectedIndexChanged += new System.EventHandler(this.tlvBidFile_SelectedIndexChanged);
            this.tlvBidFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlvBidFile_MouseClick);
            this.tlvBidFile.MouseLeave += new System.EventHandler(this.tlvBidFile_MouseLeave);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            this.olvColName.Width = 200;
            // 
            // olvColFileSize
            // 
            this.olvColFileSize.AspectName = "FileSizeShowStr";
            this.olvColFileSize.ForeColor = System.Drawing.Color.Empty;
            this.olvColFileSize.Width = 80;
            // 
            // olvColImportOrDel
            // 
            this.olvColImportOrDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColImportOrDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvColImportOrDel.Width = 45;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "jpg.png");
            this.imageList1.Images.SetKeyName(1, "png.png");
            this.imageList1.Images.SetKeyName(2, "Add.png");
            this.imageList1.Images.SetKeyName(3, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(4, "Import.png");
            this.imageList1.Images.SetKeyName(5, "Bill.png");
            this.imageList1.Images.SetKeyName(6, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(7, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(8, "TechFile.png");
            this.imageList1.Images.SetKeyName(9, "pdf.png");
            this.imageList1.Images.SetKeyName(10, "doc.png");
            this.imageList1.Images.SetKeyName(11, "excel.png");
            this.imageList1.Images.SetKeyName(12, "addFiles.png");
            this.imageList1.Images.SetKeyName(13, "zip.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(16, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(17, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            // 
            // cmsRightClick
            // 
            this.cmsRightClick.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsRightClick.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRename,
            this.tsmUp,
            this.tsmDown});
            this.cmsRightClick.Name = "cmsRightClick";
            this.cmsRightClick.Size = new System.Drawing.Size(122, 82);
            // 
            // tsmRename
            // 
            this.tsmRename.Image = Resources.rename;
            this.tsmRename.Name = "tsmRename";
            this.tsmRename.Size = new System.Drawing.Size(121, 26);
            this.tsmRename.Text = "重命名";
            this.tsmRename.Click += new System.EventHandler(this.tsmRename_Click);
            // 
            // tsmUp
            // 
            this.tsmUp.Image = Resources.up;
            this.tsmUp.Name = "tsmUp";
            this.tsmUp.Size = new System.Drawing.Size(121, 26);
            this.tsmUp.Text = "上移";
            this.tsmUp.Click += new System.EventHandler(this.tsmUp_Click);
            // 
            // tsmDown
            // 
            this.tsmDown.Image = Resources.down;
            this.tsmDown.Name = "tsmDown";
            this.tsmDown.Size = new System.Drawing.Size(121, 26);
            this.tsmDown.Text = "下移";
            this.tsmDown.Click += new System.EventHandler(this.tsmDown_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.Location = new System.Drawing.Point(8, 8);
            this.lblTip.Name = "lblTip";
            this.lblTip.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTip.Size = new System.Drawing.Size(101, 20);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "labelRound1";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.Visible = false;
            // 
            // CtrlBidFile
            // 
            this.BackColor = System.Drawing.Color.FromArgb(244, 247, 250);
            this.Controls.Add(this.tlvBidFile);
            this.Controls.Add(this.lblTip);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBidFile";
            this.Size = new System.Drawing.Size(397, 409);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidFile)).EndInit();
            this.cmsRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }


}
