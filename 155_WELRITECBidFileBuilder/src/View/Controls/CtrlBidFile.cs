using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using System.Drawing;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BaseHelper;
using WELRITEC.Res;
using WELRITEC.BidFileBaseData.Controller;
using WELRITEC.BidFileBuilder.View.Controls;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Common;
using WELRITEC.BidFileBaseData;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.EditorHelper;
using WELRITEC.PriceModels;
using Html2Pdf;
using WELRITEC.BaseLibrary;
using System.Linq;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using WELRITEC.BaseModel.EvaluationFactors;
using static WELRITEC.BaseHelper.BidFileMakerSettingConfig;
using Comm.Library.AsposeHelper;
using WELRITEC.EditorPlugins;
using WELRITEC.BidFileBuilder.Controller;
using WELRITEC.Internationalized;
using Comm.Library.AsposeHelper.View;
using WELRITEC.BidFileBuilder.Common;
using static WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain;
using WELRITEC.FrmMessageBox;
using Application = System.Windows.Forms.Application;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.BidFileBuilder.View.Controls
{
    public partial class CtrlBidFile : UserControl
    {
        /// <summary>
        /// Called by ShowFile with the node being shown and true; when it is null, a selection
        /// change only updates selectBidFile.
        /// </summary>
        public OpenFileHandle ofh;
        /// <summary>
        /// Invoked before a Word source is converted to PDF and before a node whose FileName ends
        /// in .pdf is deleted; a null value is skipped through the null-conditional call.
        /// </summary>
        public ClosePDFEditorHandle closePDFEditor;
        public OpenFrmPriceHandle openFrmPrice;
        public SavePriceHandle savePrice;

        /// <summary>
        /// 是否选中某个文件
        /// </summary>
        public BidFileIndexItem selectBidFile = null;
        /// <summary>
        /// 文件名
        /// </summary>
        string BidName = string.Empty;
        /// <summary>
        /// 新增加节点 导入 true  对已存在的节点进行 false
        /// </summary>
        public bool bAddNewNode = false;
        /// <summary>
        /// 文件类型，区别违背项应答
        /// </summary>
        string bidType = string.Empty;
        /// <summary>
        /// 导入的文件名称（暂时取文件名称、类型、大小）
        /// </summary>
        string importFileName = string.Empty;

        /// <summary>
        /// fileId
        /// </summary>
        private string fileId = string.Empty;

        /// <summary>
        /// 保存当前操作节点
        /// </summary>
        public BidFileIndexItem currentSelectedItem = null;


        #region 显示文件
        /// <summary>
        /// 是否是替换文件
        /// </summary>
        public bool IsReplaceFile = false;

        /// <summary>
        /// 遍历树给子节点导入文件的方法是否执行成功
        /// </summary>
        private bool importFileToChildNodeIsSuccess = false;
        /// <summary>
        /// 是否重新导入文件，意味是否重新导入了文件名
        /// </summary>
        public bool isReImportFile = false;
        /// <summary>
        /// Invoked from tlvBidFile_SelectedIndexChanged with the selected node before ShowFile
        /// runs; in multi-level mode it is not called for branch nodes, which only update
        /// selectBidFile.
        /// </summary>
        public ChangeCurrentFileHandle ChangeCurrentFile = null;

        /// <summary>
        /// Used by ShowFileByRespItem only when the current node has no Editor object; it receives
        /// the page number unchanged.
        /// </summary>
        public ShowPageNumHandle ShowPageNum = null;

        public delegate bool CheckQualHandle();
        public delegate bool SaveQualHandle();

        /// <summary>
        /// Each value is a separate bit, and the operation column's aspect getter returns exactly
        /// one of them or null; FlagRendererEx, set up in SetupBidColumn, maps each value to its
        /// image and text.
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes : int
        {
            Delete = 1,
            Import = 2,
            Add = 4,
        }


        /// <summary>
        /// The constructor only builds the designer controls; the tree getters, renderer and data
        /// are bound later by Init, so the list is empty until Init runs.
        /// </summary>
        public CtrlBidFile()
        {
            // UserPaint together with AllPaintingInWmPaint and DoubleBuffer makes the control
            // paint itself into an off-screen buffer, which reduces flicker while the tree
            // repaints.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            InitializeComponent();
        }

        /// <summary>
        /// isLoad chooses how the selection is set after loading: true picks the default node from
        /// GetDefaultSelectedIItem, false restores the row index that was selected before the
        /// reload.
        /// </summary>
        public void Init(bool isLoad)
        {
            tlvBidFile.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;
            DataCheckController.InitEditor = null;
            // Plain assignment replaces any handler registered earlier, so
            // DataCheckController.InitEditor reaches only this control's ShowFile.
            DataCheckController.InitEditor = new DataCheckController.InitEditorHandle(ShowFile);
            InitBidFileIndex(isLoad);
            
        }
        /// <summary>
        /// 初始化树形目录
        /// </summary>
        private void InitBidFileIndex(bool isLoad = true)
        {
            // Captured before SetObjects rebuilds the rows so a reload can return to the same row
            // number; it stays 0 when nothing was selected, which then selects the first row.
            int currentIndex = 0; //保存当前选中的index
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (this.tlvBidFile.SelectedItem != null)
                {
                    currentIndex = this.tlvBidFile.SelectedIndex;
                }
            }, false);
            
            try
            {
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    // The expand and children getters must be in place before SetObjects, because
                    // the view asks them about each root while it adds the objects.
                    SetupBidTree();
                    SetupBidColumn();
                    this.tlvBidFile.SetObjects(BidFileIndexHelper.BidFileIndexItemList);
                    // ExpandAll opens every expandable node, and Application.DoEvents lets queued
                    // window messages such as repaints run before the selection is set below.
                    this.tlvBidFile.ExpandAll();
                    Application.DoEvents();
                }, false);
            }
            catch (Exception ex)
            {
                // A failure here is only logged; the selection steps below still run against
                // whatever rows the list holds.
                LogHelper.WriteLog("初始化失败！", ex);
            }


            if (isLoad)
            {
                try
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        // The default node is located by its current row index; IndexOf gives -1
                        // when the node is null or not among the shown rows.
                        this.tlvBidFile.SelectedIndex = this.tlvBidFile.IndexOf(GetDefaultSelectedIItem());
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
                    // The restored value is a row number, not a node, so if rows were added or
                    // removed above it a different node ends up selected.
                    this.tlvBidFile.SelectedIndex = currentIndex;
                }, false);
            }
        }

        /// <summary>
        /// 导入文件的时候刷新节点列表
        /// </summary>
        public void InitSelected()
        {
            try
            {
                // Selecting by object rather than by index picks the default node wherever its row
                // currently is.
                this.tlvBidFile.SelectedObject = GetDefaultSelectedIItem( );
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("默认选中节点失败", ex);
            }
        }

        /// <summary>
        /// 设置默认选择节点
        /// </summary>
        /// <returns></returns>
        private BidFileIndexItem GetDefaultSelectedIItem()
        {
            // In multi-level mode only the first root decides the result, because both branches of
            // the loop return: with children, the first entry of the list GetLastBidFileIndexItem
            // gives for its first child is chosen; without children, the root itself.
            if (BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree()) //开启多层树模式
            {
                if (BidFileIndexHelper.BidFileIndexItemList != null && BidFileIndexHelper.BidFileIndexItemList.Count > 0)
                {
                    foreach (var itemIndex in BidFileIndexHelper.BidFileIndexItemList)
                    {
                        if (itemIndex.BidFileIndexItemList != null && itemIndex.BidFileIndexItemList.Count > 0)
                        {
                            var firstChildIndex = itemIndex.BidFileIndexItemList[0];
                            // The list comes from GetLastBidFileIndexItem on the first child, and
                            // its first element is returned without a count check.
                            var item = firstChildIndex.GetLastBidFileIndexItem(itemIndex.BidFileIndexItemList[0]);
                            return item[0];
                        }
                        else
                        {
                            return itemIndex;
                        }
                       
                    }
                   
                }
            }
            else //兼容单层树目录
            {
                // In single-level mode the first child of the first root is chosen, or the first
                // root when it has no children; with a null or empty root list the method falls
                // through to null.
                if (BidFileIndexHelper.BidFileIndexItemList != null && BidFileIndexHelper.BidFileIndexItemList.Count > 0)
                {
                    var firstRoot = BidFileIndexHelper.BidFileIndexItemList[0];
                    if (firstRoot.BidFileIndexItemList != null && firstRoot.BidFileIndexItemList.Count > 0)
                    {
                        return firstRoot.BidFileIndexItemList[0];
                    }

                    return firstRoot;
                }
            }
            return null;
        }

        /// <summary>
        /// 设置树
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                // Decides whether a node shows as expandable. In single-level mode the three
                // qualification chapter types and the attached-table type never expand; in
                // multi-level mode only the attached-table type is blocked. Any other node expands
                // exactly when its child list is non-empty.
                this.tlvBidFile.CanExpandGetter = x =>
                {
                    BidFileIndexItem subItem = x as BidFileIndexItem;
                    if (subItem != null)
                    {

                        if (!BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                        {
                            //只显示招标文件规定的会部分
                            if (subItem.ChapterType == Consts.EnterpriseQualificationNodeName
                            || subItem.ChapterType == Consts.TEC_EnterpriseQualificationNodeName
                            || subItem.ChapterType == Consts.Honor_EnterpriseQualificationNodeName
                            || subItem.ChapterType == Consts.BidAttacedTableNodeName)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (subItem.ChapterType == Consts.BidAttacedTableNodeName)
                            {
                                return false;
                            }
                        }
                        // Equivalent to Count > 0: a node with 3 children can expand, one with 0
                        // cannot.
                        return subItem.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    return false;
                };
                // In single-level mode only nodes with an empty PId, that is top-level nodes,
                // return their children, so deeper nodes show no children even when they have
                // some; in multi-level mode every node except the attached-table type does. All
                // other cases give an empty ArrayList, never null.
                this.tlvBidFile.ChildrenGetter = delegate (object x)
                {
                    BidFileIndexItem subItem = x as BidFileIndexItem;
                    if (subItem != null)
                    {
                        if (!BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                        {
                            if (string.IsNullOrEmpty(subItem.PId))
                            {
                                return subItem.BidFileIndexItemList;
                            }
                        }
                        else
                        {
                            if (subItem.ChapterType != Consts.BidAttacedTableNodeName)
                            {
                                return subItem.BidFileIndexItemList;
                            }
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
        private void SetupBidColumn()
        {
            try
            {
                // One renderer instance maps the three OperTypes values to an image, a text
                // constant and black text; the column draws whichever value its aspect getter
                // returns.
                FlagRendererEx imageRenderer = new FlagRendererEx();
                imageRenderer.Add(OperTypes.Delete, Properties.Resources.bidFileDelete, Consts.deleteStr, Color.Black);
                imageRenderer.Add(OperTypes.Add, Properties.Resources.Add, Consts.ImportResponseStr, Color.Black);
                imageRenderer.Add(OperTypes.Import, Properties.Resources.Import, Consts.ImportStr, Color.Black);
                this.olvColImportOrDel.Renderer = imageRenderer;

                SysImageListHelper imageHelper = new SysImageListHelper(tlvBidFile);
                // Returns an image from imageList1 by key, or -1 for objects that are not index
                // items. The checks run in a fixed order, and the first match wins: multi-level
                // branch, qualification, attached table, price, root, then ordinary leaf by
                // extension.
                olvColName.ImageGetter = delegate (object x)
                {
                    BidFileIndexItem subItem = x as BidFileIndexItem;
                    if (subItem == null)
                        return -1;

                    //多层树多层树的目录显示的icon
                    if (BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                    {
                        // A multi-level branch that is not a root shows the File icon when any
                        // child has content, otherwise the category icon; the attached-table type
                        // is excluded and falls to its own check below.
                        if (!subItem.IsRootNode && subItem.BidFileIndexItemList.Count > 0 && subItem.ChapterType != Consts.BidAttacedTableNodeName)
                        {
                            foreach (var childFile in subItem.BidFileIndexItemList)
                            {
                                // A child counts as having content when FileSize is positive or
                                // its stored file exists; for FileId "abc" and FileName
                                // "report.pdf" the path checked is Consts.BidEditPath\abc.pdf.
                                if (childFile.FileSize > 0 || (!string.IsNullOrEmpty(childFile.FileName) && !string.IsNullOrEmpty(childFile.FileId) && File.Exists(Path.Combine(Consts.BidEditPath, childFile.FileId + Path.GetExtension(childFile.FileName)))))
                                {
                                    return imageList1.Images["File.png"];
                                }
                            }
                            return imageList1.Images["TreeCategory.png"];
                        }
                    }

                    //兼容单层树目录
                    if (subItem.ChapterType != null && (subItem.ChapterType == Consts.EnterpriseQualificationNodeName || subItem.ChapterType == Consts.TEC_EnterpriseQualificationNodeName || subItem.ChapterType == Consts.Honor_EnterpriseQualificationNodeName || subItem.ChapterType.StartsWith("EQ_")))
                    {
                        if (subItem.IsFillSuccess)
                        {
                            return imageList1.Images["EnterpriseQualification.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (subItem.ChapterType != null && subItem.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        if (subItem.IsFillSuccess)
                        {
                            return imageList1.Images["bidAttacedTable.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (subItem.ChapterType != null && (subItem.ChapterType == "ItemizedPriceTable" || subItem.ChapterType == "BidPrice") && subItem.Type == "BidPrice")
                    {
                        if (subItem.IsFillSuccess)
                        {
                            return imageList1.Images["price.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (subItem.IsRootNode)
                    {
                        foreach (var childFile in subItem.BidFileIndexItemList)
                        {
                            if (childFile.FileSize > 0 || (!string.IsNullOrEmpty(childFile.FileName) && !string.IsNullOrEmpty(childFile.FileId) && File.Exists(Path.Combine(Consts.BidEditPath, childFile.FileId + Path.GetExtension(childFile.FileName)))))
                            {
                                return imageList1.Images["File.png"];
                            }
                        }
                        return imageList1.Images["TreeCategory.png"];
                    }
                    else
                    {
                        // An ordinary leaf with a file name and IsFillSuccess gets an icon by its
                        // extension, lower-cased first so ".PDF" matches ".pdf"; unknown
                        // extensions, unfilled nodes and empty names all fall back to the
                        // not-imported icon.
                        string fileName = subItem.FileNameWithExt;
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            if (subItem.IsFillSuccess)
                            {
                                // The combined path is only used to read the extension; no file is
                                // touched.
                                string filePath = Path.Combine(Consts.BidEditPath, subItem.FileNameWithExt);
                                string FileExtension = Path.GetExtension(filePath).ToLower();
                                switch (FileExtension)
                                {
                                    case ".doc":
                                        return imageList1.Images["doc.png"];
                                    case ".png":
                                        return imageList1.Images["png.png"];
                                    case ".jpg":
                                        return imageList1.Images["jpg.png"];
                                    case ".pdf":
                                        return imageList1.Images["pdf.png"];
                                    case ".xls":
                                        return imageList1.Images["excel.png"];
                                    case ".xlsx":
                                        return imageList1.Images["excel.png"];
                                    case ".dwg":
                                        return imageList1.Images["dwg.png"];
                                    case ".zip":
                                    case ".rar":
                                        return imageList1.Images["zip.png"];
                                    case ".ppt":
                                    case ".pptx":
                                        return imageList1.Images["ppt.png"];
                                    case ".mp4":
                                    case ".wmv":
                                    case ".avi":
                                    case ".flv":
                                    case ".mov":
                                    case ".mpg":
                                    case ".mpeg":
                                        return imageList1.Images["sp.png"];
                                    default:
                                        // 返回一个默认的图标
                                        return imageList1.Images["NotImportFile.png"];
                                }
                            }
                            else
                            {
                                return imageList1.Images["NotImportFile.png"];
                            }

                        }
                        return imageList1.Images["NotImportFile.png"];
                    }
                };


                // The name column shows the node's Name; non-index objects give null and an empty
                // cell.
                olvColName.AspectGetter = delegate (object x)
                {
                    BidFileIndexItem subItem = x as BidFileIndexItem;
                    if (subItem != null)
                    {
                        return subItem.Name;
                    }
                    return null;
                };

                // Chooses which button the operation column draws. The rules run in order and the
                // first that applies returns, so a node matched by the fixed-type test never gets
                // a button, even when it is selected.
                olvColImportOrDel.AspectGetter = delegate (object x)
                {
                    try
                    {
                        BidFileIndexItem subItem = x as BidFileIndexItem;
                        if (subItem == null)
                        {
                            return null;
                        }

                        // In multi-level mode a node with children gets no button unless it is the
                        // attached-table type, which continues to the checks below.
                        if (BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree() && subItem.ChapterType != Consts.BidAttacedTableNodeName)
                        {
                            if (subItem.BidFileIndexItemList.Count > 0)
                            {
                                return null;
                            }
                        }

                        // Fixed content types, price and bill chapters, and any node with a
                        // FilePath never get a button; when ChapterType is null this test is
                        // skipped entirely and the checks below decide.
                        if (subItem.ChapterType != null && (subItem.ChapterType == Consts.EnterpriseQualificationNodeName
                            || subItem.ChapterType == Consts.TEC_EnterpriseQualificationNodeName
                            || subItem.ChapterType == Consts.Honor_EnterpriseQualificationNodeName
                            || !string.IsNullOrEmpty(subItem.FilePath)
                            || subItem.ChapterType == Consts.BidAttacedTableNodeName
                            || subItem.ChapterType == "Bill"
                            || subItem.ChapterType.StartsWith("EQ_")
                            || subItem.ChapterType == "BidPrice"
                            || subItem.ChapterType == "ItemizedPriceTable"))
                        {
                            return null;
                        }

                        // An added file shows the delete button only while IsShowDelPic is true,
                        // which tlvBidFile_FormatCell sets for the selected row and clears on
                        // every other row.
                        if (subItem.IsOtherFile)
                        {
                            if (subItem.IsShowDelPic)
                            {
                                return OperTypes.Delete;
                            }
                        }

                        // A non-root node without a FileId always offers import, whether or not it
                        // is selected.
                        if (!subItem.IsRootNode && string.IsNullOrEmpty(subItem.FileId))
                        {
                            return OperTypes.Import;
                        }

                        // A node that already has a file offers import again only on the selected
                        // row; for example an unselected filled leaf returns null, and once
                        // selected it returns Import.
                        if (subItem.IsShowDelPic)
                        {
                            return OperTypes.Import;
                        }

                        if (subItem.IsRootNode )
                        {
                            return null;
                        }

                        return null;
                    }
                    catch (Exception ex)
                    {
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

        /// <summary>
        /// 文件切换时联动选中节点
        /// </summary>
        /// <param name="bii"></param>
        private void ShowFile(BidFileIndexItem bii)
        {
            // selectBidFile is updated before ofh runs, so code reached from ofh already sees the
            // new node; this method also serves as DataCheckController.InitEditor.
            selectBidFile = bii;

            if (ofh != null)
            {
                ofh(bii, true);
            }
        }
        #endregion

        #region 树控件上的按钮

        /// <summary>
        /// 导入文件时遍历树给节点导入文件
        /// </summary>
        public void ShowFileSelectFrm()
        {
            // Looks up the root whose Type equals the selected node's Type, so importing from any
            // row targets that row's top-level root.
            BidFileIndexItem bfii = BidFileIndexHelper.BidFileIndexItemList.Find(x => ((BidFileIndexItem)tlvBidFile.SelectedObject).Type == x.Type && x.IsRootNode);
            if (bfii == null)
                return;

            currentSelectedItem = bfii;
            BidName = bfii.Name;
            // bAddNewNode true makes ImportFile add the file as a new child of the root instead of
            // filling an existing node.
            bAddNewNode = true;
            bidType = bfii.Type;

            LogHelper.WriteLog("弹出文件选择框方法-1");
            OpenFileSelectForm(bfii);
        }

        /// <summary>
        /// 导入文件时遍历树（注释框）(兼容工商户信用代码文件导入)
        /// </summary>
        ///<param name="Type">类型标识</param>
        public void ShowFileSelectFrm(string Type)
        {
            // Same as the overload above, but the root is found by the given type string instead
            // of by the current selection.
            BidFileIndexItem bfii = BidFileIndexHelper.BidFileIndexItemList.Find(x => Type == x.Type && x.IsRootNode);
            if (bfii == null)
                return;

            currentSelectedItem = bfii;
            BidName = bfii.Name;
            bAddNewNode = true;
            bidType = bfii.Type;

            LogHelper.WriteLog("弹出文件选择框方法-3");
            OpenFileSelectForm(bfii);
        }

        /// <summary>
        /// 弹出文件选择框
        /// </summary>
        public void OpenFileSelectForm(BidFileIndexItem bfii)
        {
            // Cleared first so a cancelled or rejected selection leaves no path from an earlier
            // import behind.
            importFileName = string.Empty;

            string sfilename = string.Empty;
            FileInfo selectFileInfo = null;

            // The dialog offers the file formats configured for the node's ChapterType; when it
            // reports that nothing importable was chosen, the method stops and no shared field
            // except importFileName is changed.
            if (!FileOperateHelper.IsOpenFileCanImport(this, "导入附件", BidFileMakerSettingConfigManager().GetImportFileFormat(bfii.ChapterType), out sfilename, out selectFileInfo)
                )
            {
                return;
            }

            // Reset on each new selection; only a FileId match below turns it back on.
            IsReplaceFile = false;
           //针对xml需求首先判断当前选中节点有没有存在的相同的文件
            fileId = BidFileIndexHelper.GetFileId(selectFileInfo.FullName, bfii.Name.Value);
            // When importing the same file is allowed, a child with the same FileId marks the
            // import as a replacement and sets Consts.IsFactorDeleRespItem to false; the loop does
            // not stop at the first match.
            if (BidFileMakerSettingConfigManager().GetIsCanImportSameFile())
            {
                //遍历树
                for (int i = 0; i < bfii.BidFileIndexItemList.Count; i++)
                {
                    BidFileIndexItem childItem = bfii.BidFileIndexItemList[i];
                    if (childItem != null)
                    {
                        if (!string.IsNullOrEmpty(childItem.FileId) && childItem.FileId== fileId)
                        {
                            IsReplaceFile = true;
                            //替换li 重置地一次的编辑框
                            Consts.IsFactorDeleRespItem = false;
                        }



                    }
                }
            }
            else
            {
                //遍历树
                for (int i = 0; i < bfii.BidFileIndexItemList.Count; i++)
                {
                    BidFileIndexItem childItem = bfii.BidFileIndexItemList[i];


                    if (childItem != null)
                    {
                        // When importing the same file is not allowed, the first matching child
                        // shows a message and ends the import before any size or name check.
                        if (!string.IsNullOrEmpty(childItem.FileId) && childItem.FileId == fileId)
                        {
                            FrmMessage.ShowModal("已经存在此文件！");
                            return;
                        }
                    }
                }
            }

            //检查文件，如果总文件大小大于配置文件的大小，则不予导入
            try
            {
                // The limit check includes the newly chosen file; when it fails, the configured
                // total in megabytes is reported in the message and the import stops.
                if (BidFileIndexHelper.CheckTotalFilesIsExceedLimit(selectFileInfo, out int totalSizeLimit, 0))
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        FrmMessage.ShowModal(string.Format("投标文件总大小不能超过{0}M！", totalSizeLimit));
                    }, false);

                    return;
                }

                //文件名称超过80字就提示修改文件名称，需求新投80字
                if (sfilename.Length > 80)
                {
                    // The limit applies to sfilename as returned by the dialog: 80 characters
                    // pass, 81 are rejected.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        FrmMessage.ShowModal("文件名称长度不能超过80！");
                    }, false);

                    return;
                }

            }
            catch (Exception ex) { LogHelper.WriteLog("导入文件时判断文件大小失败", ex); }
            // Also reached when the size or name checks above threw, since their exceptions are
            // only logged.
            importFileName = selectFileInfo.FullName;
            ImportFile();
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        private void ImportFile()
        {
            // Stores the chosen file under Consts.BidEditPath by fileId, converting Word and image
            // sources to PDF, then updates the tree: with bAddNewNode false it fills
            // currentSelectedItem in place, otherwise it adds or replaces a child of the root.
            // Each early return leaves the tree unchanged.
            try
            {
                //单独导入word时转pdf后保存到附件中
                string fileName = string.Empty;
                double fileSize = 0;
                
                // The lower-cased extension of the chosen file picks one of the three branches
                // below.
                string type = Path.GetExtension(importFileName).ToLower();
                // Falls back to a new GUID in "N" format, 32 hex digits without hyphens, when no
                // id was set earlier.
                if (string.IsNullOrEmpty(fileId))
                {
                    fileId = System.Guid.NewGuid().ToString("N");//重新保存文件目录
                }
                BidFileIndexItem bTemp = null;
                // Word-like sources (.doc, .docx, .wps) are converted to <fileId>.pdf; the
                // original is kept beside it only when the retain setting is "true" in any letter
                // case.
                if (type == ".doc" || type == ".docx" || type == ".wps")
                {
                    //是否删除增加word
                    string IsRetainWordStr = SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                    if (IsRetainWordStr.ToLower() == "true")
                    {
                        // The kept Word copy is named <fileId>_word plus the original extension,
                        // for example <fileId>_word.docx. This copy overwrites an existing file
                        // of the same name.
                        string wordfile = Consts.BidEditPath + "\\" + fileId + "_word" + type;
                        System.IO.File.Copy(importFileName, wordfile, true);
                        bTemp = new BidFileIndexItem();
                        bTemp.Name = Path.GetFileNameWithoutExtension(importFileName);
                        bTemp.FileId = fileId + "_word";
                        bTemp.Type = "system";
                        bTemp.FileName = fileName;
                    }

                    #region 将文件转换为pdf
                    // Converted output is always Consts.BidEditPath\<fileId>.pdf, so importing the
                    // same id again writes to the same PDF path.
                    string pdfFile = Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                    // ShowProcess runs the conversion while showing progress and returns the
                    // lambda's bool, which decides below whether the import continues.
                    bool iscreate= LoadHelper.ShowProcess<bool>((showMsg) =>
                    {
                        showMsg.Message = "正在导入文件...";
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            // The PDF editor is closed through the main form before the conversion
                            // writes its output.
                            closePDFEditor?.Invoke();
                        }, false);

                        showMsg.Message = "正在导入文件...";
                        showMsg.Percentage = 40;
                        // WaringFunc is passed as the conversion's warning callback; it throws for
                        // the image warning when the count is below 2.
                        bool result = AsposeHelper.WordToPdf(importFileName, pdfFile, WaringFunc, true);
                        showMsg.Percentage = 100;
                        if (!result)
                        {
                            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                            {
                                FrmMessage.ShowModal("文件转换失败，请检查文件中是否存在大量扫描图片，也可以现将文件转换为PDF文件，然后上传。");
                            }, false);

                        }
                        return result;
                    });
                    // A failed conversion ends the import with the node untouched; the failure
                    // message has already been shown inside the progress lambda.
                    if (!iscreate)
                    {
                        return;
                    }
                    #endregion

                    // For Word sources the stored name is the original base name plus ".pdf" and
                    // the size is the converted PDF's size; "Plan.docx" becomes "Plan.pdf".
                    fileName = Path.GetFileNameWithoutExtension(importFileName) + ".pdf";
                    FileInfo fi = new FileInfo(pdfFile);
                    fileSize = fi.Length;
                }
                else if (type.ToLower() == ".jpg" || type.ToLower() == ".png")
                {
                    // For images the stored name is "<fileId>.pdf" rather than the original name,
                    // and the size recorded is the source image's size, not the PDF's.
                    bool iscreatePdf= LoadHelper.ShowMsg<bool>((showMsg) =>
                    {
                        showMsg.Message = "正在转换Pdf";

                        #region 将文件转换为pdf
                        string pdfFile = Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                        fileName = Path.GetFileName(pdfFile);
                        fileSize = new FileInfo(importFileName).Length;

                        bool result = AsposePdfHelper.ImageToPdf(pdfFile, importFileName);
                        if (!result)
                        {
                            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                            {
                                FrmMessage.ShowModal("图片转换文件转换失败");
                            }, false);
                            LogHelper.WriteLog("图片转换文件转换失败");
                            return false;
                        }
                        return true;
                        #endregion
                    });
                    if (!iscreatePdf)
                    {
                        return;
                    }
                }
                else
                {
                    // Other types keep the original file name and size; PDFs pass a blank-page
                    // check, and other attachments get a generated PDF plus a copy of the
                    // original.
                    fileName = Path.GetFileName(importFileName);
                    fileSize = new FileInfo(importFileName).Length;
                    if (type == ".pdf")
                    {
                        string pdfFile = Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                        // Cancelling the blank-page check dialog ends the import; the copy below
                        // runs only when <fileId>.pdf does not exist yet, so an existing PDF with
                        // that id is kept as it is.
                        FrmCheckFileCanUse frmCheckPdfFile = new FrmCheckFileCanUse(importFileName, false, true, true);
                        if(frmCheckPdfFile.ShowBlankPageCheckDialog(this.ParentForm)== DialogResult.Cancel)
                        {
                            return;
                        }
                            
                        if (!File.Exists(pdfFile))
                        {
                            File.Copy(importFileName, pdfFile, true);
                        }
                    }
                    else
                    {
                        // A non-PDF attachment is stored as <fileId> plus its own extension; when
                        // that file already exists, neither the PDF nor the copy is made again.
                        string fileLocalPath = Path.Combine(Consts.BidEditPath, fileId + Path.GetExtension(importFileName));
                        if (!File.Exists(fileLocalPath))
                        {
                           string pdfFilePath= Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                            #region 将附件生成pdf

                            bool iscreateAttachment = LoadHelper.ShowMsg<bool>((showMsg) =>
                            {
                                showMsg.Message = "生成附件对应的PDF";


                                // The PDF for the attachment is produced by
                                // MainController.AddAttachmentFile, passing the imported file's
                                // base name when the current node is a root and the node's Name
                                // otherwise; a false result shows a message and stops the import.
                                if (!MainController.AddAttachmentFile(pdfFilePath, currentSelectedItem.IsRootNode ? Path.GetFileNameWithoutExtension(importFileName) : currentSelectedItem.Name.Value))
                                {
                                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                                    {
                                        FrmMessage.ShowModal("生成附件对应的PDF时出错");
                                    }, false);

                                    return false;
                                }
                                else
                                {
                                    return true;
                                }

                            });
                            if (!iscreateAttachment)
                            {
                                return;
                            }

                            #endregion
                            // The original attachment is copied only after its PDF was produced,
                            // overwriting any file of the same name.
                            string attachfileLocalPath = Path.Combine(Consts.BidEditPath, fileId + Path.GetExtension(importFileName));
                            File.Copy(importFileName, attachfileLocalPath, true);
                        }
                    }
                }

                //设置totalSalt
                BidFileIndexHelper.SetDocPropEncryptAttr(true);

                // Fill mode: the clicked node itself receives the file, keeping its place in the
                // tree.
                if (!bAddNewNode)
                {

                   

                    BidFileIndexItem bfii = currentSelectedItem;
                    if (bfii == null)
                        return;

                    //删除之前的对应响应点
                    //bfii.FileId不为null才有对应响应点
                    //如果是文件替换就不做无附件的响应点删除
                    if (!IsReplaceFile)
                    {
                        // These deletions use bfii.FileId before it is overwritten below, so they
                        // remove the response items of the file being replaced; a replacement
                        // keeps them.
                        DocTreeController.DeleteRespItemWhileOriginalIdIsNull(bfii.Type);//无附件响应点
                        DocTreeController.DeleteRespItemInFactorFile(bfii.FileId);//响应点内容填充表格
                        DocTreeController.DeleteRespItem(bfii.FileId);
                    }

                    bfii.FileModifyTime = System.DateTime.Now;
                    bfii.FileId = fileId;
                    bfii.FileName = fileName;
                    bfii.FileSize = fileSize;
                    bfii.IsHaveSignature = "false";
                    bfii.IsHaveWaterMark = "false";
                    bfii.IsSelectFillItem = true;
                    bfii.IsFillSuccess = true;
                    // PageCount comes from the source only when it is a PDF; every other source
                    // counts as 1 page, including Word files that convert into multi-page PDFs.
                    bfii.PageCount = Path.GetExtension(importFileName).ToLower().Equals(".pdf") ? AsposePdfHelper.GetPdfPageCount(importFileName) : 1;

                    string fileAuthor = "";
                    string PdfCorporation = "";
                    // Author values are joined with commas and the trailing comma is dropped, so a
                    // map with values "A" and "B" gives "A,B" and an empty map gives "".
                    Dictionary<string, string> autorMap = Comm.Library.AsposeHelper.ReadDocInfoUseAsposev2.GetAuthorInfo(importFileName, ref PdfCorporation);
                    foreach (var KeyValue in autorMap)
                    {
                        fileAuthor += KeyValue.Value + ",";
                    }

                    bfii.FileAuthor = fileAuthor.Length > 0 ? fileAuthor.Substring(0, fileAuthor.Length - 1) : "";
                    // The PDF name always follows the stored id, <FileId>.pdf, whatever the source
                    // type was.
                    bfii.PdfFileName = bfii.FileId + ".pdf";
                    bfii.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
                    // An encryption entry is added when the stored file is not a PDF or has an
                    // author; for example an image import, stored as "<fileId>.pdf" with no
                    // author, gets none.
                    if(Path.GetExtension(bfii.FileName).ToLower() != ".pdf" || !string.IsNullOrEmpty(bfii.FileAuthor))
                    {
                        bfii.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                        {
                            EncryptFileName = fileId + Path.GetExtension(bfii.FileName),
                            EncryptFileType = BidFileMakerConsts.GetBidFileIndexItemSystemType(currentSelectedItem.Type),
                        });
                    }
                    

                    //删除根节点下文档的目录
                    BidFileIndexHelper.DeleteRootNodePDF(bfii);

                    // Set after the node has changed; the tree edits in this control set the same
                    // flag after changing nodes.
                    Consts.IsFactorDeleRespItem = true;
                    DocTreeController.SetDocGenerateAttr(bfii.Type);

                        if (!IsReplaceFile)
                        {
                            // The evaluation factor file is rebuilt only for a fresh import; a
                            // replacement keeps the one already on disk.
                            AutoCreateItemEvaluationFactorList(bfii);
                        }

                        // The row is refreshed and reselected through Invoke so the list is
                        // updated on the control's own thread.
                        this.Invoke(new Action(() =>
                        {
                            LogHelper.WriteLog("响应点保存完毕，刷新界面列表");
                            this.tlvBidFile.RefreshObject(bfii);  //刷新节点
                            LogHelper.WriteLog("设置界面显示为最新导入节点开始");
                            this.tlvBidFile.SelectedObject = bfii;
                            LogHelper.WriteLog("设置界面显示为最新导入节点完毕");
                        }));

                }
                else
                {
                    // Add mode: a new child is added unless the file matched an existing child, in
                    // which case AddFileSameFile updates that child instead.
                    if (!IsReplaceFile)
                    {
                        LogHelper.WriteLog("添加新节点");
                        AddNewFileToTreeview(fileName, fileSize, fileId);
                        Consts.IsFactorDeleRespItem = true;
                    }
                    else
                    {
                        AddFileSameFile();
                    }
                }

                try
                {
                    LogHelper.WriteLog("开始设置文件签章、水印属性");
                }
                catch (Exception excp) { LogHelper.WriteLog("导入文件后更改是否签章、是否水印属性失败", excp); }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and finally clears IsReplaceFile so the next
                // import starts as a fresh one.
                LogHelper.WriteLog("添加节点失败", ex);
            }
            finally
            {
                IsReplaceFile = false;
            }
            
            // Reached when the try block completes or throws; the early returns inside it leave
            // the value as it was.
            importFileToChildNodeIsSuccess = true;
            LogHelper.WriteLog("导入文件完成");
        }
        /// <summary>
        /// 找到文件后修改原文件的信息*替换附件
        /// </summary>
        public void AddFileSameFile()
        {
           
                //遍历树
                foreach (BidFileIndexItem childItem in BidFileIndexHelper.BidFileIndexItemList)
                {
                    // Only roots whose Type equals the value ChangeBidFileIndexItemType returns
                    // for bidType are searched, and within them the child whose FileId equals the
                    // shared fileId.
                    if (childItem.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bidType))
                    {
                        // FileName, FileSize, PageCount, FileAuthor and Name of the matched child
                        // are kept; only the timestamp, flags, PDF name and encryption list are
                        // reset.
                        BidFileIndexItem temifSameFile = childItem.BidFileIndexItemList.Find(o => o.FileId == fileId);
                        if (childItem != null)
                        {
                            temifSameFile.FileModifyTime = System.DateTime.Now;
                            temifSameFile.FileId = fileId;
                            temifSameFile.IsHaveSignature = "false";
                            temifSameFile.IsHaveWaterMark = "false";
                            temifSameFile.IsSelectFillItem = true;
                            temifSameFile.IsFillSuccess = true;
                            temifSameFile.PdfFileName = fileId + ".pdf";
                            temifSameFile.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
                            //判断附件是pdf类型的还是非pdf类型的
                            if (Path.GetExtension(temifSameFile.FileName).ToLower() != ".pdf" || !string.IsNullOrEmpty(temifSameFile.FileAuthor))
                            {
                                temifSameFile.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                                {
                                    EncryptFileName = fileId + Path.GetExtension(temifSameFile.FileName),
                                    EncryptFileType = BidFileMakerConsts.GetBidFileIndexItemSystemType(currentSelectedItem.Type),
                                });
                            }


                            //删除根节点下文档的目录
                            BidFileIndexHelper.DeleteRootNodePDF(temifSameFile);

                            DocTreeController.SetDocGenerateAttr(temifSameFile.Type);

                            // Refresh and reselect run through Invoke, once for each matching
                            // root.
                            this.Invoke(new Action(() =>
                            {
                                LogHelper.WriteLog("响应点保存完毕，刷新界面列表");
                                this.tlvBidFile.RefreshObject(temifSameFile);  //刷新节点
                                LogHelper.WriteLog("设置界面显示为最新导入节点开始");
                                this.tlvBidFile.SelectedObject = temifSameFile;
                                LogHelper.WriteLog("设置界面显示为最新导入节点完毕");
                            }));
                        }
                    }
                }
        }



        /// <summary>
        /// 添加新节点时替换文档
        /// (不能重复替换了，部分文件过大，再次替换会再次提交，提示提交成功)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileSize"></param>
        private void AddNewFileToTreeview(string fileName, double fileSize, string fileId)
        {
            // IsOtherFile true gives the new node the delete button, the right-click menu, moving
            // and renaming.
            BidFileIndexItem bTemp = new BidFileIndexItem();
            bTemp.IsOtherFile = true;

            // Type is derived from the root type: a non-PDF under "BidPrice" becomes
            // "BidPriceAttachment", anything under "Bill" becomes "BillAttachment", all else keeps
            // bidType; so "Quote.xlsx" under BidPrice is an attachment while "Quote.pdf" stays
            // BidPrice.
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

            bTemp.FileModifyTime = System.DateTime.Now;
            // 添加 附件修改时间
            bTemp.FileSize = fileSize;
            // Name comes from the chosen file's base name while FileName is the stored name, so
            // for an image they differ: Name "photo", FileName "<fileId>.pdf".
            bTemp.Name = Path.GetFileNameWithoutExtension(importFileName);
            bTemp.FileName = fileName;
            bTemp.FileId = fileId;


            bTemp.IsHaveSignature = "false";
            bTemp.IsHaveWaterMark = "false";

            bTemp.IsSelectFillItem = true;
            bTemp.IsFillSuccess = true;
            bTemp.PageCount = Path.GetExtension(importFileName).ToLower().Equals(".pdf") ? AsposePdfHelper.GetPdfPageCount(importFileName) : 1;


            bTemp.ChapterType = Consts.DefaultTypeName;
            string fileAuthor = "";
            string PdfCorporation = "";
            Dictionary<string, string> autorMap = Comm.Library.AsposeHelper.ReadDocInfoUseAsposev2.GetAuthorInfo(importFileName, ref PdfCorporation);
            foreach (var KeyValue in autorMap)
            {
                fileAuthor += KeyValue.Value + ",";
            }
            bTemp.FileAuthor = fileAuthor.Length > 0 ? fileAuthor.Substring(0, fileAuthor.Length - 1) : "";
            bTemp.PdfFileName = bTemp.FileId + ".pdf";

            bTemp.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
            if (Path.GetExtension(bTemp.FileName).ToLower() != ".pdf" || !string.IsNullOrEmpty(bTemp.FileAuthor))
            {
                bTemp.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                {
                    EncryptFileName = fileId + Path.GetExtension(fileName),
                    EncryptFileType = BidFileMakerConsts.GetBidFileIndexItemSystemType(currentSelectedItem.Type),
                });
            }

            int oldFileIndexItemCount = BidFileIndexHelper.BidFileIndexItemList.Count;

            // All tree changes happen inside Invoke: the node is added, the type's and id's
            // response items are cleared, and SetObjects rebuilds every row, since a new node
            // changes the tree's structure.
            this.Invoke(new Action(() =>
            {
                BidFileIndexHelper.AddBidFileIndexItem(bTemp);
                //删除根节点下文档的目录
                BidFileIndexHelper.DeleteRootNodePDF(bTemp);
                //添加响应点 应在此处
                DocTreeController.DeleteRespItemWhileOriginalIdIsNull(bTemp.Type);//清空无附件的响应点
                DocTreeController.DeleteRespItem(bTemp.FileId);//对应id的响应点
                DocTreeController.SetDocGenerateAttr(bidType);


                this.tlvBidFile.SetObjects(BidFileIndexHelper.BidFileIndexItemList);
                this.tlvBidFile.ExpandAll();
                this.tlvBidFile.SelectedObject = bTemp;

                // When the parent now holds exactly two children, the selection handler is called
                // directly so the new node goes through ShowFile.
                if (IsFristAddNode(bTemp))
                {
                    tlvBidFile_SelectedIndexChanged(null, null);
                }
            }));
        }

        /// <summary>
        /// 是否是第一次添加文件
        /// </summary>
        /// <returns></returns>
        public bool IsFristAddNode(BidFileIndexItem bTemp)
        {
            // Only the first root whose Type matches the mapped type decides: 2 children gives
            // true, 3 gives false, and no matching root gives false.
            foreach (BidFileIndexItem childItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (childItem.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bTemp.Type))
                {
                    if (childItem.BidFileIndexItemList.Count == 2)
                    {
                        return true;
                    }

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="bfii"></param>
        /// <returns></returns>
        private void DelFile(BidFileIndexItem bfii)
        {
            // Deletes after confirmation: closes the PDF editor for PDF nodes, refuses when the
            // node's file or its root's file is in use, removes the stored file, then clears
            // response items and picks a new selection. Every path ends with the finally step.
            try
            {
                if (FrmMessageBox.FrmMessage.Instance.ShowMessageBox("请确认是否删除[" + (string)bfii.Name + "]？", "", WELRITEC.BaseLibrary.FrmMessageType.YesNo, WELRITEC.BaseLibrary.ImageType.noImg) == DialogResult.Yes)
                {
                    if (Path.GetExtension(bfii.FileName).ToLower().Equals(".pdf"))
                    {
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            closePDFEditor?.Invoke();
                        }, false);
                    }

                    string filePath = Path.Combine(Consts.BidEditPath, bfii.FileId + Path.GetExtension(bfii.FileName));
                    // The lock test runs only on existing files, because IsFileLocked reports true
                    // whenever it cannot open a file, which includes a missing one.
                    if (File.Exists(filePath) && IsFileLocked(filePath))
                    {
                        FrmMessage.ShowModal(string.Format("[{0}]被打开或占用,无法删除当前节点。请您关闭相应文件后再试。", bfii.Name));
                        return;
                    }

                    //删除根节点文档判断根节点被占用
                    BidFileIndexItem bii = BidFileIndexHelper.BidFileIndexItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bfii.Type) && x.IsRootNode);
                    string rootFilePath = Path.Combine(Consts.BidEditPath, bii.FileId + Path.GetExtension(bii.FileName));
                    if (File.Exists(rootFilePath))
                    {
                        if (IsFileLocked(rootFilePath))
                        {
                            FrmMessage.ShowModal(string.Format("[{0}]被打开或占用,无法删除当前节点。请您关闭相应文件后再试。", bii.Name));
                            return;
                        }
                    }

                    //删除对应的文件夹
                    if (!DelLocalFile(bfii))
                    {
                        // A failed file delete stops here, before any response item or tree entry
                        // is touched.
                        FrmMessage.ShowModal(string.Format("删除[{0}]失败，请关闭软件重新进入后再试。", bfii.Name));
                        return;
                    }

                    // The row index is read before the node leaves the tree and steers the choice
                    // of the next selection below.
                    int currentIndex = tlvBidFile.SelectedIndex;


                    //删除根节点下文档的目录( 对应的附件都删除了)
                    BidFileIndexHelper.DeleteRootNodePDF(bfii);
                    // Response items and their files are removed by the node's FileId before
                    // RecursionFileId is given the whole index list and the node.
                    DocTreeController.DeleteRespItemWithFileid(bfii.FileId);
                    DocTreeController.DeleteRespItemFileWithFileId(bfii.FileId);
                    DocTreeController.DeleteRespItemWhileOriginalIdIsNull(bfii.Type);//无附件响应点
                    BidFileIndexHelper.RecursionFileId(BidFileIndexHelper.BidFileIndexItemList, bfii);
                    DocTreeController.SetDocGenerateAttr(bfii.Type);


                    // Only the root row is refreshed; the removed child disappears when the root's
                    // children are redrawn.
                    this.tlvBidFile.RefreshObject(bii);
                    try
                    {
                        BidFileIndexItem bTemp = null;
                        #region 给件一个默认选中项
                        // The first choice is the row that now sits at the old index, taken when
                        // it is a leaf that is not a root.
                        var item = tlvBidFile.GetItem(currentIndex);
                        if (item != null)
                        {
                            bTemp = item.RowObject as BidFileIndexItem;
                            if (bTemp!=null)
                            {
                                if (null == bTemp.BidFileIndexItemList || bTemp.BidFileIndexItemList.Count == 0)
                                {
                                    bool isRoot = false;
                                    // A row counts as a root when its Name value equals that of
                                    // any top-level row.
                                    foreach (BidFileIndexItem Root in tlvBidFile.Roots)
                                    {
                                        if (bTemp.Name.Value == Root.Name.Value)
                                        {
                                            isRoot = true;
                                            break;
                                        }
                                    }
                                    if (!isRoot)
                                    {
                                        this.tlvBidFile.SelectedIndex = currentIndex;
                                        return;
                                    }

                                }
                            }

                        }
                        // Otherwise the rows above are searched upward for the first leaf;
                        // deleting row 5 where row 4 has children and row 3 is a leaf selects row
                        // 3.
                        if (currentIndex <= tlvBidFile.Items.Count)
                        {
                            // The loop stops before row 0, so the first row is never chosen by
                            // this upward search.
                            for (int i = currentIndex - 1; i > 0; i--)
                            {
                                bTemp = this.tlvBidFile.GetItem(i).RowObject as BidFileIndexItem;
                                if (bTemp != null)
                                {
                                    if (null != bTemp.BidFileIndexItemList && bTemp.BidFileIndexItemList.Count > 0)
                                    {
                                        continue;
                                    }
                                    this.tlvBidFile.SelectedIndex = i;
                                    return;
                                }
                            }
                            int count = tlvBidFile.Items.Count - currentIndex;
                            int rowCount = tlvBidFile.Items.Count;
                            // Next the rows from the old index downward are searched for a leaf
                            // that is not a root; if none is found, the row above the old index is
                            // selected.
                            for (int index = currentIndex; index < rowCount; index++)
                            {
                                bTemp = tlvBidFile.GetItem(index).RowObject as BidFileIndexItem;
                                if (bTemp != null)
                                {
                                    if (null != bTemp.BidFileIndexItemList && bTemp.BidFileIndexItemList.Count > 0)
                                    {
                                        continue;
                                    }

                                    bool isRoot = false;
                                    foreach (BidFileIndexItem Root in tlvBidFile.Roots)
                                    {
                                        if (bTemp.Name.Value == Root.Name.Value)
                                        {
                                            isRoot = true;
                                            break;
                                        }
                                    }
                                    if (!isRoot)
                                    {
                                        this.tlvBidFile.SelectedIndex = index;
                                        return;
                                    }
                                }
                            }
                            this.tlvBidFile.SelectedIndex = currentIndex - 1;
                        }
                        #endregion 
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("删除节点后刷新节点失败", ex);
                    }
                }
            }
            catch (Exception ex1)
            {
                // After an error the whole list is rebuilt and refreshed so the rows match the
                // index again.
                LogHelper.WriteLog("删除节点失败", ex1);
                tlvBidFile.RebuildAll(true);
                tlvBidFile.RefreshObjects(BidFileIndexHelper.BidFileIndexItemList);
            }
            finally
            {
                // Runs on every path, including when the user answers No to the confirmation.
                BidFileIndexHelper.SetDocPropEncryptAttr(true);
            }
        }

        /// <summary>
        /// 删除本地文件
        /// </summary>
        /// <returns></returns>
        private bool DelLocalFile(BidFileIndexItem bfii)
        {
            // A missing file counts as deleted; false is returned only when File.Delete throws.
            try
            {
                string filePath = Path.Combine(Consts.BidEditPath, bfii.FileId + Path.GetExtension(bfii.FileName));
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除节点下文件失败", ex);
                return false;
            }
        }


        #region 控制控件
        /// <summary>
        /// 获取当前选中节点
        /// </summary>
        /// <returns></returns>
        internal BidFileIndexItem GetCurrentNode()
        {
            // Reads the selection through ControlInvoke on tlvBidFile; gives null when nothing is
            // selected or the selection is not an index item.
            BidFileIndexItem bii = null;
            BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
            {
                bii = this.tlvBidFile.SelectedObject as BidFileIndexItem;
            }, false);
            return bii;
        }
        #endregion



        /// <summary>
        /// 跳转到当前文件的指定页
        /// </summary>
        /// <param name="pageNum">跳转第几页</param>
        internal void ShowFileByRespItem(int pageNum)
        {
            // When selectBidFile has an Editor, the page is shown only if that editor is an
            // IPluginInterfaceBase; without an Editor the ShowPageNum delegate gets the page.
            if (selectBidFile.Editor != null)
            {
                if (selectBidFile.Editor is WELRITEC.EditorPlugins.IPluginInterfaceBase)
                {
                    ((WELRITEC.EditorPlugins.IPluginInterfaceBase)selectBidFile.Editor).ShowPageNum(pageNum);
                }
            }
            else
            {
                if (this.ShowPageNum != null) { this.ShowPageNum(pageNum); };
            }

        }
        /// <summary>
        /// 根据某个节点信息呈现文档
        /// </summary>
        /// <param name="bii"></param>
        internal void ShowItem(BidFileIndexItem bii)
        {
            // IndexOf gives -1 for a node that has no row, for example inside a collapsed parent,
            // and then the first row is selected instead.
            int sindex = tlvBidFile.IndexOf(bii);
            tlvBidFile.SelectedIndex = sindex >= 0 ? sindex : 0;
        }
        #region 若能明确把注释代码可优化

        /// <summary>
        /// 自动添加响应点
        /// </summary>
        /// <param name="docItem"></param>
        public List<RespItemInfo> AutoCreateResItem(BidFileIndexItem docItem)
        {
            // Returns the helper's generated response items, or null when generation throws.
            try
            {
                return PluginAutoRespItemHelper.Instance(Consts.BidEditPath).AutoAddRespItem(docItem.ChapterType, docItem.Name, docItem.FileId, docItem.FileName, 1);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("自动生成响应点失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 按照响应文件将操作种类和数量自动保存为评标因素对象文件
        /// </summary>
        /// <param name="docItem">响应文件</param>
        public void AutoCreateItemEvaluationFactorList(BidFileIndexItem docItem)
        {
            // The factor file is named by the node's FileId: FileId "abc" gives
            // Consts.BidEditPath\EvaluationFactorsabc.xml.
            String evalItemListPath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + docItem.FileId + ".xml");
            try
            {
                // When reslst comes back null, FindAll below throws inside this try, the error is
                // logged and no factor file is written.
                List<RespItemInfo> reslst = AutoCreateResItem(docItem);
                List<EvaluationFactors.Factor> factorList = PluginAutoRespItemHelper.Instance(Consts.BidEditPath).GetFactorByChapterType(docItem.ChapterType);
                if (factorList != null)
                {
                    foreach (EvaluationFactors.Factor factor in factorList)
                    {
                        // Response items match a factor by either its Id or its Code; a factor's
                        // list is replaced only when at least one item matched, otherwise it keeps
                        // what it had.
                        List<RespItemInfo> rawrespItemsList = reslst.FindAll(o => o.EvalFactorId == factor.Id || o.EvalFactorId == factor.Code);
                        if (rawrespItemsList != null && rawrespItemsList.Count > 0)
                        {
                            factor.RespItemsList.Clear();
                            factor.RespItemsList.AddRange(rawrespItemsList);
                        }
                    }
                }

                // The factor list is written with the matched response items it now holds.
                XmlSerializerHelper.SerializerToFile(factorList, evalItemListPath);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion
        /// <summary>
        /// 小类文件上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmUp_Click(object sender, EventArgs e)
        {
            // Moves an added file one place up among its parent's children, but only when the row
            // above is also an added file, which keeps it after the fixed chapters.
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
                if (bii.IsOtherFile)
                {
                    // The row above is read from the displayed rows, while the swap below works on
                    // the parent's child list.
                    BidFileIndexItem bii1 = ((OLVListItem)tlvBidFile.Items[tlvBidFile.SelectedIndex - 1]).RowObject as BidFileIndexItem;
                    if (bii1.IsOtherFile)
                    {
                        // The parent is searched only in the top-level list, matching its Id to
                        // the node's PId.
                        BidFileIndexItem rootNode = BidFileIndexHelper.BidFileIndexItemList.Find(o => o.Id == bii.PId);
                        if (rootNode != null && rootNode.BidFileIndexItemList.Count > 0)
                        {
                            int index = rootNode.BidFileIndexItemList.IndexOf(bii);
                            if (index > 0)
                            {
                                BidFileIndexItem temp = rootNode.BidFileIndexItemList[index - 1];
                                rootNode.BidFileIndexItemList[index - 1] = rootNode.BidFileIndexItemList[index];
                                rootNode.BidFileIndexItemList[index] = temp;
                                // RefreshObjects and ExpandAll redraw the swapped order, then the
                                // moved node is selected again.
                                this.tlvBidFile.RefreshObjects(BidFileIndexHelper.BidFileIndexItemList);
                                this.tlvBidFile.ExpandAll();
                                this.tlvBidFile.SelectedObject = bii;
                            }
                        }

                        // These steps run even when no swap happened, for example when the parent
                        // was not found.
                        BidFileIndexItem rootNode2 = BidFileIndexHelper.BidFileIndexItemList.Find(o => o.Id == bii.PId);
                        BidFileIndexHelper.DeleteRootNodePDF(rootNode2);
                        //修改响应点所属目录
                        DocTreeController.SetDocGenerateAttr(bii.Type);

                        Consts.IsFactorDeleRespItem = true;
                    }
                    else
                    {
                        FrmMessage.ShowModal("无法移动到招标文件规定的章节之前");
                    }
                }
            }
        }

        /// <summary>
        /// 小类文件下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDown_Click(object sender, EventArgs e)
        {
            // Moves an added file one place down within its parent's child list.
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
                if (bii.IsOtherFile)
                {
                    BidFileIndexItem rootNode = BidFileIndexHelper.BidFileIndexItemList.Find(o => o.Id == bii.PId);
                    if (rootNode != null && rootNode.BidFileIndexItemList.Count > 0)
                    {
                        int index = rootNode.BidFileIndexItemList.IndexOf(bii);
                        // The move needs index > 0 and at least two children after the node: with
                        // 5 children, index 2 passes (3 < 4) and swaps with index 3, while index 3
                        // fails (4 < 4) and shows the message.
                        if (index > 0 && index + 1 < rootNode.BidFileIndexItemList.Count - 1)
                        {
                            BidFileIndexItem temp = rootNode.BidFileIndexItemList[index + 1];
                            rootNode.BidFileIndexItemList[index + 1] = rootNode.BidFileIndexItemList[index];
                            rootNode.BidFileIndexItemList[index] = temp;

                            BidFileIndexItem rootNode2 = BidFileIndexHelper.BidFileIndexItemList.Find(o => o.Id == bii.PId);

                            BidFileIndexHelper.DeleteRootNodePDF(rootNode2);

                            this.tlvBidFile.RefreshObjects(BidFileIndexHelper.BidFileIndexItemList);
                            this.tlvBidFile.ExpandAll();
                            this.tlvBidFile.SelectedObject = bii;
                            //修改响应点所属目录
                            DocTreeController.SetDocGenerateAttr(bii.Type);

                            Consts.IsFactorDeleRespItem = true;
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
        /// Starts editing column 0 of the selected row; tlvBidFile_CellEditStarting then decides
        /// whether editing is allowed.
        /// </summary>
        private void tsmRename_Click(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                tlvBidFile.StartCellEdit((OLVListItem)tlvBidFile.Items[tlvBidFile.SelectedIndex], 0);
            }
        }

        /// <summary>
        /// 节点索引改变前事件（换节点前检查节点是否合格）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="OlvHit"></param>
        /// <returns></returns>
        private bool tlvBidFile_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            // The node under the mouse is read from MouseMoveHitTest, so without a hovered row the
            // result is false. With no node shown yet it is true; otherwise the result is the
            // finish check of the node being left.
            BidFileIndexItem docItem = tlvBidFile.MouseMoveHitTest == null ? null : tlvBidFile.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (docItem == null) return false;

            if (selectBidFile == null) return true;

            // Fixed bid price and goods price chapters have their editor's document closed before
            // the check; added files under these chapters are left open.
            if (selectBidFile.IsBidPriceFile && selectBidFile.ChapterType == "BidPrice" && !selectBidFile.IsOtherFile)
            {
                (selectBidFile.Editor as WELRITEC.EditorPlugins.IPluginInterfaceBase)?.CloseDoc();
            }

            //如果是货物报价 需要关闭文件
            if (selectBidFile.IsGoodsPriceFile && selectBidFile.ChapterType == "ItemizedPriceTable" && !selectBidFile.IsOtherFile)
            {
                (selectBidFile.Editor as WELRITEC.EditorPlugins.IPluginInterfaceBase)?.CloseDoc();
            }


            //检查当前节点是否合格
            Consts.CurrentOperType = MainOperType.单章节检查;
            // The check runs in single-chapter mode, which is stored in the shared
            // Consts.CurrentOperType just before it.
            bool blCheckResult = DataCheckController.IsNodeFinish(selectBidFile, Consts.CurrentOperType, true);
            return blCheckResult;
        }

        /// <summary>
        /// 树控件上右键点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_MouseClick(object sender, MouseEventArgs e)
        {
            // The right-click menu opens only for added files and acts on the selected node, not
            // on the row that was clicked.
            if (e.Button == MouseButtons.Right)
            {
                if (tlvBidFile.SelectedObject != null)
                {
                    BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
                    if (bii.IsOtherFile)
                    {
                        // The event's coordinates are relative to tlvBidFile and the menu is
                        // placed relative to this control; they match because the list is docked
                        // to fill at (0, 0).
                        cmsRightClick.Show(this, e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// 树控件上鼠标移出事件（隐藏提示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_MouseLeave(object sender, EventArgs e)
        {
            // Clears and hides the tip label whenever the pointer leaves the list.
            lblTip.Text = "";
            lblTip.Visible = false;
        }

        /// <summary>
        /// 格式化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_FormatCell(object sender, FormatCellEventArgs e)
        {
            // For the selected row this writes the operation text and sets IsShowDelPic; every
            // other row gets IsShowDelPic false. The operation column's aspect getter reads that
            // flag and CellClick reads the text, so both depend on this handler.
            try
            {
                if (e.Item == null)
                { return; }
                object obj = e.Item.RowObject;
                BidFileIndexItem bii = obj as BidFileIndexItem;
                if (bii != null)
                {
                    if (tlvBidFile.SelectedObject != null && bii == tlvBidFile.SelectedObject)
                    {
                        ////文件操作显示

                        if (bii.IsOtherFile)
                        {
                            // An added file gets the delete text, which CellClick compares with
                            // Consts.deleteStr before deleting.
                            e.Item.SubItems[olvColImportOrDel.Index].Text = Consts.deleteStr;
                            bii.IsShowDelPic = true;
                        }
                        else if (BidFileIndexHelper.BidFileIndexItemList.Exists(root => root.Name == bii.Name))
                        {
                            //跟节点没有操作
                            e.Item.SubItems[olvColImportOrDel.Index].Text = "";
                        }
                        else if (!bii.IsOtherFile)
                        {
                            // The import text is written only for ordinary chapters: not a
                            // qualification or attached-table type, not a bid price or bill node,
                            // and with no FilePath.
                            if (bii.ChapterType != Consts.EnterpriseQualificationNodeName
                                && bii.ChapterType != Consts.TEC_EnterpriseQualificationNodeName
                                && bii.ChapterType != Consts.Honor_EnterpriseQualificationNodeName
                                && bii.ChapterType != Consts.BidAttacedTableNodeName
                                && !bii.IsBidPriceFile
                                && !bii.IsBill
                                && string.IsNullOrEmpty(bii.FilePath))
                            {
                                e.Item.SubItems[olvColImportOrDel.Index].Text = Consts.ImportStr;
                                bii.IsShowDelPic = true;
                            }
                        }
                    }
                    else
                    {
                        // Clearing the flag on unselected rows makes the delete and re-import
                        // buttons follow the selection.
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
        /// Activation toggles the expansion of selectBidFile, the node last shown or the last
        /// multi-level branch selected, and only when it has children.
        /// </summary>
        private void tlvBidFile_ItemActivate(object sender, EventArgs e)
        {
            if (this.tlvBidFile.SelectedObject != null)
            {
                if (selectBidFile != null)
                {
                    if (selectBidFile.BidFileIndexItemList != null && selectBidFile.BidFileIndexItemList.Count > 0)
                    {
                        tlvBidFile.ToggleExpansion(selectBidFile);
                    }
                }
            }
        }

        /// <summary>
        /// 树控件上鼠标上移事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellOver(object sender, CellOverEventArgs e)
        {
            // A hand cursor over the operation column marks the clickable button; all other
            // columns use the default cursor.
            if (e.HitTest.ColumnIndex == olvColImportOrDel.Index)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 树控件上鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellClick(object sender, CellClickEventArgs e)
        {
            // Cleared on each click so an id left from an earlier import is not reused;
            // OpenFileSelectForm sets it again.
            fileId = string.Empty;

            // A click outside any row restores the last shown node as the selection, or ends the
            // handler when there is none.
            if (e.Item == null)
            {
                if (tlvBidFile.SelectedObject == null)
                {
                    if (selectBidFile != null)
                    {
                        tlvBidFile.SelectedObject = selectBidFile;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            if (tlvBidFile.SelectedObject is BidFileIndexItem selectItem)
            {
                currentSelectedItem = selectItem;
            }


            // Clicks here always fill the node itself, unlike ShowFileSelectFrm, which adds new
            // children.
            bAddNewNode = false;
            //具体的某个操作（删除+导入）
            if (e.ColumnIndex == olvColImportOrDel.Index)
            {
                // No text in the operation cell means FormatCell offered no action for this row,
                // so the click does nothing.
                if (string.IsNullOrEmpty(e.Item.SubItems[olvColImportOrDel.Index].Text))
                {
                    return;
                }

                currentSelectedItem = tlvBidFile.SelectedObject as BidFileIndexItem;
                BidName = currentSelectedItem.Name;

                // The action follows the cell text: an added file showing the delete text is
                // deleted; any other node with text starts an import into that node.
                if (currentSelectedItem.IsOtherFile)
                {
                    //删除文件
                    if (e.Item.SubItems[olvColImportOrDel.Index].Text == Consts.deleteStr)
                    {
                        DelFile(currentSelectedItem);

                        Consts.IsFactorDeleRespItem = true;
                    }
                }
                else
                {
                    //添加附件
                    //添加文档
                    LogHelper.WriteLog("弹出文件选择框方法-5");
                    // Reset before the import so the value reflects only this attempt.
                    importFileToChildNodeIsSuccess = false;
                    OpenFileSelectForm(currentSelectedItem);
                    LogHelper.WriteLog("结束文件选择框方法-5");
                }
            }
        }

        /// <summary>
        /// 树控件编辑状态锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellEditStarting(object sender, CellEditEventArgs e)
        {
            try
            {
                // Only the Name column of added files is editable, using a TextBox shifted 48 px
                // right and 8 px down: a 200 by 35 cell at (10, 35) gets a box at (58, 43) of the
                // same size. Any exception cancels editing.
                object obj = e.RowObject;
                if (obj != null)
                {
                    BidFileIndexItem item = (BidFileIndexItem)obj;
                    if (e.Column.AspectName.Equals("Name") && item.IsOtherFile)
                    {
                        TextBox txt = new TextBox();
                        txt.Bounds = new Rectangle(e.CellBounds.X + 48, e.CellBounds.Y + 8, e.CellBounds.Width, e.CellBounds.Height);
                        txt.Text = e.Value == null ? "" : e.Value.ToString();
                        e.Control = txt;
                    }
                    else
                    {
                        e.Cancel = true;//不可编辑
                    }
                }
            }
            catch
            {
                e.Cancel = true;//不可编辑
            }
        }

        /// <summary>
        /// 树控件编辑状态完成（重命名时保存）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                // A non-empty new name is stored on the node, after which the root's PDF is
                // deleted, the generate attribute is set for its type and the shared flag is
                // raised; an empty name is refused with a message.
                object obj = e.RowObject;
                if (obj != null && !e.Cancel)
                {
                    BidFileIndexItem item = (BidFileIndexItem)obj;
                    if (e.Column.AspectName == "Name")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            System.Windows.Forms.MessageBox.Show("章节名称不能为空", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                        }
                        else
                        {
                            item.Name = e.NewValue.ToString();
                            BidFileIndexHelper.DeleteRootNodePDF(item);
                            //修改响应点所属目录
                            DocTreeController.SetDocGenerateAttr(item.Type);

                            Consts.IsFactorDeleRespItem = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("修改节点名称错误", ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal(ex.Message);
            }
        }

        /// <summary>
        /// Throws only for the "ImageWaring" message with a count below 2: a count of 0 or 1
        /// throws, 2 or more does nothing, and other messages are ignored.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大。");
            }

        }
        #endregion

        /// <summary>
        /// 左键选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            //多层树模式
          
                if (tlvBidFile.SelectedObject != null)
                {
                    // In multi-level mode a non-root node with children, other than the
                    // attached-table type, only becomes selectBidFile and is not shown. Any other
                    // node goes to ChangeCurrentFile and then ShowFile. AddNewFileToTreeview also
                    // calls this handler with null arguments, which it never reads.
                    BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;
                    if (BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree() && bii.ChapterType != Consts.BidAttacedTableNodeName)
                    {
                        if (!bii.IsRootNode && bii.BidFileIndexItemList.Count > 0)
                        {
                            selectBidFile = bii;
                            return;
                        }
                    }
                ChangeCurrentFile?.Invoke(bii);
                    if (bii == null) return;
                    currentSelectedItem = bii;
                ShowFile(bii);
            }
                
            

        }

        /// <summary>
        /// Opens the file for read and write with FileShare.None; success means not locked. Any
        /// failure, including a missing file or denied access, reports true. The stream is closed
        /// in finally.
        /// </summary>
        public bool IsFileLocked(string fileName)
        {
            bool locked = true;
            FileStream fs = null;
            try
            {
                //这二个参数分别是文件路径和访问权限，这里是保持文件格式为读写
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                locked = false;
            }
          
            catch (Exception)
            {

            }
            finally
            {
                if (fs != null) fs.Close();
            }
            return locked;
        }

        /// <summary>
        /// 刷新当前OLV的节点
        /// </summary>
        public void RefreshOlvNode()
        {
            // Redraws only the node last set as currentSelectedItem; with none set, nothing
            // happens.
            if (currentSelectedItem != null)
            {
                this.tlvBidFile.RefreshObject(currentSelectedItem);
            }

        }

        private void tlvBidFile_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Tooltips are suppressed on the operation column by marking the event handled with
            // empty text, while the name column shows its own cell text.
            if (e.Column == olvColImportOrDel)
            {
                e.Text = "";
                e.Handled = true;
            }
            else if (e.Column == olvColName)
            {
                if (e.HitTest.Item != null && e.HitTest.Item.SubItems != null)
                {
                    e.Text = e.HitTest.Item.SubItems[olvColName.Index].Text;
                }

            }
        }
    }
};
