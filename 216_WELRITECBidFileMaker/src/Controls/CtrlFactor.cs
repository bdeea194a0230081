/*
 * Shows evaluation factors as a tree in which each leaf factor lists the response items bound to
 * it, and lets the user bind, locate, rename and unbind those items. InitData loads the root
 * factors and the response item list through EvalFactorHelper, then LoadData hands the factors to
 * the TreeListView. The view's ChildrenGetter and CanExpandGetter find a factor's response items
 * in respItemList by its Code, or by its Id when Code is empty. Clicks on action flags raise
 * AddRespItem or LocationRespItem so the host does the document work, and adds, renames and
 * unbinds are saved back through SaveRespItemList.
 */
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Properties;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using Comm.Controls.VCL;

namespace WELRITEC.BidFileMaker.Controls
{
    public partial class CtrlFactor : UserControl
    {
        /// <summary>
        /// Set by InitData; every later save of respItemList goes through this helper, so InitData
        /// has to run before any bind, rename or delete.
        /// </summary>
        private EvalFactorHelper evalFactorHelper;
        /// <summary>
        /// Draws the action column; each flag value registered in InitComponent gets its own icon,
        /// text and colour.
        /// </summary>
        private FlagRendererEx flagRender;
        private List<Factor> evalFactorList;
        /// <summary>
        /// The single in-memory list of bindings that the tree children, lookups and all handlers
        /// read and change; it is null until InitData runs.
        /// </summary>
        private List<RespItemInfo> respItemList;
        private bool CanShowTip = true;
        /// <summary>
        /// Row last recorded by tlv_CellOver as having text wider than the title column.
        /// </summary>
        private object hintPrevObj = null;
        // 最后一个选择的项目
        private OLVListItem preItem = null;
        public bool _IsHaveMustBandFactor = false;
        public string BandFactorName = string.Empty;
        /// <summary>
        /// Response item captured on right-click in tlv_MouseClick; meDelRespItem_Click deletes
        /// based on it, so the menu only acts on the row selected when it opened.
        /// </summary>
        RespItemInfo currentRespItemInfo = null;
        MouseEventArgs mouseRightClickArgs = null;

        /// <summary>
        /// InitComponent must follow InitializeComponent because it configures the columns and tree
        /// created there.
        /// </summary>
        public CtrlFactor()
        {
            InitializeComponent();
            InitComponent();
        }

        public List<Factor> EvalFactorList
        {
            get { return evalFactorList; }
            set { evalFactorList = value; }
        }

        public List<RespItemInfo> RespItemList
        {
            get { return respItemList; }
        }

        /// <summary>
        /// Sets up the action renderer and the tree delegates; none of them load data, they only
        /// read evalFactorList and respItemList when the view asks.
        /// </summary>
        public void InitComponent()
        {
            tlvEvalFactor.TreeColumnRenderer.IsShowLines = false;

            flagRender = new FlagRendererEx();
            // MarkPoint, BandFactor and NoBandFactor get icons here; EditPointName, which
            // GetActionType combines with MarkPoint, has no entry of its own.
            flagRender.Add(OLVActionType.MarkPoint, Resources.pointMark, Consts.Locationstr, Color.FromArgb(0, 153, 255));
            flagRender.Add(OLVActionType.BandFactor, Resources.bandFacor, Consts.Bindingstr, Color.FromArgb(0, 80, 255));
            flagRender.Add(OLVActionType.NoBandFactor, Resources.TransBack, Consts.Nobindingstr, Color.FromArgb(232, 174, 0));

            olvAction.Renderer = flagRender;
            // The action cell's value is a flag chosen per row by GetActionType, which the
            // renderer turns into an icon.
            olvAction.AspectGetter = delegate (object x)
            {
                return GetActionType(x);
            };

            // A factor expands if it has child factors or at least one bound response item;
            // response items never expand. Exceptions are logged and treated as not expandable so
            // painting continues.
            tlvEvalFactor.CanExpandGetter = delegate (object x)
            {
                try
                {
                    if (x is Factor)
                    {
                        Factor factor = x as Factor;
                        // The binding key is Code when it is set and Id otherwise, e.g. Code ""
                        // and Id "A1" looks up items with EvalFactorId "A1".
                        if (factor.HasChildFactor ||
                            HasRespItemListByEvalFactorId(string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    return false;
                }
            };

            // Child factors take priority: a factor with children never shows response items, even
            // if some are bound to its key.
            tlvEvalFactor.ChildrenGetter = delegate (object x)
            {
                try
                {
                    if (x is Factor)
                    {
                        Factor factor = x as Factor;
                        if (factor.HasChildFactor)
                        {
                            return factor.ChildFactorList;
                        }
                        else
                        {
                            // Returns a fresh list built from respItemList, so the tree sees new
                            // bindings only after a refresh calls this again.
                            return GetRespItemListByEvalFactorId(string.IsNullOrEmpty(factor.Code) ? factor.Id : factor.Code);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    return null;
                }
            };
        }

        /// <summary>
        /// Order matters: respItemList must be read before LoadData, because SetObjects immediately
        /// queries CanExpandGetter, which looks in that list.
        /// </summary>
        public void InitData()
        {
            evalFactorHelper = EvalFactorHelper.Instance();
            // Only root factors are loaded; lower levels come from ChildFactorList through
            // ChildrenGetter.
            evalFactorList = evalFactorHelper.GetAllRootFactorsWithOutPrice();

            respItemList = evalFactorHelper.ReadRespItemList();

            LoadData();
        }

        /// <summary>
        /// 加载评审因素内容
        /// </summary>
        public void LoadData()
        {
            // Clearing first drops cached tree state before the list is bound again.
            tlvEvalFactor.ClearObjects();
            tlvEvalFactor.SetObjects(evalFactorList);
            // On a non-empty tree the first row is selected, which fills the description panel via
            // tlv_SelectedIndexChanged, and every node is expanded.
            if (tlvEvalFactor.Items.Count > 0)
            {
                tlvEvalFactor.Items[0].Selected = true;
                tlvEvalFactor.ExpandAll();
            }
        }

       /// <summary>
       /// Removes every binding whose FileId equals fileId and returns true when at least one was
       /// removed. The list is saved in any case, but the tree reloads only when something changed.
       /// </summary>
       public bool DeleteRespItemByFileID(string fileId)
        {
            bool isnull = false;
            // Walking backwards keeps RemoveAt from shifting unvisited entries: removing index 3
            // of 5 leaves indexes 0 to 2 still ahead and unchanged.
            for(int i=respItemList.Count-1;i> -1; i--)
            {
                RespItemInfo respItemInfo = respItemList[i];
                if (respItemInfo.FileId.Equals(fileId))
                {
                    respItemList.RemoveAt(i);
                    isnull = true;
                }
            }
            evalFactorHelper.SaveRespItemList(respItemList);
            if (isnull)
            {
                LoadData();
            }
            return isnull;
        }

        #region 判断是否存在响应项关联
        /// <summary>
        /// Linear scan; returns false on a null list, so the tree can be queried before InitData
        /// without throwing here.
        /// </summary>
        private bool HasRespItemListByEvalFactorId(string EvalFactorId)
        {
            if (respItemList == null) return false;
            foreach (RespItemInfo item in respItemList)
            {
                if (item.EvalFactorId.Equals(EvalFactorId)) return true;
            }
            return false;

        }

        /// <summary>
        /// Collects every binding for the key in list order; an empty list means the factor has no
        /// children to show.
        /// </summary>
        private List<RespItemInfo> GetRespItemListByEvalFactorId(string EvalFactorId)
        {
            List<RespItemInfo> EvalRespItemList = new List<RespItemInfo>();
            if (respItemList != null)
            {
                foreach (RespItemInfo item in respItemList)
                {
                    if (item.EvalFactorId.Equals(EvalFactorId)) EvalRespItemList.Add(item);
                }
            }
            return EvalRespItemList;
        }

        /// <summary>
        /// Returns only the first matching binding, or null when there is none or the list is not
        /// loaded.
        /// </summary>
        public RespItemInfo GetRespItemByEvalFactorId(string evalFactorId)
        {
            if (respItemList == null) return null;
            foreach (RespItemInfo item in respItemList)
            {
                if (item.EvalFactorId.Equals(evalFactorId))
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Thin wrapper over the static GetNodeType so instance code and outside callers classify
        /// rows the same way.
        /// </summary>
        private OLVNodeType GetModelType(object x)
        {
            return GetNodeType(x);
        }
        /// <summary>
        /// Maps a row's node type to its action flags: e.g. a RespItem gets MarkPoint |
        /// EditPointName = 0x02 | 0x08 = 0x0A, a Category or Root gets None.
        /// </summary>
        private OLVActionType GetActionType(object x)
        {
            OLVNodeType ModelType = GetModelType(x);
            if (ModelType == OLVNodeType.EvalFactor)
            {
                return OLVActionType.BandFactor;
            }
            else if (ModelType == OLVNodeType.RespItem)
            {
                return OLVActionType.MarkPoint | OLVActionType.EditPointName;
            }
            else if (ModelType == OLVNodeType.NoRespItem)
            {
                return OLVActionType.NoBandFactor;
            }
            else
                return OLVActionType.None;
        }
        /// <summary>
        /// Any object that is not a Factor, such as a RespItemInfo, is classed as RespItem.
        /// </summary>
        public static OLVNodeType GetNodeType(object x)
        {
            if (x is Factor)
            {
                Factor factor = x as Factor;
                // Having children decides Category first, so a factor with children whose Id is
                // "00", "01" or "02" is still a Category.
                if (factor.HasChildFactor) { return OLVNodeType.Category; }
                else if (factor.Id == "00") { return OLVNodeType.Root; }
                else if (factor.Id == "01") { return OLVNodeType.Root; }
                else if (factor.Id == "02") { return OLVNodeType.Root; }
                else
                {
                    // Leaf factors become NoRespItem only when Consts.IsBindingEvaluation is set
                    // and IsNeed is "01"; otherwise they are EvalFactor and get the BandFactor
                    // flag.
                    if (Consts.IsBindingEvaluation && (factor.IsNeed == "01"))
                        return OLVNodeType.NoRespItem;
                    else
                        return OLVNodeType.EvalFactor;
                }
            }
            else
                return OLVNodeType.RespItem;
        }


        #region tlv
        /// <summary>
        /// Double-clicking a row outside any flag toggles it open or closed; a single click on a
        /// flag either binds the current file page to a factor or locates an existing binding.
        /// </summary>
        private void tlv_CellClick(object sender, CellClickEventArgs e)
        {

            try
            {
                // 没有选中项
                if (e.Item == null) return;

                // UserData is null when the click missed a flag, so double-clicking a flag does
                // not also toggle the row.
                if (e.ClickCount == 2)
                {
                    if (e.HitTest.UserData == null)
                    {
                        OLVNodeType ModelType = GetModelType(e.Model);
                        if (ModelType != OLVNodeType.None)
                        {
                            if (tlvEvalFactor.IsExpanded(e.Model))
                            {
                                tlvEvalFactor.Collapse(e.Model);
                            }
                            else
                            {
                                tlvEvalFactor.Expand(e.Model);
                            }
                        }
                    }
                }

                if (e.Item.RowObject is Factor)
                {
                    if (e.HitTest.UserData != null)
                    {
                        // 4 is the value of OLVActionType.BandFactor, the flag GetActionType gives
                        // EvalFactor rows.
                        int type = (int)e.HitTest.UserData;
                        if (type == 4)
                        {
                            string editFilePath = Consts.BidEditPath + "\\" + Consts.EQCompositeFileName;
                             
                            // Extra checks apply only when the open file is the composite file
                            // under Consts.BidEditPath: binding there also needs
                            // Consts.EQEditorType to be "01".
                            if (Consts.CurrentFileName == editFilePath)
                            {
                                if (string.IsNullOrEmpty(Consts.CurrentFileName))
                                {
                                    FrmMessage.ShowModal("请先合成资质文件后，在绑定指标！");
                                    return;

                                }

                                if (Consts.EQEditorType != "01")
                                {
                                    FrmMessage.ShowModal("请将页面切换到预览页面，再进行绑定指标操作！");
                                    return;
                                }
                            }
                            if (string.IsNullOrEmpty(Consts.CurrentFileName))
                            {
                                FrmMessage.ShowModal("请打开要绑定的文件！");
                                return;

                            }
                            var factor = e.Item.RowObject as Factor;
                            if (factor != null)
                            {
                                // The host builds the new binding; a null result, also returned
                                // when nothing subscribes to AddRespItem, ends the click without
                                // changes.
                                RespItemInfo respItemInfo = DoAddRespItemEvent(factor);
                                if (respItemInfo != null)
                                {
                                    // A binding counts as a duplicate when factor, page number and
                                    // file all match an existing one; the message shown depends on
                                    // the existing entry's extension, e.g. "report.DOCX" lowers to
                                    // ".docx" and gets the cursor-position message.
                                    for (int i = 0; i < respItemList.Count; i++)
                                    {
                                        if (respItemList[i].EvalFactorId == respItemInfo.EvalFactorId
                                            && respItemList[i].PageNumber == respItemInfo.PageNumber
                                            && respItemList[i].FileId == respItemInfo.FileId)
                                        {
                                            
                                            string fileExtension = System.IO.Path.GetExtension(respItemList[i].FileName).ToLower();
                                            if (fileExtension == ".doc" || fileExtension == ".docx")
                                            {
                                                FrmMessage.ShowModal("光标所在页已绑定过该指标，请确认当前光标位置！");
                                                return;
                                            }
                                            else
                                            {
                                                FrmMessage.ShowModal("已绑定过当前页！");
                                                return;
                                            }
                                        }
                                    }

                                  
                                    // The list is saved straight after the add, and the whole
                                    // factor tree is refreshed so the new child appears.
                                    respItemList.Add(respItemInfo);
                                    evalFactorHelper.SaveRespItemList(respItemList);
                                    tlvEvalFactor.RefreshObjects(evalFactorList);

                                    // Re-expands the selected row so the newly added binding is
                                    // visible under its factor.
                                    var listItem = (OLVListItem)tlvEvalFactor.Items[tlvEvalFactor.SelectedIndex];

                                    tlvEvalFactor.Expand(listItem.RowObject);
                                }
                            }
                        }
                    }
                }
                else if (e.Item.RowObject is RespItemInfo)
                {
                    if (e.HitTest.UserData != null)
                    {
                        int type = (int)e.HitTest.UserData;
                        // 2 is the value of OLVActionType.MarkPoint, part of the flags on RespItem
                        // rows.
                        if (type == 2)
                        {
                            var respItemInfo = e.Item.RowObject as RespItemInfo;
                            if (respItemInfo != null)
                            {
                                DoLocationRespItem(respItemInfo);
                            }
                        }
                    } 
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }

        }

        /// <summary>
        /// Sets a hand cursor over any flag and a default cursor elsewhere; in the title column it
        /// also records rows whose text does not fit.
        /// </summary>
        private void tlv_CellOver(object sender, CellOverEventArgs e)
        {
            var hitTestInfo = e.HitTest;

            if (hitTestInfo.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else if (e.Column != null && e.ColumnIndex == 0)       //标题列
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
                //先判断文字是否超长。
                Graphics g = this.CreateGraphics();

                // Text counts as too long when its measured width plus 30 pixels exceeds the
                // column, e.g. 140 + 30 = 170 against a width of 160.
                if (hintPrevObj != e.Item &&
                    g.MeasureString(e.Item.Text, this.Font).Width + 30 > e.Column.Width)
                {
                    hintPrevObj = e.Item;
                }
                // The Graphics comes from CreateGraphics, so it is disposed here once measuring
                // ends.
                g.Dispose();

            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
                CanShowTip = true;
            }

        }

        /// <summary>
        /// Runs only if a row was hot, repainting it so the hover look is cleared when the pointer
        /// leaves the list.
        /// </summary>
        private void tlv_MouseLeave(object sender, EventArgs e)
        {
            if (preItem != null)
            {
                tlvEvalFactor.Invalidate(preItem.Bounds);
                preItem = null;
                ((ObjectListView)sender).Cursor = Cursors.Default;
                CanShowTip = true;
            }
        }

        private void tlv_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tracks the row under the pointer and, only when it changes, repaints both the old and
        /// new rows; moving within one row causes no repaint.
        /// </summary>
        private void tlv_MouseMove(object sender, MouseEventArgs e)
        {
            ObjectListView listView = tlvEvalFactor;
            OlvListViewHitTestInfo hit = listView.OlvHitTest(e.X, e.Y);
            if (hit.Item != null)
            {
                if (hit.Item != preItem)
                {
                    if (preItem != null) tlvEvalFactor.Invalidate(preItem.Bounds);
                    tlvEvalFactor.Invalidate(hit.Item.Bounds);
                    preItem = hit.Item;
                }
            }
            else
            {
                if (preItem != null)
                {
                    tlvEvalFactor.Invalidate(preItem.Bounds);
                    preItem = null;
                }
            }
        }

        /// <summary>
        /// Right-click opens the unbind menu only when the selected row is a response item, and
        /// remembers that item for meDelRespItem_Click.
        /// </summary>
        private void tlv_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mouseRightClickArgs = e;
                if (tlvEvalFactor.SelectedItem != null && tlvEvalFactor.SelectedItem.RowObject is RespItemInfo)
                {
                    RespItemInfo respItemInfo = (tlvEvalFactor.SelectedItem.RowObject is RespItemInfo) ? tlvEvalFactor.SelectedItem.RowObject as RespItemInfo : null;
                    currentRespItemInfo = respItemInfo;
                    if (respItemInfo != null)
                    {
                        // The menu is placed at the click point converted from control coordinates
                        // to screen coordinates.
                        menuDelBand.Show(this.PointToScreen(e.Location));
                    }
                }
            }

        }
        #endregion

        #region 事件定义
        /// <summary>
        /// The host handles the document side of each response item action through these events.
        /// </summary>
        public delegate void RespItemEvent(RespItemInfo respItemInfo);
        public event RespItemEvent DelRespItem;
        public event RespItemEvent LocationRespItem;
        public event AddRespItemEvent AddRespItem;
        public delegate RespItemInfo AddRespItemEvent(Factor factor);


        public void DoDelRespItem(RespItemInfo respItemInfo)
        {
            if (DelRespItem != null) DelRespItem(respItemInfo);
        }
        public void DoLocationRespItem(RespItemInfo respItemInfo)
        {
            if (LocationRespItem != null) LocationRespItem(respItemInfo);
        }
        /// <summary>
        /// Returns the host's new binding, or null when no handler is attached, which callers treat
        /// as nothing to add.
        /// </summary>
        public RespItemInfo DoAddRespItemEvent(Factor factor)
        {
            if (AddRespItem != null) return AddRespItem(factor);
            else return null;
        }
        #endregion

        #region 删除响应项
        /// <summary>
        /// Removes the item from the tree and the list, then raises DelRespItem so the host can
        /// react.
        /// </summary>
        private void DeleteNode(object obj)
        {
            if (obj is RespItemInfo)
            {
                tlvEvalFactor.RemoveObject(obj as RespItemInfo);
                respItemList.Remove(obj as RespItemInfo);
                tlvEvalFactor.Refresh();
                DoDelRespItem(obj as RespItemInfo);
            }
        }
        #endregion

        /// <summary>
        /// Returns null when nothing is selected or when the selected row is a response item rather
        /// than a factor.
        /// </summary>
        public Factor GetCurrFactor()
        {
            if (tlvEvalFactor.SelectedObject == null) return null;
            return tlvEvalFactor.SelectedObject as Factor;
        }

        #region 删除绑定
        /// <summary>
        /// After confirmation removes the first binding matching the right-clicked item, saves the
        /// list and raises DelRespItem for it.
        /// </summary>
        private void meDelRespItem_Click(object sender, EventArgs e)
        {
            if (currentRespItemInfo != null)
            {
                if (FrmMessage.Instance.ShowMessageBox("是否删除该绑定项？") == DialogResult.Yes)
                {
                    foreach (RespItemInfo respItem in respItemList)
                    {
                        // If either item lacks an Id, matching falls back to EvalFactorId, so the
                        // first binding for that factor is removed even if several exist.
                        if (string.IsNullOrEmpty(currentRespItemInfo.Id) || string.IsNullOrEmpty(respItem.Id)) //没有保存过的，根据EvalFactorId作为判断依据
                        {
                            if (respItem.EvalFactorId.Equals(currentRespItemInfo.EvalFactorId))
                            {
                                respItemList.Remove(respItem);
                                evalFactorHelper.SaveRespItemList(respItemList);
                                DoDelRespItem(respItem);
                                // Leaving the loop right after Remove is what lets the list be
                                // changed while it is being enumerated.
                                break;
                            }
                        }
                        else
                        {
                            if (respItem.Id.Equals(currentRespItemInfo.Id))
                            {
                                respItemList.Remove(respItem);
                                evalFactorHelper.SaveRespItemList(respItemList);
                                DoDelRespItem(respItem);
                                break;
                            }

                        }
                    }
                    // Refresh rebuilds children from respItemList, then the selected row is
                    // expanded again if there is a selection.
                    tlvEvalFactor.RefreshObjects(evalFactorList);
                    if (tlvEvalFactor.SelectedIndex >= 0)
                    {
                        var listItem = (OLVListItem)tlvEvalFactor.Items[tlvEvalFactor.SelectedIndex];
                        tlvEvalFactor.Expand(listItem.RowObject);
                    }

                }
            }
        }
        private void menuDelBand_Opening(object sender, CancelEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Fills the description panel: a factor shows its name with Consts.EvaExplain and its
        /// Memo; any other row shows only the suffix and an empty memo.
        /// </summary>
        private void tlv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tlvEvalFactor.SelectedObject is Factor)
            {
                var factor = tlvEvalFactor.SelectedObject as Factor;

                lblFactorName.Text = string.Format("{0}{1}", factor.Name, Consts.EvaExplain);
                txtFactorRemark.Text = factor.Memo;
            }
            else
            {
                lblFactorName.Text = Consts.EvaExplain;
                txtFactorRemark.Text = "";
            }
        }

        /// <summary>
        /// Starts editing the first column of the selected row; the validate and finish handlers
        /// below decide whether the new name is kept.
        /// </summary>
        private void modifyName_Click(object sender, EventArgs e)
        {
            var listItem = (OLVListItem)tlvEvalFactor.Items[tlvEvalFactor.SelectedIndex];

            this.tlvEvalFactor.StartCellEdit(listItem, 0);
        }

        /// <summary>
        /// Runs after validation, so a name rejected there leaves the item unchanged.
        /// </summary>
        private void tlvEvalFactor_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Cancel) return;
            var listItem = (OLVListItem)tlvEvalFactor.Items[tlvEvalFactor.SelectedIndex];

            if (listItem.RowObject is RespItemInfo)
            {
                var respItemInfo = listItem.RowObject as RespItemInfo;
                // The name is trimmed before comparison, so "Item 1 " against "Item 1" is no
                // change and nothing is saved.
                if (respItemInfo.Name != e.NewValue.ToString().Trim())
                {
                    respItemInfo.Name = e.NewValue.ToString().Trim();
                    tlvEvalFactor.RefreshObject(listItem.RowObject);
                    this.evalFactorHelper.SaveRespItemList(respItemList);
                }

            }

        }

        /// <summary>
        /// Rejects a new name already used by another binding under the same factor; the item
        /// itself is skipped by matching Id.
        /// </summary>
        private void tlvEvalFactor_CellEditValidating(object sender, CellEditEventArgs e)
        {
            var listItem = (OLVListItem)tlvEvalFactor.Items[tlvEvalFactor.SelectedIndex];

            if (listItem.RowObject is RespItemInfo)
            {
                var relItemInfo = listItem.RowObject as RespItemInfo;
                if (relItemInfo.Name != e.NewValue.ToString().Trim())
                {
                    for (int intF = 0; intF < respItemList.Count; intF++)
                    {
                        if (respItemList[intF].Id == relItemInfo.Id)
                        {
                            continue;
                        }
                        else if (respItemList[intF].Name == e.NewValue.ToString().Trim() && respItemList[intF].EvalFactorId == relItemInfo.EvalFactorId)
                        {
                            FrmMessage.ShowModal("该指标下已存在名称相同的响应项！");
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Column 1 is the action column; marking the event handled stops its tooltip.
        /// </summary>
        private void tlvEvalFactor_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                //去掉action列的提示框
                e.Handled = true;
            }
        }

        /// <summary>
        /// 获取没有绑定响应项的指标名称
        /// </summary>
        public void GetNoBandFactorName(List<Factor> FactorList)
        {
            // Depth-first search for the first leaf with IsNeed "00" that has no binding by Id or
            // Code; BandFactorName gets that leaf's name.
            foreach (Factor item in FactorList)
            {
                if (item.HasChildFactor)
                {
                    GetNoBandFactorName(item.ChildFactorList);
                }
                else
                {
                    if (item.IsNeed == "00")
                    {
                        RespItemInfo resplist = respItemList.Find(x => x.EvalFactorId == item.Id || x.EvalFactorId == item.Code);
                        if (resplist == null)
                        {
                            BandFactorName = (string)item.Name;
                            return;
                        }
                    }
                }

                // Stops the loop once a recursive call has set the name; because the name is not
                // reset here, callers clear it before calling or the loop ends after the first
                // item.
                if (!string.IsNullOrEmpty(BandFactorName))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 是否存在必须绑定的指标
        /// </summary>
        public void IsHaveMustBandFactor(List<Factor> FactorList)
        {
            // Sets _IsHaveMustBandFactor once any leaf with IsNeed "00" is found; it is never set
            // back to false here, so callers reset it first.
            foreach (Factor item in FactorList)
            {
                if (item.HasChildFactor)
                {
                    IsHaveMustBandFactor(item.ChildFactorList);
                }
                else
                {
                    if (item.IsNeed == "00")
                    {
                        _IsHaveMustBandFactor = true;
                        // This return leaves only the current level; outer levels go on looping,
                        // but the flag stays true.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// True when the list is loaded and holds at least one binding; false before InitData as
        /// well as for an empty list.
        /// </summary>
        public bool IsHaveBandFactor()
        {
            if (respItemList != null && respItemList.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
