/*
 * Shows one bill-factor tree in a TreeListView, with a read-only remark area beneath it. InitData
 * takes the root Factor from the EvalFactorHelper singleton, and LoadData adds it as the only
 * top-level object, selects it and expands everything. The expand and children delegates set in
 * InitComponent walk each factor's ChildFactorList. Selecting a node copies its name and Memo into
 * the label and text box. The mouse handlers keep the hovered row in preItem and invalidate the
 * old and new row bounds, while a double-click on tree text toggles expansion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Comm.Library;
using Comm.Controls;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BaseModel.EvaluationFactors;
using ObjectListViewEx;

namespace WELRITEC.BidFileMaker.Controls {
    public partial class CtrlBillFactor : UserControl {

        #region 构造函数
        /// <summary>
        /// Assigned only in InitData, so it stays null until InitData runs.
        /// </summary>
        EvalFactorHelper evalFactorHelper;

        FlagRendererEx flagRender;
        /// <summary>
        /// The root factor that LoadData re-adds, so LoadData can rebuild the tree from it without
        /// asking the helper again.
        /// </summary>
        private Factor billFactor;

        public CtrlBillFactor() {
            InitializeComponent();
            // Runs after the designer setup so the tree delegates exist before any object is
            // added; without them the tree cannot tell which nodes expand.
            InitComponent();
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        public void InitComponent() {
            tlvEvalFactor.TreeColumnRenderer.IsShowLines = false;
            // Returns true only for a Factor whose HasChildFactor is set; any other object, or an
            // exception (which is logged), makes the node a leaf.
            tlvEvalFactor.CanExpandGetter = delegate(object x) {
                try {
                    if (x is Factor) {
                        Factor model = x as Factor;
                        // 如果 有子评审因素 则返回true 
                        if (model.HasChildFactor) {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex) {
                    LogHelper.WriteLog(ex.Message, ex);
                    return false;
                }
            };
            // Hands back ChildFactorList for parent factors and null for leaves; an exception here
            // is logged and also yields null.
            tlvEvalFactor.ChildrenGetter = delegate(object x) {
                try {
                    Factor model = x as Factor;
                    // 如果 有子评审因素 则返回子评审因素列表
                    if (model.HasChildFactor) {
                        return model.ChildFactorList;
                    }
                }
                catch (Exception ex) {
                    LogHelper.WriteLog(ex.Message, ex);
                    return null;
                }

                return null;
            };
        }
        #endregion

        #region 自定义变量
        /// <summary>
        /// 是否可以显示提示信息
        /// </summary>
        bool CanShowTip = true;
        /// <summary>
        /// GetNodeType yields only Category, Root or EvalFactor; None is only compared against in
        /// tlv_CellClick.
        /// </summary>
        public enum OLVNodeType {
            None = 0,
            Root = 1,
            /// <summary>
            /// 根节点类型
            /// </summary>
            Category = 2,
            /// <summary>
            /// 子节点
            /// </summary>
            EvalFactor = 3,
        }

        /// <summary>
        /// Each member is a separate bit (2, 4, 8 and 1024), so they can be OR-ed together, e.g.
        /// MarkPoint | BandFactor = 6.
        /// </summary>
        [Flags]
        public enum OLVActionType {
            /// <summary>
            /// 标记点
            /// </summary>
            MarkPoint = (1 << 1),
            /// <summary>
            /// 捆绑因素
            /// </summary>
            BandFactor = (1 << 2),
            /// <summary>
            /// 编辑扣分点
            /// </summary>
            EditPointName = (1 << 3),
            None = (1 << 10)
        }
        #endregion
        #region 自定义函数

        public void InitData() {
            evalFactorHelper = EvalFactorHelper.Instance();
            this.billFactor = evalFactorHelper.GetBillFactor();
            LoadData();
        }


        /// <summary>
        /// Clears first so repeated calls do not stack duplicate roots; the count check skips
        /// selecting and expanding when nothing was added.
        /// </summary>
        public void LoadData() {
            tlvEvalFactor.ClearObjects();
            tlvEvalFactor.AddObject(this.billFactor);
            if (tlvEvalFactor.Items.Count > 0) {
                tlvEvalFactor.Items[0].Selected = true;
                tlvEvalFactor.ExpandAll();
            }
        }
        private OLVNodeType GetModelType(object x) {
            return GetNodeType(x);
        }

        /// <summary>
        /// Order matters: HasChildFactor is tested before the Id checks, so a factor with Id "00"
        /// that has children is Category, while a leaf with Id "01" is Root.
        /// </summary>
        public static OLVNodeType GetNodeType(object x) {
            Factor model = x as Factor;
            // 如果更节点 
            if (model.HasChildFactor) {
                return OLVNodeType.Category;
            }
            // 如果第二评审根节点
            else if (model.Id == "00") {
                return OLVNodeType.Root;
            }
            // 如果第二评审根节点
            else if (model.Id == "01") {
                return OLVNodeType.Root;
            }
            // 如果符合要素点的根节点 
            else if(model.Id == "02") {
                return OLVNodeType.Root;
            }
            else {
                return OLVNodeType.EvalFactor;
            }
        }
        /// <summary>
        /// 单元格点击事件 双击时展开或折叠节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_CellClick(object sender, CellClickEventArgs e) {
            try {
                if (e.Item == null) return;

                // Null UserData means the click was not on a hit-tested action area (the spot that
                // gets the hand cursor). Since GetNodeType never returns None, every Factor passes
                // the type check.
                if (e.ClickCount == 2) {
                    // 如果在 树节点中
                    if (e.HitTest.UserData == null) {
                        OLVNodeType type = GetModelType(e.Model);
                        if (type != OLVNodeType.None) {
                            if (tlvEvalFactor.IsExpanded(e.Model)) {
                                tlvEvalFactor.Collapse(e.Model);
                            }
                            else {
                                tlvEvalFactor.Expand(e.Model);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// 单元格鼠标HOT事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_CellOver(object sender, CellOverEventArgs e) {

            var hti = e.HitTest;
            // A hit with UserData marks a clickable part of the cell, shown with a hand cursor.
            if (hti.UserData != null) {

                ((ObjectListView)sender).Cursor = Cursors.Hand;

            }
            else if (e.Column != null && e.ColumnIndex == 0) {

                ((ObjectListView)sender).Cursor = Cursors.Default;
                // 鼠标悬停于内容列时
                Graphics g = CreateGraphics();

                // 实际文本的宽度
                if (hintPrevObj != e.Item && g.MeasureString(e.Item.Text, Font).Width + 30 > e.Column.Width) {
                    hintPrevObj = e.Item;
                }
                g.Dispose();
            }
            else {
                ((ObjectListView)sender).Cursor = Cursors.Default;
                // Outside the content column and without UserData, tips are allowed again.
                CanShowTip = true;
            }

        }
        /// <summary>
        /// Last item whose text was measured as wider than its column; it is updated only when a
        /// different item overflows.
        /// </summary>
        object hintPrevObj = null;
        /// <summary>
        /// Row currently painted as hovered; cleared on leaving the list or moving onto empty
        /// space.
        /// </summary>
        OLVListItem preItem = null;

        /// <summary>
        /// Repaints the last hovered row so its hover look goes away once the pointer leaves the
        /// control.
        /// </summary>
        private void tlv_MouseLeave(object sender, EventArgs e) {
            if (preItem != null) {
                tlvEvalFactor.Invalidate(preItem.Bounds);
                preItem = null;

                ((ObjectListView)sender).Cursor = Cursors.Default;
                CanShowTip = true;
            }
        }
        // 鼠标悬停到item上时，改变背景颜色
        private void tlv_MouseMove(object sender, MouseEventArgs e) {
            // Invalidates only when the hovered row changes, so moving within one row causes no
            // repaint.
            ObjectListViewEx.OlvListViewHitTestInfo hot = tlvEvalFactor.OlvHitTest(e.X, e.Y);
            // 悬浮条目发生改变时
            if (hot.Item != null) {
                if (hot.Item != preItem) {
                    // 先将pre条目去除颜色
                    if (preItem != null) {
                        tlvEvalFactor.Invalidate(preItem.Bounds);
                    }
                    // 当前条目添加颜色
                    tlvEvalFactor.Invalidate(hot.Item.Bounds);
                    preItem = hot.Item;
                }
            }
            else {
                if (preItem != null) {
                    tlvEvalFactor.Invalidate(preItem.Bounds);
                    preItem = null;
                }

            }
        }
        /// <summary>
        /// 左侧菜单树选中条目发生更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_SelectedIndexChanged(object sender, EventArgs e) {
            // 评审因素
            if (this.tlvEvalFactor.SelectedObject is Factor) {
                // The label shows the factor name followed by Consts.EvaExplain, and Memo is cast
                // to string for the box.
                Factor selectedModel = (Factor)this.tlvEvalFactor.SelectedObject;
                this.lblFactorName.Text = string.Format("{0}{1}", selectedModel.Name,Consts.EvaExplain);
                this.txtFactorRemark.Text = (string)selectedModel.Memo;
            }
            else {
                // With no Factor selected, both fields are reset to the plain caption and empty
                // text.
                this.lblFactorName.Text = Consts.EvaExplain;
                this.txtFactorRemark.Text = "";
            }
        }

        private void tlvEvalFactor_CellToolTipShowing(object sender, ToolTipShowingEventArgs e) {
            // Marks the event as handled for column 1 (olvAction); other columns keep the list's
            // default tooltip handling.
            if (e.ColumnIndex == 1) {
                e.Handled = true;
            }
        }



        // 用于调整 treelistview 节点的显示
        public class TreeRenderEx : TreeListView.TreeRenderer {
            /// <summary>
            /// Renderer for the tree column that draws top-level node text in bold.
            /// </summary>
            public TreeRenderEx() {
            }

            protected override void DrawTextGdi(Graphics g, Rectangle r, string txt) {
                // Level 0 is the top-level node. The bold font is swapped in, and the finally
                // block restores the old font even if drawing throws, so later rows keep the
                // normal font. The using block then disposes the bold font.
                if (Branch.Level == 0) {
                    Font oldFont = this.Font;
                    using (Font boldFont = new Font(oldFont, FontStyle.Bold)) {
                        Font = boldFont;
                        try {
                            base.DrawTextGdi(g, r, txt);
                        }
                        finally {
                            Font = oldFont;
                        }
                    }
                    return;
                }
                base.DrawTextGdi(g, r, txt);
            }
        }
        #endregion
    }
}
