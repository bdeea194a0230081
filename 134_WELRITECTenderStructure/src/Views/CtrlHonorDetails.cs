/*
 * Shows the child entries of one chapter item in an ObjectListView and lets the user reorder, add,
 * edit and delete them, or view the evaluation points linked to an entry. The constructor builds
 * the columns, adding an operation column only when not read-only, and SetObjects binds a parent
 * item's SubItemList. Each edit copies the view's rows into a new List, changes it, rebinds the
 * view, then calls RefreshETItemList, which writes the list back to the parent and into the
 * matching child of each top-level "01" or "02" node of the shared tender-structure tree. Linked
 * evaluation points come from LookEvalpointDetailsByChapterIDHandle, used both to block deletion
 * and to show details on a cell click. SetObjects must be called before any edit, since the
 * handlers read eqChapterItem.
 */
using WELRITEC.FrmMessageBox;
using WELRITEC.TenderStructure.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Properties;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.TableLibManager;

namespace WELRITEC.TenderStructure.Views
{
    /// <summary>
    /// 企业荣誉详情页（企业实力-投标人证明文件-企业信誉-企业荣誉）
    /// </summary>
    public partial class CtrlHonorDetails : UserControl
    {
        //投标结构listView
        private TreeListView _olvTenderStructListTree = null;

        /// <summary>
        /// 最大编号
        /// </summary>
        private int _maxIndex = -1;
        /// <summary>
        /// 只读版本，显示评审点详情，不可编辑
        /// </summary>
        private bool ReadOnly = false;

        /// <summary>
        /// 节点列表
        /// </summary>
        public ChapterItem eqChapterItem { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="olvTenderStructListTree">treeListview</param>
        /// <param name="readOnly">只读</param>
        public CtrlHonorDetails(TreeListView olvTenderStructListTree, bool readOnly = false)
        {
            // InitializeComponent must run first, because InitItemListTreeControl adds columns to
            // olvEQDetails, which is created there.
            InitializeComponent();

            // The tree is only read later, when RefreshETItemList pushes an edited list into its
            // nodes.
            _olvTenderStructListTree = olvTenderStructListTree;
            // ReadOnly is set before InitItemListTreeControl runs, because that method reads it to
            // decide whether the operation column is built at all.
            if (readOnly)
            {
                ReadOnly = readOnly;
            }
            // Columns are built once here; later calls to SetObjects only replace the rows.
            InitItemListTreeControl();
        }
        /// <summary>
        /// 搜集到节点后进行赋值
        /// </summary>
        /// <param name="selectedItem">选中的节点</param>
        public void SetObjects(ChapterItem selectedItem)
        {
            // The item is kept so later edits and RefreshETItemList write back to the same parent;
            // a null item throws on the next use.
            eqChapterItem = selectedItem;

            pnlExEnterpriseQualificationDetails.Visible = true;
            // The view is bound to the parent's own SubItemList; the edit handlers copy the rows
            // into a new list before changing their order or contents.
            olvEQDetails.SetObjects(eqChapterItem.SubItemList);
            olvEQDetails.Visible = true;
            // In read-only mode the toolbar with the move, add, edit and delete labels is hidden,
            // and the header panel shows the parent's title instead.
            if (ReadOnly)
            {
                pnlExEnterpriseQualification.Visible = false;
                pnlExToolTip.Visible = true;
                lblToolTip.Text = $"{eqChapterItem.Title}详情";
            }
        }
        /// <summary>
        /// The handler returns the evaluation points linked to an entry; a null or empty result
        /// counts as no link.
        /// </summary>
        public delegate List<Factor> LookEvalpointDetailsByChapterID(ChapterItem item);
        /// <summary>
        /// When no handler is attached, deletion skips the link check and a cell click shows
        /// whatever EvalPointFactors the entry already holds.
        /// </summary>
        public event LookEvalpointDetailsByChapterID LookEvalpointDetailsByChapterIDHandle;
        /// <summary>
        /// 初始化treeList
        /// </summary>
        private void InitItemListTreeControl()
        {
            // Exceptions are logged and swallowed, so a failure here leaves the view with fewer
            // columns instead of stopping construction.
            try
            {
                //初始化dataListView
                OLVColumn colTitle = new OLVColumn();
                FrmMainControl.Manager.SetOlvStyle(olvEQDetails, rowHeight: 40, headerHeight: 30);
                // The title column fills the free space and never gets narrower than 500 pixels,
                // since SetOlvColumn sets the minimum width to the width.
                olvEQDetails.Columns.Add(colTitle = SetOlvColumn("投标文档结构项", "Title", true, 500, HorizontalAlignment.Left, headerFormatStyle, ""));
                // Only editable mode gets the operation column; its name "OperateColumn" is what
                // olvEQDetails_CellClick and olvEQDetails_CellOver match on.
                if (!ReadOnly)
                {
                    OLVColumn col = new OLVColumn();
                    olvEQDetails.Columns.Add(col = SetOlvColumn("操作", "", false, 350, HorizontalAlignment.Center, headerFormatStyle));
                    col.Name = "OperateColumn";
                    col.IsEditable = false;
                    col.ToolTipText = "";
                    // The renderer draws one icon for OperTypes.EditFile; olvEQDetails_CellClick
                    // reads the hit test's UserData as an OperTypes value to decide what to do.
                    FlagRendererEx fa = new FlagRendererEx();
                    fa.Add(OperTypes.EditFile, Resources.editBlue, "查看评审点");
                    col.Renderer = fa;
                    // Every row returns EditFile whatever its item, so each row shows the same
                    // single action.
                    col.AspectGetter = (x) =>
                    {
                        ChapterItem item = (ChapterItem)x;
                        return OperTypes.EditFile;
                    };
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #region 企业资质
        #region 上移
        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEQUp_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, nothing moves.
                if (olvEQDetails.SelectedIndex == -1)
                {
                    return;
                }
                // The rows are copied into a List so NavigationTreeMove can swap two entries in
                // place by index.
                List<ChapterItem> chapterList = new List<ChapterItem>();
                foreach (ChapterItem dr in olvEQDetails.Objects)
                {
                    chapterList.Add(dr);
                }

                ChapterItem selectedChapterItem = (ChapterItem)olvEQDetails.SelectedObject;
                ChapterItem oldChapterItem = (ChapterItem)selectedChapterItem.Clone();
                string parentId = string.Empty;
                ChapterItem pNode = selectedChapterItem.ParentNode;

                //判断是否为最后一级
                NavigationTreeMove(selectedChapterItem, chapterList, false, selectedChapterItem.id, true);
                // NavigationTreeMove has already swapped the selected entry with the one above it
                // in this flat list (isLeafNode is false), and the view is now rebound to the
                // changed list.
                olvEQDetails.SetObjects(chapterList);

                // The moved entry is found again by id, not by reference. Example: moving the
                // entry at index 2 up places its id at index 1, which is then selected; when the
                // move is refused at the top, the index found stays 0.
                int index = 0;
                foreach (var item in chapterList)
                {
                    if (item.id == selectedChapterItem.id)
                    {
                        break;
                    }
                    index++;
                }

                olvEQDetails.SelectedIndex = index;

                // Writes the reordered list back to the parent and the shared tree.
                RefreshETItemList(chapterList);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 更新界面list
        /// <summary>
        /// 更新界面list
        /// </summary>
        /// <param name="chapterList"></param>
        private void RefreshETItemList(List<ChapterItem> chapterList)
        {
            try
            {
                // The parent now holds the same list object that the view was just bound to.
                eqChapterItem.SubItemList = chapterList;

                //选中节点状态同步
                try
                {
                    List<ChapterItem> itemList = new List<ChapterItem>();
                    // Only the top-level objects of the tree view are walked; deeper levels are
                    // not searched.
                    IEnumerable objs = _olvTenderStructListTree.Objects;
                    foreach (ChapterItem item in objs)
                    {
                        //1：商务类别    响应性资料   31】投标函(含投标函附录)
                        if (item.ChapterType == 1.ToString("00"))
                        {
                            // 1.ToString("00") is "01". Inside each top-level node of that type,
                            // only the first child whose RelChapterType equals this parent's
                            // receives the list, so that child and the parent then refer to one
                            // list object.
                            if (item.SubItemList != null && item.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem ci in item.SubItemList)
                                {
                                    if (ci.RelChapterType == eqChapterItem.RelChapterType)
                                    {
                                        ci.SubItemList = eqChapterItem.SubItemList;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (item.ChapterType == 2.ToString("00"))
                        {
                            if (item.SubItemList != null && item.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem ci in item.SubItemList)
                                {
                                    if (ci.RelChapterType == eqChapterItem.RelChapterType)
                                    {
                                        ci.SubItemList = eqChapterItem.SubItemList;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while syncing the tree is logged; by then the parent already holds
                    // the new list.
                    LogHelper.WriteLog(ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 下移
        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEQDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving down mirrors lblEQUp_Click, with moveUp false.
                if (olvEQDetails.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> chapterList = new List<ChapterItem>();
                foreach (ChapterItem item in olvEQDetails.Objects)
                {
                    chapterList.Add(item);
                }
                ChapterItem selectedChapterItem = (ChapterItem)olvEQDetails.SelectedObject;

                string parentId = string.Empty;
                ChapterItem pNode = selectedChapterItem.ParentNode;
                if (pNode != null)
                {
                    parentId = pNode.ParentId;
                }

                // The move is refused when the selection is already the last row, and the list
                // stays unchanged.
                NavigationTreeMove(selectedChapterItem, chapterList, false, selectedChapterItem.id, false);
                olvEQDetails.SetObjects(chapterList);

                // As in moving up, the moved entry is found again by comparing id.
                int index = 0;
                foreach (var item in chapterList)
                {
                    if (item.id == selectedChapterItem.id)
                    {
                        break;
                    }
                    index++;
                }

                olvEQDetails.SelectedIndex = index;

                RefreshETItemList(chapterList);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 树节点移动
        /// </summary>
        /// <param name="selectedChapterItem">选中节点</param>
        /// <param name="chapterList">树节点列表</param>
        /// <param name="isLeafNode">判断是否为树节点最后一级</param>
        /// <param name="selectedId">选中节点id</param>
        /// <param name="moveUp">移动上下</param> 
        public void NavigationTreeMove(ChapterItem selectedChapterItem, List<ChapterItem> chapterList, bool isLeafNode, string selectedId, bool moveUp)
        {
            try
            {
                // Only the first entry whose id equals selectedId is acted on. With isLeafNode
                // true the search instead goes into that entry's SubItemList using
                // selectedChapterItem.id, so the move happens one level down; both handlers here
                // pass false.
                for (int i = 0; i < chapterList.Count; i++)
                {
                    if (chapterList[i].id == selectedId)
                    {
                        if (isLeafNode)
                        {
                            NavigationTreeMove(selectedChapterItem, chapterList[i].SubItemList, false, selectedChapterItem.id, moveUp);
                        }
                        else
                        {
                            // At the top for an upward move or at the bottom for a downward one,
                            // the loop stops with the list unchanged.
                            if (moveUp && i == 0)
                            {
                                break;
                            }
                            if (!moveUp && i == chapterList.Count - 1)
                            {
                                break;
                            }

                            // Example: with i = 3, moving up targets 2 and moving down targets 4,
                            // which is valid only because the end checks above have passed.
                            int moveDestIndex = moveUp ? i - 1 : i + 1;

                            // The two slots receive the results of Clone() instead of the original
                            // references, which is why callers look up the moved entry by id.
                            ChapterItem tempItem = (ChapterItem)chapterList[i].Clone();
                            chapterList[i] = (ChapterItem)chapterList[moveDestIndex].Clone();
                            chapterList[moveDestIndex] = (ChapterItem)tempItem.Clone();
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the list is left in whatever state it had reached.
                LogHelper.WriteLog($"异常: {ex.Message}");
            }

        }
        #endregion
        #region 新增
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEQNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The structure is flagged as changed only when the dialog confirms a new entry.
                List<ChapterItem> tenderChapterList = GetAllETItemList();
                // tenderChapterList holds clones of the current rows for the dialog to compare
                // against, while chapterList holds the rows themselves; _maxIndex is never changed
                // in this control, so the dialog always receives -1.
                List<ChapterItem> chapterList = new List<ChapterItem>();
                // The null check lets the dialog open with an empty list when nothing has been
                // bound.
                if (olvEQDetails.Objects != null)
                {
                    foreach (ChapterItem item in olvEQDetails.Objects)
                    {
                        chapterList.Add(item);
                    }
                }
                FrmHonorDataItemEdit frm = new FrmHonorDataItemEdit(_maxIndex, chapterList, tenderChapterList);
                DialogResult result = frm.ShowDialog();
                // On Yes the last entry of chapterList is taken as the new one and linked to this
                // parent, so the dialog is expected to have appended it; an empty list here
                // throws, and the exception is logged.
                if (result == DialogResult.Yes)
                {
                    chapterList[chapterList.Count - 1].ParentId = eqChapterItem.id;
                    chapterList[chapterList.Count - 1].ParentNode = eqChapterItem;
                    // The shared flag marks the tender structure as changed for code elsewhere.
                    Consts.IsTenderStructChanged = true;
                    olvEQDetails.UpdateObjects(chapterList);
                    RefreshETItemList(chapterList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEQModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs a selected row; otherwise the user is prompted and nothing opens.
                if (olvEQDetails.SelectedItem == null)
                {
                    FrmMessage.Show("请选择需要修改的企业资质");
                    return;
                }
                ChapterItem selectedChapterItem = (ChapterItem)olvEQDetails.SelectedObject;

                List<ChapterItem> tenderChapterList = GetAllETItemList();
                List<ChapterItem> chapterList = new List<ChapterItem>();
                foreach (ChapterItem item in olvEQDetails.Objects)
                {
                    chapterList.Add(item);
                }
                // The dialog gets the selected entry, the live rows and cloned copies; on Yes the
                // view is rebound to chapterList and the list written back.
                FrmHonorDataItemEdit frm = new FrmHonorDataItemEdit(selectedChapterItem, chapterList, tenderChapterList);
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    olvEQDetails.SetObjects(chapterList);
                    RefreshETItemList(chapterList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEQDel_Click(object sender, EventArgs e)
        {
            // The link check runs only when a handler is attached; otherwise deletion goes
            // straight to the checks and the confirmation below.
            if (LookEvalpointDetailsByChapterIDHandle != null)
            {
                ChapterItem item = (ChapterItem)olvEQDetails.SelectedObject;
                if (item == null)
                {
                    MessageBox.Show("请选择要删除的节点");
                    return;
                }
                // The looked-up factors are stored on the entry even when the deletion then goes
                // ahead.
                item.EvalPointFactors = LookEvalpointDetailsByChapterIDHandle(item);
                // Any linked evaluation point blocks deletion.
                if (item.EvalPointFactors != null && item.EvalPointFactors.Count > 0)
                {
                    FrmMessage.Show("当前节点已关联评审点，禁止删除", "关联当前项的评审指标", FrmMessageType.Hint);
                    return;
                }
            }
            DeleteEnterpriseQualificationDetails();
        }

        /// <summary>
        /// 删除选中的企业资质节点
        /// </summary>
        private void DeleteEnterpriseQualificationDetails()
        {
            try
            {
                if (olvEQDetails.SelectedIndex == -1)
                {
                    FrmMessage.Show("请选择需要删除的项目");
                    return;
                }
                // The last remaining entry cannot be removed here; the user is sent to the tender
                // document structure tree instead.
                if (olvEQDetails.Items.Count == 1)
                {
                    FrmMessage.Show("请删除【投标文档结构】中的节点");
                    return;
                }
                ChapterItem selectedChapterItem = (ChapterItem)olvEQDetails.SelectedObject;
                // item is the parent; when it is null nothing is removed, but the changed flag is
                // still set after confirmation.
                ChapterItem item = eqChapterItem;

                string msg = "是否删除该投标文档项？";
                DialogResult result = FrmMessage.Show(msg, "删除", FrmMessageType.Asking);
                if (result == DialogResult.Yes)
                {
                    if (item != null)
                    {
                        bool isNeedTip = true;
                        // The parent's IsNeedResponseCheck ends up true only if every child has it
                        // true. It is computed before the removal below, skipping the entry being
                        // deleted.
                        foreach (ChapterItem chapterItem in item.SubItemList)
                        {
                            // The comparison is by reference, so the selected object itself is the
                            // one skipped.
                            if (chapterItem != selectedChapterItem && chapterItem.IsNeedResponseCheck == false)
                            {
                                isNeedTip = false;
                            }
                        }

                        item.IsNeedResponseCheck = isNeedTip;


                        // The index is saved before the rows are rebound.
                        int oldIndex = olvEQDetails.SelectedIndex;

                        // Remove deletes the first occurrence of the selected object from the
                        // parent's own list, which the view and the tree also hold.
                        item.SubItemList.Remove(selectedChapterItem);
                        olvEQDetails.SetObjects(item.SubItemList);
                        RefreshETItemList(item.SubItemList);

                        // Reselection is tried only when the removed row was at index 2 or later;
                        // the same index then points at the row that followed it. Example:
                        // removing index 3 of 4 leaves 3 rows, and if the view then reports -1 the
                        // first row is selected.
                        if (oldIndex > 1 && item.SubItemList.Count > 0)
                        {
                            olvEQDetails.SelectedIndex = oldIndex;
                            if (olvEQDetails.SelectedIndex == -1)
                            {
                                olvEQDetails.SelectedIndex = 0;
                            }
                        }
                    }

                    // After any confirmed deletion the structure is flagged as changed and the
                    // view is repainted.
                    Consts.IsTenderStructChanged = true;
                    olvEQDetails.Refresh();
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #endregion

        #region 所有树节点转换为列表
        /// <summary>
        /// 所有树节点转换为列表
        /// </summary>
        /// <returns></returns>
        private List<ChapterItem> GetAllETItemList()
        {
            try
            {
                // Returns Clone() results of the rows currently in olvEQDetails, in display order,
                // not the whole tree; on failure an empty list is returned so the dialogs can
                // still open.
                List<ChapterItem> tenderChapterList = new List<ChapterItem>();
                IEnumerable objs = olvEQDetails.Objects;
                foreach (ChapterItem item in objs)
                {
                    tenderChapterList.Add((ChapterItem)item.Clone());
                }
                return tenderChapterList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new List<ChapterItem>();
            }
        }
        #endregion

        #region 设置列表
        /// <summary>
        /// 设置列表
        /// </summary>
        /// <param name="title">列项文本</param>
        /// <param name="aspectName">列项值</param>
        /// <param name="isFillFreeSpace">是否填充剩余空间</param>
        /// <param name="width">列项宽度</param>
        /// <param name="textAlignType">列表文本对齐格式</param>
        /// <param name="headerFormatStyle">列表表头样式</param>
        /// <param name="name">列名</param>
        /// <returns>OLVColumn实体类</returns>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            // MinimumWidth equals the given width, so the user cannot make a column narrower than
            // its starting size; every header uses a 14-pixel font and centred text.
            OLVColumn col = new OLVColumn();
            col.Name = name;
            col.Text = title;
            col.AspectName = aspectName;
            col.FillsFreeSpace = isFillFreeSpace;
            col.Width = width;
            col.MinimumWidth = width;
            col.TextAlign = textAlignType;
            col.HeaderFormatStyle = headerFormatStyle;
            col.HeaderTextAlign = HorizontalAlignment.Center;
            col.HeaderFont = new Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);

            return col;
        }
        #endregion

        #region 选择状态变化
        private void olvEQDetails_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {


        }
        #endregion

        #region CellClick
        /// <summary>
        /// 单元格点击，查看评审点
        /// </summary>
        private void olvEQDetails_CellClick(object sender, CellClickEventArgs e)
        {
            // The handler detaches itself while it runs so that it cannot be entered again during
            // the work below; finally re-attaches it even after an exception.
            olvEQDetails.CellClick -= olvEQDetails_CellClick;
            try
            {
                try
                {
                    if (e.Item == null) return;
                    if (e.Item.RowObject == null) return;
                    // Rows that have child entries are ignored, so only leaf entries open
                    // evaluation-point details; a null SubItemList throws here, and the exception
                    // is logged.
                    if (((ChapterItem)e.Item.RowObject).SubItemList.Count > 0) return;
                    ChapterItem chapterItem = (ChapterItem)e.Item.RowObject;

                    // The TenderStructureControl only carries the chapter name and the clicked
                    // item into Factory.Manager.CreateChapterInfo.
                    TenderStructureControl ctrlTenderStructure = new TenderStructureControl(null)
                    {
                        chapterName = chapterItem.RelChapterType,
                        currentSelectItem = chapterItem
                    };
                    IChapter chapter = Factory.Manager.CreateChapterInfo(ctrlTenderStructure);
                    // Only a click on the icon in the operation column acts; clicks on other
                    // columns do nothing.
                    if (((ColumnHeader)e.Column).Name == "OperateColumn")
                    {
                        if (e.HitTest.UserData != null)
                        {
                            OperTypes operTypes = (OperTypes)e.HitTest.UserData;
                            switch (operTypes)
                            {
                                case OperTypes.EditFile:
                                    // A fresh lookup is made when a handler is attached; otherwise
                                    // the factors already stored on the entry are shown.
                                    if (LookEvalpointDetailsByChapterIDHandle != null)
                                    {
                                        chapterItem.EvalPointFactors = LookEvalpointDetailsByChapterIDHandle(chapterItem);
                                    }
                                    chapter.LoadTenderStructEvalPointDetails(chapterItem.EvalPointFactors);
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }

            }
            finally
            {
                olvEQDetails.CellClick += olvEQDetails_CellClick;
            }
        }
        #endregion
        #region 鼠标进入文本控件
        /// <summary>
        /// 鼠标进入文本控件变化鼠标
        /// </summary>
        private void olvEQDetails_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                // Over a row, the cursor becomes a hand on columns named "fileName" or
                // "OperateColumn" and an arrow elsewhere; off any row it is an arrow.
                if (e.Model != null)
                {
                    if (((ColumnHeader)e.Column).Name == "fileName")
                    {
                        ((ObjectListView)(sender)).Cursor = Cursors.Hand;
                        return;
                    }
                    else if (((ColumnHeader)e.Column).Name == "OperateColumn")
                    {
                        ((ObjectListView)(sender)).Cursor = Cursors.Hand;
                        return;
                    }
                    else
                    {
                        ((ObjectListView)(sender)).Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    ((ObjectListView)(sender)).Cursor = Cursors.Arrow;
                }
            }

            catch (Exception)
            {
            }
        }

        #endregion
    }
}
