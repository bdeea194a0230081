/*
 * Shows the variable data items stored in an XML file as a two-level tree and lets the user add,
 * edit, delete and reorder them. The constructor sets the file path and loads the flat
 * DataItemList from it. It passes that list to CreateGroupDataItemList, and the TreeListView shows
 * the grouped result, taking children from each item's DataItemList. Add and edit go through the
 * FrmDataItemOperator dialog, which receives the flat list and the file path; after OK the tree is
 * rebuilt from the flat list. Delete changes the flat list itself and then saves it. Up and down
 * swap neighbouring entries in the shown lists, and a right-click picks menu entries by whether
 * the row can expand.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MaterialsManager.Common;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManagerForChoice
{
    /// <summary>
    /// The form holds the flat item list, the item last acted on and the data file path, and the
    /// handlers below share all three.
    /// </summary>
    public class FrmVariableManagerList : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Flat list read from dataFile, from which the grouped tree is built at start and after
        /// add, edit and delete. It is passed to the add and edit dialogs, and DelDataItem removes
        /// entries from it before saving.
        /// </summary>
        DataItemList _sourceDataItemList = null;
        /// <summary>
        /// Item last handled by add, edit or delete. After the dialog, add and edit use its
        /// DataItemType to find the group to expand and then reselect it.
        /// </summary>
        DataItem _currentDataItem = null;

        /// <summary>
        /// Full path of the items file under Consts.EditPath. It is read at start and passed to
        /// both dialogs and to SaveBaseDataItems.
        /// </summary>
        string dataFile;

        private PanelEx pnlExBack;
        private PanelEx pnlExContext;
        private PanelEx GridMain;
        private Label lblOpenFile;
        private Label lblDelete;
        private Label lblModify;
        private Label lblAdd;
        private Label lblDown;
        private Label lblUp;
        public TreeListView dataItemTreeListView;
        private HotItemStyle hotItemStyle1;
        public HeaderFormatStyle headerFormatStyle;
        private ContextMenuStrip contextDataItem;
        private ToolStripMenuItem tsAddDataItemMenu;
        private ToolStripMenuItem tsEditDataItem;
        private ToolStripMenuItem tsDelDataItem;
        private System.ComponentModel.IContainer components = null;

        public FrmVariableManagerList(string strPara)
        {
            //先用参数初始化Frm
            InitializeComponent();
            //这里是调代理,让Form主界面调取调取一下数据
            FrmForWordMainControl.FrmMainControlManager().MakeStrToDic(strPara);
            // dataFile must be set before InitItemListTreeControl, because GetBaseDataItems reads
            // it. Without it File.Exists would get null, return false, and the tree would start
            // empty.
            dataFile = Path.Combine(Consts.EditPath, Consts.BaseDataItemsFileName);

            InitItemListTreeControl();
        }


        private void FrmVariableManagerList_Load(object sender, EventArgs e)
        {


        }

        private void InitItemListTreeControl()
        {
            hotItemStyle1.BackColor = Colors.SKIN_SELECTION_BG;
            SetOlvStyle(dataItemTreeListView);
            // Only one column is added, bound by name to DataItemName. It fills free space and
            // never shrinks below 300 pixels, because SetOlvColumn also uses the width as the
            // minimum.
            dataItemTreeListView.Columns.Add(
                this.SetOlvColumn("变量名称", "DataItemName", true, 300, HorizontalAlignment.Center, this.headerFormatStyle)
                );

            _sourceDataItemList = GetBaseDataItems();

            List<DataItem> dataItemTreeList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);

            this.dataItemTreeListView.SetObjects(dataItemTreeList);
            this.dataItemTreeListView.Refresh();

            // A row can expand only when it is a DataItem with a non-empty DataItemList. The
            // right-click handler relies on this through CanExpand to tell groups from leaves.
            this.dataItemTreeListView.CanExpandGetter = delegate (object x)
            {
                DataItem _dataItem = x as DataItem;
                if (_dataItem == null)
                    return false;
                else if (_dataItem.DataItemList != null && _dataItem.DataItemList.Count > 0)
                    return true;
                else
                    return false;
            };

            // Leaves get null rather than an empty list, which matches the rule in
            // CanExpandGetter.
            this.dataItemTreeListView.ChildrenGetter = delegate (object x)
            {

                DataItem _dataItem = x as DataItem;
                if (_dataItem == null)
                    return null;
                else
                {
                    List<DataItem> dataitemLst = _dataItem.DataItemList;
                    if (dataitemLst == null || dataitemLst.Count == 0)
                        return null;
                    else
                        return dataitemLst;

                }
            };
        }




        private void lblUp_Click(object sender, EventArgs e)
        {
            try
            {
                //获取用户选择的节点
                if (this.dataItemTreeListView.SelectedIndex == -1)
                {
                    return;
                }
                //获取数据项
                List<DataItem> dataItemList = new List<DataItem>();
                // Only top-level rows that have children are kept, so a group left empty drops out
                // of the view after the move. A row whose DataItemList is null throws here, and
                // the catch only logs it.
                foreach (DataItem item in this.dataItemTreeListView.Objects)
                {
                    if (item.DataItemList.Count() > 0)
                    {
                        dataItemList.Add(item);
                    }
                }
                //首先判断当前几点是否第一级节点
                DataItem selectedDataItem = (DataItem)this.dataItemTreeListView.SelectedObject;

                bool isRootNode = false;
                // A selected row with children is a group and moves among the roots; any other row
                // moves inside its group's child list.
                if (selectedDataItem.DataItemList.Count() > 0)
                {
                    isRootNode = true;
                }

                DataItem selectedDataItemContrast = selectedDataItem.Clone();
                //*上移数据项
                NavigationTreeMove(selectedDataItem, dataItemList, isRootNode, true);

                // The view gets the reordered list. Because the swap stores clones, the moved item
                // is looked up again by DataItemType and, for a child, by DataItemId, instead of
                // reusing selectedDataItem.
                this.dataItemTreeListView.SetObjects(dataItemList);
                var selectDid = dataItemList.Find(item =>
                {
                    if (item.DataItemType == selectedDataItem.DataItemType)
                    {
                        return true;
                    }
                    else
                        return false;
                });
                if (isRootNode)
                {
                    selectedDataItemContrast = selectDid;
                }
                else
                {
                    selectedDataItemContrast = selectDid.DataItemList.Find(item =>
                    {
                        if (item.DataItemId == selectedDataItem.DataItemId)
                        {
                            return true;
                        }
                        else
                            return false;
                    });
                }

                this.dataItemTreeListView.SelectObject(selectedDataItemContrast);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));

            }
        }
        /// <summary>
        /// Swaps the entry with the selected DataItemId with its neighbour, above when moveUp is
        /// true and below otherwise, and does nothing at the matching end. Example: children [A, B,
        /// C] with B selected and moveUp gives i = 1, exchangeIndex = 0 and the result [B, A, C],
        /// where both swapped entries are clones. Nothing is saved to dataFile here, and errors are
        /// only logged.
        /// </summary>
        public void NavigationTreeMove(DataItem selectedDataItem, List<DataItem> dataItemList, bool isRootNode, bool moveUp)
        {
            try
            {
                if (!isRootNode)
                {
                    // For a child, the list changed is the DataItemList of the first group with
                    // the same DataItemType, not the caller's list. If no group has that type,
                    // Find returns null and the access throws into the catch.
                    dataItemList = dataItemList.Find(p => p.DataItemType == selectedDataItem.DataItemType).DataItemList;
                }

                for (int i = 0; i < dataItemList.Count(); i++)
                {
                    if (dataItemList[i].DataItemId == selectedDataItem.DataItemId)
                    {
                        if (moveUp && i == 0)
                        {
                            break;
                        }
                        if (!moveUp && i == dataItemList.Count() - 1)
                        {
                            break;
                        }

                        int exchangeIndex = moveUp ? i - 1 : i + 1;

                        DataItem temp = dataItemList[i].Clone();
                        dataItemList[i] = dataItemList[exchangeIndex].Clone();
                        dataItemList[exchangeIndex] = temp.Clone();
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }



        /// <summary>
        /// Builds a column bound to aspectName, using width for both Width and MinimumWidth. The
        /// header text is always centred in a 14-pixel Microsoft Yahei font, whatever textAlignType
        /// sets for the cells.
        /// </summary>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace,
           int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            OLVColumn olvColumn = new OLVColumn();
            olvColumn.Name = name;
            olvColumn.Text = title;
            olvColumn.AspectName = aspectName;
            olvColumn.FillsFreeSpace = isFillFreeSpace;
            olvColumn.Width = width;
            olvColumn.MinimumWidth = width;
            olvColumn.TextAlign = textAlignType;
            olvColumn.HeaderFormatStyle = headerFormatStyle;
            olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn.HeaderFont = new Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);

            return olvColumn;

        }

        public void SetOlvStyle(ObjectListView olv)
        {
            // HeaderUsesThemes is turned off so that the HeaderFormatStyle given to the columns is
            // drawn instead of the system theme.
            olv.HeaderUsesThemes = false;
            this.SetOlvStyle(olv, 30, 30);

            // These two settings apply to dataItemTreeListView whatever list is passed in as olv.
            this.dataItemTreeListView.UseSubItemCheckBoxes = true;
            this.dataItemTreeListView.TreeColumnRenderer.IsShowLines = false;

        }

        /// <summary>
        /// Sets row colours, grid lines, row height and minimum header height for the given list.
        /// </summary>
        public void SetOlvStyle(ObjectListView olv, int headerHeight, int rowHeight)
        {

            // 设置DataItemList拥有的数据样式
            olv.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            olv.ForeColor = Color.FromArgb(96, 98, 102);
            olv.SelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.SelectedForeColor = Color.FromArgb(96, 98, 102);
            olv.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.UnfocusedSelectedForeColor = Color.FromArgb(96, 98, 102);
            olv.GridLineStyle.HasTopLine = false;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = true;
            olv.GridLineStyle.HasRightLine = true;
            olv.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);
            olv.HeaderMinimumHeight = headerHeight;

            // These six assignments overwrite the same properties set above, so the light grey
            // selection and these row colours are what appear. BackColor and the grid lines keep
            // their first values.
            olv.AlternateRowBackColor = Color.FromArgb(252, 252, 252);
            olv.ForeColor = Color.FromArgb(85, 85, 85);
            olv.SelectedBackColor = Color.LightGray;
            olv.SelectedForeColor = Color.Black;
            olv.UnfocusedSelectedBackColor = Color.LightGray;
            olv.UnfocusedSelectedForeColor = Color.Black;

        }

        private void lblAdd_Click(object sender, EventArgs e)
        {
            AddDataItemMenu();
        }

        /// <summary>
        /// 增加数据项
        /// </summary>
        public void AddDataItemMenu()
        {
            try
            {
                // With nothing selected, the dialog receives a new empty DataItem; otherwise it
                // receives the selected row, whether group or leaf.
                if (this.dataItemTreeListView.SelectedObject == null)
                {
                    _currentDataItem = new DataItem();
                }
                else
                {
                    _currentDataItem = (DataItem)this.dataItemTreeListView.SelectedObject;
                }

                // true opens the dialog in add mode. The tree is rebuilt from _sourceDataItemList
                // only when the dialog returns OK.
                using (FrmDataItemOperator frmDataItem = new FrmDataItemOperator(true, "增加数据项", _sourceDataItemList, _currentDataItem, dataFile))
                if (frmDataItem.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The added item comes back from the dialog; its DataItemType finds the group
                    // to expand, and the item itself is then selected.
                    _currentDataItem = frmDataItem.CurrentDataItem;

                    //这里刷新数据的时候 理应获取最新的数据
                    List<DataItem> dataItemTreeList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);

                    //这里获取第一层的CODE 为了让他展开
                    DataItem addNowRootItem = dataItemTreeList.Find(p => p.DataItemType == _currentDataItem.DataItemType);
                    // Errors while refreshing the view are logged here, so they don't reach the
                    // outer catch and its failure message.
                    try
                    {
                        this.dataItemTreeListView.SetObjects(dataItemTreeList);
                        this.dataItemTreeListView.Expand(addNowRootItem);
                        this.dataItemTreeListView.SelectObject(_currentDataItem);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("更新数据项节点信息出错", ex);
                    }
                }

            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("修改失败：" + ex.Message);
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void lblModify_Click(object sender, EventArgs e)
        {
           

            EditDataItem();
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            DelDataItem();
        }

        /// <summary>
        /// Mirrors lblUp_Click with moveUp false, using the same filtering, reselection and
        /// logging.
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            try
            {
                //获取用户选择的节点
                if (this.dataItemTreeListView.SelectedIndex == -1)
                {
                    return;
                }
                //获取数据项
                List<DataItem> dataItemList = new List<DataItem>();
                foreach (DataItem item in this.dataItemTreeListView.Objects)
                {
                    if (item.DataItemList.Count() > 0)
                    {
                        dataItemList.Add(item);
                    }
                }
                //首先判断当前几点是否第一级节点
                DataItem selectedDataItem = (DataItem)this.dataItemTreeListView.SelectedObject;

                bool isRootNode = false;
                if (selectedDataItem.DataItemList.Count() > 0)
                {
                    isRootNode = true;
                }

                DataItem selectedDataItemContrast = selectedDataItem.Clone();
                //*下移数据项
                NavigationTreeMove(selectedDataItem, dataItemList, isRootNode, false);

                this.dataItemTreeListView.SetObjects(dataItemList);
                var selectDid = dataItemList.Find(item =>
                {
                    if (item.DataItemType == selectedDataItem.DataItemType)
                    {
                        return true;
                    }
                    else
                        return false;
                });
                if (isRootNode)
                {
                    selectedDataItemContrast = selectDid;
                }
                else
                {
                    selectedDataItemContrast = selectDid.DataItemList.Find(item =>
                    {
                        if (item.DataItemId == selectedDataItem.DataItemId)
                        {
                            return true;
                        }
                        else
                            return false;
                    });
                }


                this.dataItemTreeListView.SelectObject(selectedDataItemContrast);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常: {0}", ex.Message));
            }
        }
        private void lblOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens Explorer at Consts.EditPath, the folder that holds dataFile. A failure to
                // start it is only logged.
                Process.Start("explorer.exe", Consts.EditPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Returns an empty DataItemList when dataFile does not exist, so the tree starts empty.
        /// Otherwise it deserializes the file with XmlSerializerHelper under the name dataItemList.
        /// </summary>
        public DataItemList GetBaseDataItems()
        {
            if (!File.Exists(dataFile))
                return new DataItemList();

            DataItemList dataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(dataFile, "dataItemList");
            return dataItemList;
        }

        /// <summary>
        /// Uses the mouse's screen position rather than cell coordinates, because
        /// ContextMenuStrip.Show(int, int) places the menu in screen coordinates.
        /// </summary>
        private void dataItemTreeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // 获取右键坐标
            int pointX = Control.MousePosition.X;
            int pointY = Control.MousePosition.Y;

            DataItem currentDataItem = (DataItem)e.HitTest.RowObject;

            bool isFirstLevel = true;
            // Only rows that can expand count as first level. A group with no children cannot
            // expand, so it gets the leaf menu.
            if (!this.dataItemTreeListView.CanExpand(currentDataItem))
            {
                isFirstLevel = false;
            }

            ShowContextDataItemByNodeLevel(isFirstLevel, pointX, pointY);
        }

        /// <summary>
        /// 根据节点级别显示相应的右键菜单
        /// </summary>
        /// <param name="isFirstLevel"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        public void ShowContextDataItemByNodeLevel(bool isFirstLevel, int pointX, int pointY)
        {
            // Groups can be added to and deleted but not edited, which matches EditDataItem's
            // refusal. Leaves can be edited and deleted but not added to.
            if (isFirstLevel)
            {
                tsAddDataItemMenu.Enabled = true;
                tsEditDataItem.Enabled = false;
                tsDelDataItem.Enabled = true;
            }
            else
            {
                tsAddDataItemMenu.Enabled = false;
                tsEditDataItem.Enabled = true;
                tsDelDataItem.Enabled = true;
            }

            contextDataItem.Show(pointX, pointY);
        }

        private void tsAddDataItemMenu_Click(object sender, EventArgs e)
        {
            AddDataItemMenu();
        }

        private void tsEditDataItem_Click(object sender, EventArgs e)
        {

            EditDataItem();
        }

        /// <summary>
        /// Edits only leaves: with nothing selected, or with a row that has children, it shows a
        /// message and stops. false opens the dialog in edit mode. After OK the tree is rebuilt,
        /// the item's group is expanded and the same object is reselected.
        /// </summary>
        public void EditDataItem()
        {
            try
            {
                if (this.dataItemTreeListView.SelectedObject == null)
                {
                    FrmMessage.Show("请选择需要修改的数据项");
                    return;
                }

                _currentDataItem = (DataItem)this.dataItemTreeListView.SelectedObject;
                if (_currentDataItem.DataItemList.Count > 0)
                {
                    FrmMessage.Show("该项不允许修改");
                    return;
                }
                //这里不仅需要把数据项集合传进去 ， 对于正在修改的数据项也一视同仁
                using (FrmDataItemOperator frmDataItem = new FrmDataItemOperator(false, "编辑数据项", _sourceDataItemList, _currentDataItem, dataFile))
                if (frmDataItem.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<DataItem> dataItemTreeList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);
                    DataItem supplyRootItem = dataItemTreeList.Find(p => p.DataItemType == _currentDataItem.DataItemType);
                    try
                    {
                        this.dataItemTreeListView.SetObjects(dataItemTreeList);
                        this.dataItemTreeListView.Expand(supplyRootItem);
                        this.dataItemTreeListView.SelectObject(_currentDataItem);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("更新数据项节点信息出错", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("修改失败：" + ex.Message);
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void tsDelDataItem_Click(object sender, EventArgs e)
        {
            DelDataItem();
        }

        /// <summary>
        /// Deletes the selected row from the view and from _sourceDataItemList, saves the list to
        /// dataFile and rebuilds the tree. The user must confirm first, and items whose
        /// DataItemSystem is neither null nor "false" are refused with a message.
        /// </summary>
        public void DelDataItem()
        {
            try
            {
                int selectedIndex = this.dataItemTreeListView.SelectedIndex;
                //获取选中的树节点
                if (this.dataItemTreeListView.GetItem(selectedIndex) == null)
                    return;
                // If GetItem returns null, the check above has already ended the method without
                // changes.
                object model = this.dataItemTreeListView.GetItem(selectedIndex).RowObject;
                if (model != null)
                {
                    if (model is DataItem)
                    {
                        _currentDataItem = model as DataItem;
                        //这里发现删除的时候 ，必须先将这个节点转移到最上级菜单，不然可能引发混乱
                        if (_currentDataItem.DataItemSystem == null || _currentDataItem.DataItemSystem.Equals("false"))
                        {
                            // Built before anything is removed, so the FindIndex below can tell
                            // whether the selected item is a top-level group.
                            List<DataItem> dataItemTreeList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);

                            string info = string.Format("确定要删除数据项【{0}】?", _currentDataItem.DataItemName);
                            if (FrmMessage.Show(info, "删除", FrmMessageType.OKCancel) == DialogResult.Cancel)
                                return;

                            // The row leaves the view right after confirmation; the whole tree is
                            // replaced again once the file is saved.
                            this.dataItemTreeListView.RemoveObject(_currentDataItem);

                            //判断要删除的是第一层还是第二层 ， 首先查找目前的展示层数
                            int removeSetpInt = dataItemTreeList.FindIndex(x => x.DataItemId == _currentDataItem.DataItemId);
                            // An index of 0 or above in the grouped list treats the item as a group and
                            // removes every source item of that DataItemType. Otherwise only the
                            // single source item with this DataItemId is removed.
                            if (removeSetpInt >= 0)
                            {
                                _sourceDataItemList.ItemList.RemoveAll(x => x.DataItemType == _currentDataItem.DataItemType);
                            }
                            else
                            {
                                // If no source item has this DataItemId, FindIndex returns -1 and
                                // RemoveAt throws. By then the row is already gone from the view,
                                // and the outer catch only logs the error.
                                removeSetpInt = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == _currentDataItem.DataItemId);
                                _sourceDataItemList.ItemList.RemoveAt(removeSetpInt);
                            }

                            // Rebuilt from the changed flat list, so the tree shown matches what
                            // is saved next.
                            dataItemTreeList = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(_sourceDataItemList);

                            //这里应该采用比较稳妥的方式 ， 再次获取 DataItem 的 rootId,
                            DataItem addNowDataItem = dataItemTreeList.Find(p => p.DataItemType == _currentDataItem.DataItemType);
                            // Saving comes before the view refresh, so a failure while refreshing
                            // the view is only logged and the file is still written.
                            FrmForWordMainControl.FrmMainControlManager().SaveBaseDataItems(_sourceDataItemList, dataFile);
                            try
                            {
                                this.dataItemTreeListView.SetObjects(dataItemTreeList);
                                this.dataItemTreeListView.Expand(addNowDataItem);
                                this.dataItemTreeListView.SelectObject(addNowDataItem);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("更新数据项节点信息出错", ex);
                            }
                        }
                        else
                        {
                            FrmMessage.Show("无法删除系统数据项"); ;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// its own resources.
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
        /// Designer layout: a white back panel holds a 40-pixel toolbar docked on top and a content
        /// panel whose TreeListView fills the rest. The toolbar has the up, down, add, modify and
        /// delete labels, plus an open-file label on the right. The tree view runs in virtual,
        /// single-select details mode. The method also builds the three-item context menu and wires
        /// every click handler and CellRightClick, and the form opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle borderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle borderRenderStyle3 = new TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmVariableManagerList));
            this.pnlExBack = new PanelEx();
            this.pnlExContext = new PanelEx();
            this.dataItemTreeListView = new TreeListView();
            this.GridMain = new PanelEx();
            this.lblOpenFile = new Label();
            this.lblDelete = new Label();
            this.lblModify = new Label();
            this.lblAdd = new Label();
            this.lblDown = new Label();
            this.lblUp = new Label();
            this.hotItemStyle1 = new HotItemStyle();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.contextDataItem = new ContextMenuStrip();
            this.tsAddDataItemMenu = new ToolStripMenuItem();
            this.tsEditDataItem = new ToolStripMenuItem();
            this.tsDelDataItem = new ToolStripMenuItem();
            this.pnlExBack.SuspendLayout();
            this.pnlExContext.SuspendLayout();
            ((ISupportInitialize)(this.dataItemTreeListView)).BeginInit();
            this.GridMain.SuspendLayout();
            this.contextDataItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExBack
            // 
            this.pnlExBack.BackColor = Color.White;
            borderRenderStyle1.LineWidth = 1F;
            this.pnlExBack.BorderRenderStyle = borderRenderStyle1;
            this.pnlExBack.Controls.Add(this.pnlExContext);
            this.pnlExBack.Controls.Add(this.GridMain);
            this.pnlExBack.Dock = DockStyle.Fill;
            this.pnlExBack.Location = new Point(1, 30);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new Size(914, 303);
            this.pnlExBack.TabIndex = 21;
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.BackColor = Color.White;
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = borderRenderStyle2;
            this.pnlExContext.Controls.Add(this.dataItemTreeListView);
            this.pnlExContext.Dock = DockStyle.Fill;
            this.pnlExContext.Location = new Point(0, 40);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Size = new Size(914, 263);
            this.pnlExContext.TabIndex = 1;
            // 
            // dataItemTreeListView
            // 
            this.dataItemTreeListView.AllowSelectNullItem = false;
            this.dataItemTreeListView.BorderStyle = BorderStyle.None;
            this.dataItemTreeListView.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            this.dataItemTreeListView.CellEditEnterChangesRows = true;
            this.dataItemTreeListView.CellEditTabChangesRows = true;
            this.dataItemTreeListView.CellEditUseWholeCell = false;
            this.dataItemTreeListView.CopySelectionOnControlC = false;
            this.dataItemTreeListView.Cursor = Cursors.Hand;
            this.dataItemTreeListView.Dock = DockStyle.Fill;
            this.dataItemTreeListView.EmptyListMsg = "";
            this.dataItemTreeListView.EmptyListMsgFont = new Font("微软雅黑", 14F);
            this.dataItemTreeListView.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataItemTreeListView.FullRowSelect = true;
            this.dataItemTreeListView.GridLineStyle.HasTopLine = false;
            this.dataItemTreeListView.GridLineStyle.LineColor = Color.LightGray;
            this.dataItemTreeListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.dataItemTreeListView.HeaderWordWrap = true;
            this.dataItemTreeListView.HideSelection = false;
            this.dataItemTreeListView.IsSimpleDropSink = true;
            this.dataItemTreeListView.Location = new Point(0, 0);
            this.dataItemTreeListView.Margin = new Padding(4, 8, 4, 0);
            this.dataItemTreeListView.MultiSelect = false;
            this.dataItemTreeListView.Name = "dataItemTreeListView";
            this.dataItemTreeListView.PersistentCheckBoxes = false;
            this.dataItemTreeListView.RowHeight = 26;
            this.dataItemTreeListView.ShowGroups = false;
            this.dataItemTreeListView.ShowImagesOnSubItems = true;
            this.dataItemTreeListView.Size = new Size(914, 263);
            this.dataItemTreeListView.TabIndex = 10;
            this.dataItemTreeListView.UnfocusedSelectedBackColor = Color.FromArgb(2, 87, 152);
            this.dataItemTreeListView.UnfocusedSelectedForeColor = Color.FromArgb(2, 87, 152);
            this.dataItemTreeListView.UseAlternatingBackColors = true;
            this.dataItemTreeListView.UseCompatibleStateImageBehavior = false;
            this.dataItemTreeListView.UseHotItem = true;
            this.dataItemTreeListView.UseHyperlinks = true;
            this.dataItemTreeListView.UseSubItemCheckBoxes = true;
            this.dataItemTreeListView.View = View.Details;
            this.dataItemTreeListView.VirtualMode = true;
            this.dataItemTreeListView.CellRightClick += new EventHandler<CellRightClickEventArgs>(this.dataItemTreeListView_CellRightClick);
            // 
            // GridMain
            // 
            this.GridMain.BackColor = SystemColors.ButtonHighlight;
            borderRenderStyle3.LineColor = Color.FromArgb(224, 224, 224);
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = borderRenderStyle3;
            this.GridMain.Controls.Add(this.lblOpenFile);
            this.GridMain.Controls.Add(this.lblDelete);
            this.GridMain.Controls.Add(this.lblModify);
            this.GridMain.Controls.Add(this.lblAdd);
            this.GridMain.Controls.Add(this.lblDown);
            this.GridMain.Controls.Add(this.lblUp);
            this.GridMain.Dock = DockStyle.Top;
            this.GridMain.Location = new Point(0, 0);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new Padding(0, 0, 0, 1);
            this.GridMain.Size = new Size(914, 40);
            this.GridMain.TabIndex = 0;
            // 
            // lblOpenFile
            // 
            this.lblOpenFile.Cursor = Cursors.Hand;
            this.lblOpenFile.Dock = DockStyle.Right;
            this.lblOpenFile.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblOpenFile.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblOpenFile.Image = global::WELRITEC.MaterialsManager.Properties.Resources.位置;
            this.lblOpenFile.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblOpenFile.Location = new Point(809, 0);
            this.lblOpenFile.Name = "lblOpenFile";
            this.lblOpenFile.Size = new Size(105, 39);
            this.lblOpenFile.TabIndex = 33;
            this.lblOpenFile.Text = "打开文件位置";
            this.lblOpenFile.TextAlign = ContentAlignment.MiddleRight;
            this.lblOpenFile.Click += new EventHandler(this.lblOpenFile_Click);
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = Cursors.Hand;
            this.lblDelete.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblDelete.Image = global::WELRITEC.MaterialsManager.Properties.Resources.remove;
            this.lblDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new Point(196, 10);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new Size(49, 19);
            this.lblDelete.TabIndex = 35;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = ContentAlignment.MiddleRight;
            this.lblDelete.Click += new EventHandler(this.lblDelete_Click);
            // 
            // lblModify
            // 
            this.lblModify.Cursor = Cursors.Hand;
            this.lblModify.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblModify.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblModify.Image = global::WELRITEC.MaterialsManager.Properties.Resources.edit;
            this.lblModify.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblModify.Location = new Point(147, 10);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new Size(49, 19);
            this.lblModify.TabIndex = 34;
            this.lblModify.Text = "修改";
            this.lblModify.TextAlign = ContentAlignment.MiddleRight;
            this.lblModify.Click += new EventHandler(this.lblModify_Click);
            // 
            // lblAdd
            // 
            this.lblAdd.Cursor = Cursors.Hand;
            this.lblAdd.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAdd.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblAdd.Image = global::WELRITEC.MaterialsManager.Properties.Resources.add1;
            this.lblAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAdd.Location = new Point(98, 10);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new Size(49, 19);
            this.lblAdd.TabIndex = 30;
            this.lblAdd.Text = "新增";
            this.lblAdd.TextAlign = ContentAlignment.MiddleRight;
            this.lblAdd.Click += new EventHandler(this.lblAdd_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = Cursors.Hand;
            this.lblDown.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDown.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblDown.Image = global::WELRITEC.MaterialsManager.Properties.Resources.下移;
            this.lblDown.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblDown.Location = new Point(49, 10);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new Size(49, 19);
            this.lblDown.TabIndex = 29;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = ContentAlignment.MiddleRight;
            this.lblDown.Click += new EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = Cursors.Hand;
            this.lblUp.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblUp.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblUp.Image = global::WELRITEC.MaterialsManager.Properties.Resources.up;
            this.lblUp.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblUp.Location = new Point(0, 10);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new Size(49, 19);
            this.lblUp.TabIndex = 28;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = ContentAlignment.MiddleRight;
            this.lblUp.Click += new EventHandler(this.lblUp_Click);
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = Color.FromArgb(240, 240, 240);
            this.hotItemStyle1.ForeColor = Color.Black;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = Color.FromArgb(240, 240, 240);
            headerStateStyle1.ForeColor = Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = Color.FromArgb(240, 240, 240);
            headerStateStyle2.ForeColor = Color.Black;
            headerStateStyle2.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // contextDataItem
            // 
            this.contextDataItem.Items.AddRange(new ToolStripItem[] {
            this.tsAddDataItemMenu,
            this.tsEditDataItem,
            this.tsDelDataItem});
            this.contextDataItem.Name = "contextDataItem";
            this.contextDataItem.Size = new Size(137, 70);
            // 
            // tsAddDataItemMenu
            // 
            this.tsAddDataItemMenu.Name = "tsAddDataItemMenu";
            this.tsAddDataItemMenu.Size = new Size(136, 22);
            this.tsAddDataItemMenu.Text = "增加数据项";
            this.tsAddDataItemMenu.Click += new EventHandler(this.tsAddDataItemMenu_Click);
            // 
            // tsEditDataItem
            // 
            this.tsEditDataItem.Name = "tsEditDataItem";
            this.tsEditDataItem.Size = new Size(136, 22);
            this.tsEditDataItem.Text = "编辑数据项";
            this.tsEditDataItem.Click += new EventHandler(this.tsEditDataItem_Click);
            // 
            // tsDelDataItem
            // 
            this.tsDelDataItem.Name = "tsDelDataItem";
            this.tsDelDataItem.Size = new Size(136, 22);
            this.tsDelDataItem.Text = "删除数据项";
            this.tsDelDataItem.Click += new EventHandler(this.tsDelDataItem_Click);
            // 
            // FrmVariableManagerList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(916, 335);
            this.Controls.Add(this.pnlExBack);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new Point(0, 0);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmVariableManagerList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "变量管理";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmVariableManagerList_Load);
            this.pnlExBack.ResumeLayout(false);
            this.pnlExContext.ResumeLayout(false);
            ((ISupportInitialize)(this.dataItemTreeListView)).EndInit();
            this.GridMain.ResumeLayout(false);
            this.contextDataItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
