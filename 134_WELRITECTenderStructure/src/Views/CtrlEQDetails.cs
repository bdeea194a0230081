/*
 * Shows the child items of one chapter item in a list and lets the user reorder, add, edit and
 * delete them, keeping the navigation tree's matching node in step. The constructor stores the
 * tree and the read-only flag, then builds the columns. SetObjects must be called with a chapter
 * item before any button is used, because every handler reads eqChapterItem. Reordering, adding,
 * editing and deleting all end in RefreshETItemList, which writes the current list back into
 * eqChapterItem and into the matching child of each top-level tree item of type "01" or "02".
 * Deletion and the operation column can call LookEvalpointDetailsByChapterIDHandle to fetch linked
 * evaluation factors, and most exceptions are logged rather than thrown.
 */
using WELRITEC.FrmMessageBox;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Properties;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.TenderStructure.Views
{
    public partial class CtrlEQDetails : UserControl
    {

        /// <summary>
        /// 按章节ID查询关联的评审点详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public delegate List<Factor> LookEvalpointDetailsByChapterID(ChapterItem item);
        /// <summary>
        /// The handler, when attached, is called directly with a chapter item, and its result is
        /// stored in that item's EvalPointFactors. With no handler, deletion skips the
        /// linked-factor check and the operation column loads whatever EvalPointFactors already
        /// holds.
        /// </summary>
        public event LookEvalpointDetailsByChapterID LookEvalpointDetailsByChapterIDHandle;

        /// <summary>
        /// Navigation tree whose top-level Objects are scanned by RefreshETItemList and
        /// GetAllETItemList; both only log if it is null.
        /// </summary>
        private TreeListView _olvTenderStructListTree;
        /// <summary>
        /// When true, SetObjects swaps the toolbar for the title banner and InitItemListTreeControl
        /// leaves out the operation column.
        /// </summary>
        private bool ReadOnly = false;

        #region 构造函数
        /// <summary>
        /// ReadOnly is set before InitItemListTreeControl runs, because column setup reads it. When
        /// readOnly is false the field just keeps its default of false.
        /// </summary>
        public CtrlEQDetails(TreeListView olvTenderStructListTree, bool readOnly = false)
        {
            InitializeComponent();
            _olvTenderStructListTree = olvTenderStructListTree;
            if (readOnly)
            {
                ReadOnly = readOnly;
            }
            InitItemListTreeControl();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Chapter item whose SubItemList is displayed. It is null until SetObjects runs, and the
        /// add, delete and sync code dereferences it.
        /// </summary>
        public ChapterItem eqChapterItem { get; set; }

        #endregion

        /// <summary>
        /// Binds the list to the item's own SubItemList. In read-only mode the banner reads the
        /// item's Title followed by "详情", so Title "资信" gives "资信详情".
        /// </summary>
        public void SetObjects(ChapterItem selectedItem)
        {
            eqChapterItem = selectedItem;//赋值
            pnlExEnterpriseQualificationDetails.Visible = true;

            //加载资信文件
            olvEQDetails.SetObjects(eqChapterItem.SubItemList);
            olvEQDetails.Visible = true;

            if (ReadOnly)
            {
                pnlExEnterpriseQualification.Visible = false;
                pnlExToolTip.Visible = true;
                lblToolTip.Text = string.Format("{0}详情", eqChapterItem.Title);
            }
        }

        #region 评标方法信息设置

        /// <summary>
        /// Always adds the Title column, which fills free space with a 500 minimum width. Only when
        /// the control is editable and the IsShowPoint setting equals "01" (case ignored) does it
        /// add a 350-wide "OperateColumn", where every row renders the EditFile icon.
        /// olvEQDetails_CellClick matches on that column name and flag. A missing setting yields
        /// null, which does not equal "01", so the column is omitted.
        /// </summary>
        private void InitItemListTreeControl()
        {
            try
            {

                OLVColumn c = new OLVColumn();
                FrmMainControl.Manager.SetOlvStyle(olvEQDetails, 40, 30);
                olvEQDetails.Columns.Add(c = SetOlvColumn("投标文档结构项", "Title", true, 500, HorizontalAlignment.Left, headerFormatStyle, ""));
                if (!ReadOnly)
                {
                    bool isShowPoint = SettingConfig.SystemConfigManager().GetAppSettingsKeyNewValue("IsShowPoint")?.ToLower() == "01";
                    if (isShowPoint)
                    {
                        OLVColumn fileOp = new OLVColumn();
                        olvEQDetails.Columns.Add(fileOp = SetOlvColumn("操作", "", false, 350, HorizontalAlignment.Center, headerFormatStyle, ""));
                        fileOp.Name = "OperateColumn";
                        fileOp.IsEditable = false;
                        fileOp.ToolTipText = "";
                        FlagRendererEx flagRender = new FlagRendererEx();
                        flagRender.Add(Enums.OperTypes.EditFile, Resources.editBlue, "查看评审点");
                        fileOp.Renderer = flagRender;
                        fileOp.AspectGetter = x => { ChapterItem g = (ChapterItem)x; return Enums.OperTypes.EditFile; };
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrows unchanged, so a setup failure reaches the constructor's caller.
                throw;
            }
        }

        /// <summary>
        /// Copies the displayed rows into a new list and swaps the selection with the row above
        /// through NavigationTreeMove. It then rebinds, reselects the moved item and writes the new
        /// order back. Nothing happens when no row is selected.
        /// </summary>
        private void lblEQUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvEQDetails.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> datas = new List<ChapterItem>();
                foreach (ChapterItem dr in olvEQDetails.Objects)
                {
                    datas.Add(dr);
                }
                ChapterItem thisData = (ChapterItem)olvEQDetails.SelectedObject;
                ChapterItem moveData = (ChapterItem)thisData.Clone();
                string moveDataId = string.Empty;
                ChapterItem currentChapterItem = thisData.ParentNode;

                // isLeafNode is false, so the swap happens directly in datas. An item already at
                // index 0 leaves the list unchanged.
                NavigationTreeMove(thisData, datas, false, thisData.id, true);
                olvEQDetails.SetObjects(datas);

                // Finds the new position by id, not by reference, because NavigationTreeMove puts
                // clones into the list. Example: the selection was at index 2; after moving up its
                // id is found at 1, so SelectedIndex becomes 1. If the id is somehow missing,
                // index ends at datas.Count.
                int index = 0;
                foreach (ChapterItem dr in datas)
                {
                    if (dr.id == thisData.id)
                    {
                        break;
                    }
                    index++;
                }
                olvEQDetails.SelectedIndex = index;

                // Hands the reordered list to eqChapterItem and the navigation tree so both show
                // the new order.
                RefreshETItemList(datas);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Replaces eqChapterItem.SubItemList with chapterList. Then, in each top-level tree item
        /// of type "01" or "02", it assigns the same list instance to the first child whose
        /// RelChapterType equals eqChapterItem's. Only the first match under each top-level item is
        /// updated, and top-level items of any other type are skipped.
        /// </summary>
        private void RefreshETItemList(List<ChapterItem> chapterList)
        {
            try
            {
                //重新对eqchapterItem赋值
                eqChapterItem.SubItemList = chapterList;

                //根据上下移的情况修改导航树的数据
                try
                {
                    List<ChapterItem> tempList = new List<ChapterItem>();
                    IEnumerable items = _olvTenderStructListTree.Objects;
                    foreach (ChapterItem item in items)
                    {
                        // (1).ToString("00") is "01" and (2).ToString("00") is "02". The two
                        // branches below do identical work.
                        if (item.ChapterType == (1).ToString("00"))
                        {
                            if (item.SubItemList != null && item.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem subItem in item.SubItemList)
                                {
                                    if (subItem.RelChapterType == eqChapterItem.RelChapterType)
                                    {
                                        subItem.SubItemList = eqChapterItem.SubItemList;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (item.ChapterType == (2).ToString("00"))
                        {
                            if (item.SubItemList != null && item.SubItemList.Count > 0)
                            {
                                foreach (ChapterItem subItem in item.SubItemList)
                                {
                                    if (subItem.RelChapterType == eqChapterItem.RelChapterType)
                                    {
                                        subItem.SubItemList = eqChapterItem.SubItemList;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as lblEQUp_Click with moveUp false. A selected item that is already last stays
        /// where it is.
        /// </summary>
        private void lblEQDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvEQDetails.SelectedIndex == -1)
                {
                    return;
                }
                List<ChapterItem> datas = new List<ChapterItem>();
                foreach (ChapterItem dr in olvEQDetails.Objects)
                {
                    datas.Add(dr);
                }
                ChapterItem thisData = (ChapterItem)olvEQDetails.SelectedObject;
                string moveDataId = string.Empty;
                ChapterItem currentChapterItem = thisData.ParentNode;
                if (currentChapterItem != null)
                {
                    moveDataId = currentChapterItem.ParentId;
                }
                // Moves the selection one slot toward the end of datas, swapping clones as
                // described for NavigationTreeMove.
                NavigationTreeMove(thisData, datas, false, thisData.id, false);

                olvEQDetails.SetObjects(datas);

                int index = 0;
                foreach (ChapterItem dr in datas)
                {
                    if (dr.id == thisData.id)
                    {
                        break;
                    }
                    index++;
                }
                olvEQDetails.SelectedIndex = index;

                RefreshETItemList(datas);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Finds the first entry whose id equals selectedId and swaps it with its neighbour above
        /// (moveUp) or below, filling both slots with clones. With isLeafNode true it instead
        /// recurses once into that entry's SubItemList, searching for selectedChapterItem.id with
        /// isLeafNode false. Example: ids [a,b,c], selectedId b, moveUp false gives [a,c,b]. An id
        /// that is not found, or an edge position, leaves the list as it was. Exceptions are
        /// logged.
        /// </summary>
        public void NavigationTreeMove(ChapterItem selectedChapterItem, List<ChapterItem> chapterList, bool isLeafNode, string selectedId, bool moveUp)
        {
            try
            {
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
                            if (moveUp && i == 0)
                            {//上移，已经是上顶端
                                break;
                            }
                            else if (!moveUp && i == chapterList.Count - 1)
                            {//下移，已近是最底端
                                break;
                            }
                            // Neighbour index; the edge checks above keep it in range, so i=2
                            // moving up gives 1 and i=0 never reaches here when moving up.
                            int upOrdown = moveUp ? i - 1 : i + 1;
                            // The entry at i is copied before its slot is overwritten; the copy is
                            // cloned once more when it is written to the neighbour's slot.
                            ChapterItem updateData = (ChapterItem)chapterList[i].Clone();
                            chapterList[i] = (ChapterItem)chapterList[upOrdown].Clone();
                            chapterList[upOrdown] = (ChapterItem)updateData.Clone();
                        }
                        // Stops after the first id match, so later entries with the same id are
                        // never moved.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", e.Message));
            }
        }

        /// <summary>
        /// Passes _maxIndex, the displayed rows and clones of all existing qualification items to
        /// FrmEQDataItemEdit. On Yes it treats the last entry of datas as the new one, so it
        /// depends on the dialog having appended to that same list. It then links that entry to
        /// eqChapterItem, marks the structure changed and syncs.
        /// </summary>
        private void lblEQNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The structure is marked as changed only when the dialog confirms a new entry.
                List<ChapterItem> chapterItems = GetAllETItemList();
                List<ChapterItem> datas = new List<ChapterItem>();
                // Objects can be null before any binding, in which case the dialog starts from an
                // empty list.
                if (olvEQDetails.Objects != null)
                {
                    foreach (ChapterItem dr in olvEQDetails.Objects)
                    {
                        datas.Add(dr);
                    }
                }
                FrmEQDataItemEdit frm = new FrmEQDataItemEdit(_maxIndex, datas, chapterItems);
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    datas[datas.Count - 1].ParentId = eqChapterItem.id;
                    datas[datas.Count - 1].ParentNode = eqChapterItem;
                    Consts.IsTenderStructChanged = true;
                    // Refreshes the rows already shown from datas, then writes datas back as
                    // eqChapterItem's children.
                    olvEQDetails.UpdateObjects(datas);
                    RefreshETItemList(datas);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Requires a selected row and gives the dialog that item plus the full row list. On Yes it
        /// rebinds the whole list so the dialog's edits appear, then syncs. Unlike add and delete,
        /// this handler does not set Consts.IsTenderStructChanged.
        /// </summary>
        private void lblEQModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvEQDetails.SelectedItem == null)
                {
                    FrmMessage.Show("请选择需要修改的企业资质");
                    return;
                }
                ChapterItem selectedItem = (ChapterItem)olvEQDetails.SelectedObject;

                List<ChapterItem> chapterItems = GetAllETItemList();
                List<ChapterItem> datas = new List<ChapterItem>();
                foreach (ChapterItem dr in olvEQDetails.Objects)
                {
                    datas.Add(dr);
                }
                FrmEQDataItemEdit frm = new FrmEQDataItemEdit(selectedItem, datas, chapterItems);
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    olvEQDetails.SetObjects(datas);
                    RefreshETItemList(datas);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Index value passed to the add dialog; nothing in this control reassigns it from -1.
        /// </summary>
        int _maxIndex = -1;

        /// <summary>
        /// With a handler attached, it requires a selection and fetches the item's linked
        /// evaluation factors, refusing the delete if any exist. Without a handler it goes straight
        /// to DeleteEnterpriseQualificationDetails, which does its own selection check.
        /// </summary>
        private void lblEQDel_Click(object sender, EventArgs e)
        {
            if (LookEvalpointDetailsByChapterIDHandle != null)
            {
                ChapterItem selectedItem = (ChapterItem)olvEQDetails.SelectedObject;
                if (selectedItem == null)
                {
                    MessageBox.Show("请选择要删除的节点");
                    return;
                }
                //查询关联的评审点
                selectedItem.EvalPointFactors = LookEvalpointDetailsByChapterIDHandle(selectedItem);
                if (selectedItem.EvalPointFactors != null && selectedItem.EvalPointFactors.Count > 0)
                {
                    FrmMessage.Show("当前节点已关联评审点，禁止删除", "关联当前项的评审指标");
                    return;
                }
            }
            DeleteEnterpriseQualificationDetails();
        }
        /// <summary>
        /// Refuses when nothing is selected or when exactly one row remains; that last row has to
        /// be removed by deleting the parent node in the structure tree. After the user confirms,
        /// it recomputes the parent's IsNeedResponseCheck, removes the selection, rebinds, syncs
        /// and marks the structure changed.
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
                else if (olvEQDetails.Items.Count == 1)
                {
                    FrmMessage.Show("请删除【投标文档结构】中的【资信证明文件】节点");
                    return;
                }
                else
                {

                    ChapterItem selectedItem = (ChapterItem)olvEQDetails.SelectedObject;
                    ChapterItem pItem = eqChapterItem;
                    string strMsg = ("是否删除该投标文档项？");
                    DialogResult dr = FrmMessage.Show(strMsg, "删除", FrmMessageType.Question);
                    if (dr == DialogResult.Yes)
                    {
                        if (pItem != null)
                        {
                            bool bitFlag = true;
                            // The parent flag becomes true only if every child other than the
                            // selected one has IsNeedResponseCheck true. Example: [true, false,
                            // true] with the false item selected gives true. If no other children
                            // remain, the flag is also true.
                            foreach (ChapterItem item in pItem.SubItemList)
                            {
                                if (item != selectedItem && !item.IsNeedResponseCheck)
                                {//如果有一项为false则为false
                                    bitFlag = false;
                                }
                            }
                            pItem.IsNeedResponseCheck = bitFlag;

                            int index = olvEQDetails.SelectedIndex;
                            pItem.SubItemList.Remove(selectedItem);
                            olvEQDetails.SetObjects(pItem.SubItemList);
                            RefreshETItemList(pItem.SubItemList);
                            // Reselection only runs when the deleted row was above index 1. If
                            // that index now lies past the end and leaves no selection, row 0 is
                            // selected. After deleting row 0 or 1, nothing is selected.
                            if (index > 1 && pItem.SubItemList.Count > 0)
                            {
                                olvEQDetails.SelectedIndex = index;
                                if (olvEQDetails.SelectedIndex == -1)
                                {
                                    olvEQDetails.SelectedIndex = 0;
                                }
                            }
                        }
                        // Set on every confirmed delete, even when pItem is null and nothing was
                        // removed.
                        Consts.IsTenderStructChanged = true;
                        olvEQDetails.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Returns clones of all children of every "EnterpriseQualification" node under type "01"
        /// top-level items, and of every "EnterpriseQualification_technology" node under type "02"
        /// items. Unlike RefreshETItemList it does not stop at the first match. If a matched node's
        /// SubItemList is null, the exception is logged and an empty list is returned.
        /// </summary>
        private List<ChapterItem> GetAllETItemList()
        {
            try
            {
                List<ChapterItem> datas = new List<ChapterItem>();
                IEnumerable items = _olvTenderStructListTree.Objects;
                foreach (ChapterItem item in items)
                {
                    if (item.ChapterType == (1).ToString("00"))
                    {
                        if (item.SubItemList != null && item.SubItemList.Count > 0)
                        {
                            foreach (ChapterItem subItem in item.SubItemList)
                            {
                                if (subItem.RelChapterType == "EnterpriseQualification")
                                {
                                    foreach (ChapterItem eqItem in subItem.SubItemList)
                                    {
                                        datas.Add((ChapterItem)eqItem.Clone());
                                    }
                                }
                            }
                        }
                    }
                    else if (item.ChapterType == (2).ToString("00"))
                    {
                        if (item.SubItemList != null && item.SubItemList.Count > 0)
                        {
                            foreach (ChapterItem subItem in item.SubItemList)
                            {
                                if (subItem.RelChapterType == "EnterpriseQualification_technology")
                                {
                                    foreach (ChapterItem eqItem in subItem.SubItemList)
                                    {
                                        datas.Add((ChapterItem)eqItem.Clone());
                                    }
                                }
                            }
                        }
                    }
                }
                return datas;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new List<ChapterItem>();
            }
        }

        private void UpdateETItemList(string chapterType)
        {

        }
        /// <summary>
        /// Width is also used as MinimumWidth, so the column cannot be shrunk below its starting
        /// width. textAlignType sets cell alignment only; header text is always centred in 14-pixel
        /// Microsoft Yahei.
        /// </summary>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            OLVColumn olClumn = new OLVColumn();
            olClumn.Name = name;
            olClumn.Text = title;
            olClumn.AspectName = aspectName;
            olClumn.FillsFreeSpace = isFillFreeSpace;
            olClumn.Width = width;
            olClumn.MinimumWidth = width;
            olClumn.TextAlign = textAlignType;
            olClumn.HeaderFormatStyle = headerFormatStyle;
            olClumn.HeaderTextAlign = HorizontalAlignment.Center;
            olClumn.HeaderFont = new System.Drawing.Font("Microsoft Yahei", 14F, System.Drawing.GraphicsUnit.Pixel);
            return olClumn;
        }


        private void olvEQDetails_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {

        }


        /// <summary>
        /// Detaches itself on entry and reattaches in finally, so the handler cannot run again
        /// while one call is still in progress; the early returns still pass through finally. Rows
        /// with children are ignored. For a leaf row it builds a chapter object through the
        /// factory. Only a hit on the EditFile flag in OperateColumn refreshes the factors through
        /// the event and loads them for display.
        /// </summary>
        private void olvEQDetails_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                olvEQDetails.CellClick -= new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvEQDetails_CellClick);
                if (e.Item == null) return;
                if (e.Item.RowObject == null) return;
                // Assumes SubItemList is non-null; a null list throws and the exception is logged.
                if (((ChapterItem)e.Item.RowObject).SubItemList.Count > 0) return;
                ChapterItem item = (ChapterItem)e.Item.RowObject;
                TenderStructureControl tenderStr = new TenderStructureControl(null) { chapterName = item.RelChapterType, currentSelectItem = item };
                IChapter point = Factory.Manager.CreateChapterInfo(tenderStr);

                if (e.Column.Name == "OperateColumn")
                {
                    if (e.HitTest.UserData != null)
                    {
                        switch ((Enums.OperTypes)e.HitTest.UserData)
                        {
                            case Enums.OperTypes.EditFile:
                                if (LookEvalpointDetailsByChapterIDHandle != null)
                                {
                                    item.EvalPointFactors = LookEvalpointDetailsByChapterIDHandle(item);
                                }
                                point.LoadTenderStructEvalPointDetails(item.EvalPointFactors);//提取关联的评审点
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                olvEQDetails.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvEQDetails_CellClick);
            }
        }
        /// <summary>
        /// Shows the hand cursor over the "fileName" or "OperateColumn" column when the pointer is
        /// on a real row, and the arrow cursor everywhere else. Any exception is swallowed, leaving
        /// the cursor unchanged.
        /// </summary>
        private void olvEQDetails_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                if (e.Model != null)
                {
                    if (e.Column.Name == "fileName")
                    {
                        (sender as ObjectListView).Cursor = Cursors.Hand;
                        return;
                    }
                    else if (e.Column.Name == "OperateColumn")
                    {
                        (sender as ObjectListView).Cursor = Cursors.Hand;
                        return;
                    }
                }
                (sender as ObjectListView).Cursor = Cursors.Arrow;

            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
