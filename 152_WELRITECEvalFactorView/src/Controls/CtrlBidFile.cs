/*
 * Shows the bid file index as a tree in a virtual tree list, gives each node an icon, and reports
 * the chosen node to a host callback. Init loads the index list from BidFileIndexHelper into the
 * tree, installs the expand, children, text and image delegates, and then sets a starting
 * selection. tlvBidFile_SelectionChanged works out the top-level item, page number and optional
 * attachment for the selected node and passes them to gsbf. ChangeCurrentFile lets outside code
 * select a node by file id, and the tree then handles that selection change. Callers can set
 * isRespClick and respClickPageNumber before a selection so that the next callback uses that page,
 * and isShow decides whether a missing file is reported with a message.
 */
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.EvalFactor.View.Controls
{
    public partial class CtrlBidFile : UserControl
    {
        /// <summary>
        /// Host callback with the arguments (top-level item, page number, attachment or null); it
        /// is called with (null, 0, null) when the selected node has no file to show.
        /// </summary>
        public FrmFactorMain.GetSelectBidFileDelegate gsbf;
        public CtrlBidFile()
        {
            // User painting together with double buffering makes the control paint itself
            // off-screen.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//禁止擦除背景.
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }


        /// <summary>
        /// Last model selected in the tree, set by tlvBidFile_SelectionChanged; it stays null if
        /// the selected object is not a BidFileIndexItem.
        /// </summary>
        public BidFileIndexItem selectBidFile = null;
        /// <summary>
        /// A RowHeight of -1 is stored as 17 instead.
        /// </summary>
        public int rowHeight = 0;
        /// <summary>
        /// While this is true, selecting a node with no imported file shows a message box. Every
        /// path through tlvBidFile_SelectionChanged sets it back to true.
        /// </summary>
        public bool isShow = true;
        EvalFactorHelper efh = null;
        /// <summary>
        /// When this is set, the next callback receives respClickPageNumber instead of the computed
        /// page. Both values are cleared after that callback.
        /// </summary>
        public bool isRespClick = false;
        public int respClickPageNumber = 0;

        /// <summary>
        /// Must run before the tree is used, because the expand, children, text and image delegates
        /// are installed during InitBidFileIndex. It turns glyphs off even though the designer
        /// turns them on.
        /// </summary>
        public void Init(bool isShowParent = true)
        {
            rowHeight = tlvBidFile.RowHeight == -1 ? 17 : tlvBidFile.RowHeight;
            efh = EvalFactorHelper.Instance();
            tlvBidFile.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;
            treeRenderer1.IsShowGlyphs = false;
            InitBidFileIndex(isShowParent);
            
        }

        /// <summary>
        /// Reloads the index and sets a selection. If isShow is true the first row is selected;
        /// otherwise the row that was selected before the reload is selected again.
        /// </summary>
        private void InitBidFileIndex(bool isShow = true)
        {
            int currentIndex = 0;
            // The selection is captured before the reload replaces the tree's objects. If nothing
            // was selected, currentIndex stays 0.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                if (tlvBidFile.SelectedItem != null)
                {
                    currentIndex = tlvBidFile.SelectedIndex;
                }
            }, false);
            try
            {


                // The list is kept in a static field, and ChangeCurrentFile later searches the
                // same list.
                BidFileIndexHelper.bidFileIndexItemListWithAttachmentListEnd = BidFileIndexHelper.BidFileList();

                BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
               {
                   #region 如果设置了不生成标书价格文件
                   // Only direct children of top-level items are searched. The loop stops after
                   // the first BidPrice item is removed, so at most one is taken out.
                   if (Consts.ISNoCaTender && !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidPriceGeneratePDFInNoCA())
                   {
                       foreach (var item1 in BidFileIndexHelper.bidFileIndexItemListWithAttachmentListEnd)
                       {
                           BidFileIndexItem special2 = item1.BidFileIndexItemList.Find(o => o.ChapterType == "BidPrice");
                           if (special2 != null)
                           {
                               item1.BidFileIndexItemList.Remove(special2);
                               break;
                           }
                       }
                   }
                   #endregion
                   // ExpandAll has to come after SetupBidTree, because expanding relies on
                   // CanExpandGetter and ChildrenGetter.
                   tlvBidFile.SetObjects(BidFileIndexHelper.bidFileIndexItemListWithAttachmentListEnd);
                   SetupBidTree();
                   SetupBidColumn();
                   tlvBidFile.ExpandAll();
               }, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化失败！", ex);
            }

            // The flag is set before the selection below, so tlvBidFile_SelectionChanged reads it
            // when handling that change.
            this.isShow = isShow;
            if (isShow)
            {
                try
                {
                    int index = 0;
                    BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
                    tlvBidFile.SelectedIndex = index, false);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("默认选中节点失败", ex);
                }
            }
            else
            {
                // This brings back the row index from before the reload. The same index may point
                // to a different item if the list changed in between.
                BaseCommonHelper.ControlInvoke(tlvBidFile, () =>
                tlvBidFile.SelectedIndex = currentIndex, false);
            }
        }

        private void SetupBidTree()
        {
            // Setup the delegate that decides if a given model object is expandable
            this.tlvBidFile.CanExpandGetter =
                delegate (object x)
                {
                    BidFileIndexItem characters = x as BidFileIndexItem;
                    if (characters == null)
                    {
                        return false;
                    }
                    else if (Consts.CollectFileMethod == CollectFileMethodEnum.MultiLevel
                    && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                    {
                        // In multi-level mode, any node with children can expand, including
                        // attachment folders. The folder rule below applies only when this branch
                        // is not taken.
                        return characters.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    //父级已经是附件文件夹了，子级就不能展开了
                    else if (characters.ChapterType == Consts.EnterpriseQualificationNodeName
                    || characters.ChapterType == Consts.TEC_EnterpriseQualificationNodeName
                    || characters.ChapterType == Consts.Honor_EnterpriseQualificationNodeName
                    || characters.ChapterType == Consts.BidAttacedTableNodeName)
                    {
                        // Outside multi-level mode, qualification and attached-table folders never
                        // expand, even when they have children.
                        return false;
                    }
                    else
                    {
                        // Every other item reports that it can expand even if it has no children.
                        // ChildrenGetter then returns an empty list for it.
                        return true;
                    }
                };

            // Setup the delegate that fetches the children of a branch
            this.tlvBidFile.ChildrenGetter =
                delegate (object x)
                {
                    BidFileIndexItem characters = x as BidFileIndexItem;
                    if (characters == null)
                    {
                        // Non-model objects and nodes with null or empty child lists get a new
                        // empty ArrayList, so the tree never receives null.
                        return new ArrayList();
                    }
                    else if (characters.BidFileIndexItemList != null && characters.BidFileIndexItemList.Count > 0)
                    {
                        return characters.BidFileIndexItemList;
                    }
                    else
                        return new ArrayList();
                };

        }

        /// <summary>
        /// The column text is the item's Name. The icon comes from the first rule below that
        /// matches, so the order of the branches decides the result.
        /// </summary>
        private void SetupBidColumn()
        {
            #region 添加列描述
            // Give each column an aspect getter, which extracts the information that should be displayed in that column
            this.olvColName.AspectGetter = delegate (object x)
            {
                BidFileIndexItem characters = (BidFileIndexItem)x;
                return characters.Name;
            };
            ObjectListViewEx.SysImageListHelper sysImageListHelper = new ObjectListViewEx.SysImageListHelper(this.tlvBidFile);
            this.olvColName.ImageGetter = delegate (object x)
            {
                BidFileIndexItem item = (BidFileIndexItem)x;
                // For a non-root branch in multi-level mode, the File icon is used if any direct
                // child has a FileSize above 0 or a file on disk. For example, a child with FileId
                // "a1" and FileName "x.docx" is checked at BidEditPath\a1.docx. If no child
                // qualifies, the category icon is used. The disk check runs every time the image
                // is requested.
                if (!item.IsRootNode && item.BidFileIndexItemList.Count > 0
                && Consts.CollectFileMethod == CollectFileMethodEnum.MultiLevel
                && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                {
                    foreach (var itemSub in item.BidFileIndexItemList)
                    {
                        if (itemSub.FileSize > 0
                        || (!string.IsNullOrEmpty(itemSub.FileName)
                        && !string.IsNullOrEmpty(itemSub.FileId)
                        && System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, itemSub.FileId + System.IO.Path.GetExtension(itemSub.FileName)))))
                        {
                            return this.imageList1.Images["File.png"];
                        }
                    }
                    return this.imageList1.Images["TreeCategory.png"];
                }
                else if (item.ChapterType != null
                && (item.ChapterType == Consts.EnterpriseQualificationNodeName
                || item.ChapterType == Consts.TEC_EnterpriseQualificationNodeName
                || item.ChapterType == Consts.Honor_EnterpriseQualificationNodeName
                || item.ChapterType.StartsWith("EQ_")))
                {
                    // This covers the three qualification folder types and any ChapterType that
                    // starts with "EQ_".
                    return this.imageList1.Images["EnterpriseQualification.png"];
                }
                else if (item.ChapterType != null
                && item.ChapterType == Consts.BidAttacedTableNodeName)
                {
                    return this.imageList1.Images["bidAttacedTable.png"];
                }
                else if (item.ChapterType != null
                 && item.ChapterType == "BidPrice" && item.Type == "BidPrice")
                {
                    // The price icon needs both ChapterType and Type to equal "BidPrice".
                    return this.imageList1.Images["price.png"];
                }
                else if (item.IsRootNode)
                {

                    // Root nodes use the same child test as the multi-level branch above, whatever
                    // the collection mode.
                    foreach (var itemSub in item.BidFileIndexItemList)
                    {
                        if (itemSub.FileSize > 0
                        || (!string.IsNullOrEmpty(itemSub.FileName)
                        && !string.IsNullOrEmpty(itemSub.FileId)
                        && System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, itemSub.FileId + System.IO.Path.GetExtension(itemSub.FileName)))))
                        {
                            return this.imageList1.Images["File.png"];
                        }
                    }
                    return this.imageList1.Images["TreeCategory.png"];
                }
                else if (item.Id == Consts.AttachmentListTypeName && item.Name == Consts.AttachmentListTypeName)
                {
                    // The attachment list header is recognised by its Id and Name both being equal
                    // to AttachmentListTypeName.
                    return this.imageList1.Images["Attachment.png"];
                }
                else
                {
                    {
                        var name = item.FileNameWithExt;
                        if (!string.IsNullOrEmpty(name))
                        {
                            string fullPath = System.IO.Path.Combine(Consts.BidEditPath, item.FileNameWithExt);
                            // The extension is lowercased before matching, so "Report.XLSX" gives
                            // ".xlsx" and the Excel icon. Any extension not listed, and an empty
                            // file name, both get NotImportFile.png.
                            string ext = System.IO.Path.GetExtension(fullPath).ToLower();
                            switch (ext)
                            {
                                case ".doc":
                                    return this.imageList1.Images["doc.png"];
                                case ".png":
                                    return this.imageList1.Images["png.png"];
                                case ".jpg":
                                    return this.imageList1.Images["jpg.png"];
                                case ".pdf":
                                    return this.imageList1.Images["pdf.png"];
                                case ".xls":
                                    return this.imageList1.Images["excel.png"];
                                case ".xlsx":
                                    return this.imageList1.Images["excel.png"];
                                case ".dwg":
                                    return this.imageList1.Images["dwg.png"];
                                case ".zip":
                                case ".rar":
                                    return this.imageList1.Images["zip.png"];
                                case ".ppt":
                                case ".pptx":
                                    return this.imageList1.Images["ppt.png"];
                                case ".mp4":
                                case ".wmv":
                                case ".avi":
                                case ".flv":
                                case ".mov":
                                case ".mpg":
                                case ".mpeg":
                                    return this.imageList1.Images["sp.png"];
                                default:
                                    return this.imageList1.Images["NotImportFile.png"];
                            }
                        }
                        else
                        {
                            return this.imageList1.Images["NotImportFile.png"];
                        }
                    }
                }
            };
            #endregion
        }
        /// <summary>
        /// Reads the new selection and either notifies gsbf with a top-level item, page and
        /// attachment, or reports that the node has no imported file.
        /// </summary>
        private void tlvBidFile_SelectionChanged(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                this.selectBidFile = tlvBidFile.SelectedObject as BidFileIndexItem;
                if (this.selectBidFile == null)
                {
                    isShow = true;
                    return;
                }
                if (this.selectBidFile.Name == Consts.AttachmentListTypeName && this.selectBidFile.Id == Consts.AttachmentListTypeName)
                {
                    Consts.IsAttachmentItem = true;
                    // The attachment header is never passed to gsbf. The selection moves on to the
                    // next row, and that change is handled again by this method.
                    this.tlvBidFile.SelectedIndex = this.tlvBidFile.SelectedIndex + 1;
                    isShow = true;
                    return;
                }
                else
                {
                    Consts.IsAttachmentItem = false;
                }
                // A node counts as having a file if a file named FileId plus ".pdf", FileId plus
                // FileName's extension, or just FileId exists in BidEditPath. It also counts if
                // NotHasDataFileName exists there or PdfFileName is set. When the multi-level tree
                // setting is on, this check is skipped entirely.
                if ((!string.IsNullOrEmpty(this.selectBidFile.FileId) &&
                (System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, this.selectBidFile.FileId + ".pdf"))
                || System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, this.selectBidFile.FileId + System.IO.Path.GetExtension(this.selectBidFile.FileName.Value)))
                || System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, this.selectBidFile.FileId)))
                || (!string.IsNullOrEmpty(selectBidFile.NotHasDataFileName) && System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, this.selectBidFile.NotHasDataFileName)))
                || !string.IsNullOrEmpty(this.selectBidFile.PdfFileName)) || BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                {
                    if (gsbf != null)
                    {
                        // The top-level item is looked up in
                        // BidFileIndexHelper.BidFileIndexItemList, not in the list the tree
                        // displays. It matches on the mapped Type and can be null.
                        BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.Find(o =>
                        {
                            return o.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(selectBidFile.Type);
                        });
                        BidFileIndexItem attachment = null;
                        // The selected item is sent as the attachment only when
                        // FactorController.IsAttachment accepts it; otherwise null is sent.
                        if (WELRITEC.EvalFactor.Controller.FactorController.IsAttachment(selectBidFile))
                        {
                            attachment = selectBidFile;
                        }
                        if (isRespClick)
                        {
                            gsbf(root, respClickPageNumber, attachment);
                        }
                        else
                        {
                            // A leaf uses its own page, and a branch uses its first child's page.
                            // For example, a chapter whose first child starts at page 12 gives 12.
                            int pageNum = selectBidFile.BidFileIndexItemList.Count <= 0 ? selectBidFile.PageNumInGenerateFile : selectBidFile.BidFileIndexItemList[0].PageNumInGenerateFile;
                            if (Consts.CollectFileMethod == CollectFileMethodEnum.DragDrop
                            || !BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMultiLevelTree())
                            {
                                // In drag-drop mode, or when the multi-level tree is off,
                                // folder-type nodes use their own page even when they have
                                // children.
                                if (selectBidFile.ChapterType == Consts.EnterpriseQualificationNodeName
                                || selectBidFile.ChapterType == Consts.TEC_EnterpriseQualificationNodeName
                                || selectBidFile.ChapterType == Consts.Honor_EnterpriseQualificationNodeName
                                || selectBidFile.ChapterType == Consts.BidAttacedTableNodeName)
                                {
                                    pageNum = selectBidFile.PageNumInGenerateFile;
                                }
                            }
                            gsbf(root, pageNum, attachment);
                        }
                        // The response-click state is cleared only here, after gsbf has been
                        // called.
                        this.isRespClick = false;
                        respClickPageNumber = 0;
                    }
                }
                else
                {
                    if (isShow)
                    { FrmMessage.ShowModal($"还未导入文件！"); }
                    // The host is told to clear its view whether or not the message was shown.
                    gsbf?.Invoke(null, 0, null);
                    this.isShow = true;
                    return;
                }
            }
            this.isShow = true;
        }

        /// <summary>
        /// Looks for the item in this order: the given attachment, then the first top-level item
        /// whose GetFileItemByFileId finds fileId, then BidFileIndexHelper.FindAttachmentItem. The
        /// item found is selected, and the tree's selection handling then notifies gsbf.
        /// </summary>
        public void ChangeCurrentFile(string fileId, int page = -1, BidFileIndexItem bidAttachment = null)
        {
            BidFileIndexItem item = null;
            if (bidAttachment != null)
            {
                item = bidAttachment;
            }
            else
            {
                foreach (var info in BidFileIndexHelper.bidFileIndexItemListWithAttachmentListEnd)
                {
                    item = info.GetFileItemByFileId(fileId);
                    if (item != null)
                        break;
                }
            }

            if (item != null)
            {
                // Clearing the selection first makes choosing the already selected item count as a
                // change as well.
                this.tlvBidFile.SelectedObject = null;
                this.tlvBidFile.SelectedObject = item;

            }
            else if((item = BidFileIndexHelper.FindAttachmentItem(fileId)) != null)
            {
                this.tlvBidFile.SelectedObject = null;
                this.tlvBidFile.SelectedObject = item;
            }
            else
            {
                // If no item matches, the host view is cleared and the user is told that the file
                // does not exist.
                gsbf?.Invoke(null, 0, null);
                FrmMessage.ShowModal($"文件不存在！");
            }
        }

        private void tlvBidFile_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Model != null)
            {
                BidFileIndexItem item = e.Model as BidFileIndexItem;
                // The attachment root gets no hand cursor and no tooltip, and the cursor is left
                // as it was.
                if (BidFileIndexHelper.IsAttachmentRootNode(item))
                {
                    return;
                }
                this.tlvBidFile.Cursor = Cursors.Hand;
                this.tlvBidFile.CellToolTip.Title = e.Item.SubItems[0].Text;
                // The tooltip shows the row's first cell text as its title, with a 5000 ms initial
                // delay.
                this.tlvBidFile.CellToolTip.InitialDelay = 5000;
                this.tlvBidFile.CellToolTip.PopToolTip(this);
            }
            else
            {
                this.tlvBidFile.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returning false cancels the selection change. The row is taken from the mouse hit test
        /// rather than from the OlvHit argument, so the attachment root cannot be selected by
        /// clicking it.
        /// </summary>
        private bool tlvBidFile_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            BidFileIndexItem item = tlvBidFile.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (BidFileIndexHelper.IsAttachmentRootNode(item))
            {
                return false;
            }
            else
                return true;
        }
    }
}
