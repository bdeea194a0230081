/*
 * Shows a scoring-factor tree with a panel below it that holds the selected factor's name and
 * read-only memo. The constructor runs InitializeComponent and then InitComponent, which installs
 * the expand and children callbacks. InitData takes the bill factor from the EvalFactorHelper
 * singleton, and LoadData adds it as the only root, selects the first row and expands everything.
 * Mouse handlers keep the hovered row in preItem so that the old and new rows are repainted. A
 * change of selection refreshes the label and the memo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WELRITEC.Res;
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using ObjectListViewEx;
using Comm.Controls.VCL;

namespace WELRITEC.BillForm.Controls
{
    /// <summary>
    /// 评分细则控件
    /// </summary>
    public partial class CtrlBillFactor : UserControl
    {
        #region Internal Class & Enum
        /// <summary>
        /// Kind of a tree node as decided by GetNodeType. That method returns only Root, Category
        /// or EvalFactor, so the None check in tlv_CellClick never matches a value it produces.
        /// </summary>
        [Serializable, Flags, System.Runtime.InteropServices.ComVisible(true)]
        public enum OLVNodeType
        {
            /// <summary>
            /// 无
            /// </summary>
            None=0,
            /// <summary>
            /// 评分表根目录：类别划分
            /// </summary>
            Root=1,
            /// <summary>
            /// 评分条款类别
            /// </summary>
            Category=2,
            /// <summary>
            /// 评分条款项
            /// </summary>
            EvalFactor=3,
        }
        /// <summary>
        /// Action kinds for a tree node. Every value is a distinct power of two, None included.
        /// </summary>
        [Serializable, Flags, System.Runtime.InteropServices.ComVisible(true)]
        public enum OLVActionType
        {
            //  TreeNode项目操作类型
            /// <summary>
            /// 打分子评分点
            /// </summary>
            MarkPoint = 2,
            /// <summary>
            /// 挂钩子评分点
            /// </summary>
            BandFactor = 4,
            /// <summary>
            /// 修改子评分点名称
            /// </summary>
            EditPointName = 8,
            /// <summary>
            /// 无
            /// </summary>
            None = 1024,
        }
        /// <summary>
        /// Draws node text exactly as the base tree renderer does.
        /// </summary>
        public class TreeRenderEx : TreeListView.TreeRenderer
        {
            protected override void DrawTextGdi(Graphics g, Rectangle r, string txt)
            {
                base.DrawTextGdi(g, r, txt); 
            }
        } 
        #endregion

        #region Field
        /// <summary>
        /// Set back to true when the pointer moves to a column other than the first or leaves the
        /// list.
        /// </summary>
        private bool CanShowTip = true;
        /// <summary>
        /// Last row whose text was measured as too wide for the first column. Remembering it stops
        /// the same row from being handled again on every CellOver.
        /// </summary>
        private object hintPrevObj = null;
        private EvalFactorHelper evalFactorHelper;
        private ObjectListViewEx.FlagRendererEx flagRender;
        private Factor billFactor;
        private OLVColumn olvData;
        private OLVColumn olvAction;
        /// <summary>
        /// Row under the mouse at the last move. It is repainted and cleared when the pointer moves
        /// to another row or leaves.
        /// </summary>
        private OLVListItem preItem = null;

        //  TreeNode 回调事件登记处
        private static TreeListView.CanExpandGetterDelegate canExpandGetter = null;
        private static TreeListView.ChildrenGetterDelegate childrenGetter = null;

        #endregion

        #region Property
        #endregion

        #region 构造函数
        public CtrlBillFactor()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it configures tlvEvalFactor, which that
            // call creates.
            InitComponent();
        }
        #endregion

        #region 私有函数
        public void InitComponent()
        {
            this.tlvEvalFactor.TreeColumnRenderer.IsShowLines = false;
            //  评分表：评分条款类型列表
            this.tlvEvalFactor.CanExpandGetter = delegate(object x)
            {
                try
                {
                    // Only a Factor with HasChildFactor set is expandable. Any other object, or an
                    // exception, yields false, so the row is drawn as a leaf.
                    if (x is Factor)
                    {
                        Factor model = x as Factor;
                        if (model.HasChildFactor)
                        {       //  含有子项：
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
            // Returns ChildFactorList only when HasChildFactor is true, and null otherwise. A
            // non-Factor model makes model null, so the property access throws; the exception is
            // logged and null is returned.
            tlvEvalFactor.ChildrenGetter = delegate(object x)
            {
                try
                {
                    Factor model = x as Factor;
                    if (model.HasChildFactor == true)
                    {       //  含有子项：
                        return model.ChildFactorList;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    return null;
                }
                return null;
            };

        }
        public void InitData()
        {
            // The helper is a singleton, so every control shares the same bill factor source.
            evalFactorHelper = EvalFactorHelper.Instance();
            billFactor = evalFactorHelper.GetBillFactor();
            this.LoadData();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void LoadData()
        {
            // Clearing first keeps a repeated LoadData from adding a second copy of the root.
            this.tlvEvalFactor.ClearObjects();

            this.tlvEvalFactor.AddObject(this.billFactor);
            // With at least one row, selects the root row and expands the whole tree.
            if (this.tlvEvalFactor.Items.Count > 0)
            {
                this.tlvEvalFactor.Items[0].Selected = true;
                this.tlvEvalFactor.ExpandAll();
            }
        }
        private OLVNodeType GetModelType(object x)
        {
            return GetNodeType(x);
        }
        /// <summary>
        /// Expects a Factor. Children decide first: a factor with children is Category even when
        /// its Id is "00". A leaf is Root only for the exact Ids "00", "01" and "02", so a leaf
        /// with Id "0101" is EvalFactor.
        /// </summary>
        public static OLVNodeType GetNodeType(object x)
        {
            Factor model = x as Factor;
            if (model.HasChildFactor)
            {       //  含有子项：
                return OLVNodeType.Category;
            }
            else
            {
                if (model.Id == "00")
                {       //  采购评分办法
                    return OLVNodeType.Root;
                }
                else if (model.Id == "01")
                {       //  商务评分办法
                    return OLVNodeType.Root;
                }
                else if (model.Id == "02")
                {       //  技术评分办法
                    return OLVNodeType.Root;
                }
                else
                {
                    return OLVNodeType.EvalFactor;
                }
            }
        }
        #endregion

        #region Events
        private void tlv_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null)
                    return;

                // Only a double click whose hit test carries no user data toggles the node.
                // Exceptions, including those thrown by GetNodeType, are logged here.
                if (e.ClickCount == 2)
                {
                    if (e.HitTest.UserData == null)
                    {
                        OLVNodeType modelType = GetModelType(e.Model);
                        if (modelType == OLVNodeType.None)
                            return;
                        // Collapses an expanded node and expands a collapsed one.
                        if (this.tlvEvalFactor.IsExpanded(e.Model))
                        {
                            this.tlvEvalFactor.Collapse(e.Model);
                        }
                        else
                        {
                            this.tlvEvalFactor.Expand(e.Model);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        private void tlv_CellOver(object sender, CellOverEventArgs e)
        {
            OlvListViewHitTestInfo info = e.HitTest;
            // Hit-test user data switches the cursor to a hand.
            if (info.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                if (e.Column != null && e.ColumnIndex == 0)
                {
                    //计算当前文字的长度是否超出了列宽
                    using (Graphics g = this.CreateGraphics())
                    {
                        // Adds a 30-pixel margin to the measured text width. For example, text 140
                        // px wide gives 170, which exceeds a 160-px column, so the row is recorded
                        // once and the handler returns.
                        if(hintPrevObj != e.Item && g.MeasureString(e.Item.Text, this.Font).Width + 30 > e.Column.Width)
                        {
                            hintPrevObj = e.Item;
                            return;
                        }
                    }
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Default;
                    // Reached only for columns other than the first; the cursor is reset as well.
                    this.CanShowTip = true;
                }
            }
        }
        private void tlv_MouseLeave(object sender, EventArgs e)
        {
            if (preItem != null)
            {
                // Repaints the last hovered row so that its hover drawing is removed.
                this.tlvEvalFactor.Invalidate(preItem.Bounds);
                preItem = null;
                ((ObjectListView)sender).Cursor = Cursors.Default;
                this.CanShowTip = true;
            }
        }
        private void tlv_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests at the mouse position to find the row under the pointer.
            OlvListViewHitTestInfo info = this.tlvEvalFactor.OlvHitTest(e.X, e.Y);
            if (info.Item != null)
            {
                // Repaints only when the hovered row changes, invalidating the old row and the new
                // one.
                if (info.Item != preItem)
                {
                    if (preItem != null)
                    {
                        this.tlvEvalFactor.Invalidate(preItem.Bounds);
                    }
                    this.tlvEvalFactor.Invalidate(info.Item.Bounds);
                    preItem = info.Item;
                }
            }
            else
            {
                if (preItem != null)
                {
                    this.tlvEvalFactor.Invalidate(preItem.Bounds);
                    preItem = null;
                }
            }
        }
        private void tlv_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a Factor, the label shows its name followed by the localized explanation text,
            // and the memo box shows Memo cast to string.
            if (this.tlvEvalFactor.SelectedObject is Factor)
            {
                Factor factor=this.tlvEvalFactor.SelectedObject as Factor;
                this.lblFactorName.Text = string.Format("{0}{1}", factor.Name, Consts.EvaExplain);
                this.txtFactorRemark.Text = (string)factor.Memo;
            }
            else
            {
                // With no Factor selected, the label and memo box go back to their defaults.
                this.lblFactorName.Text = Consts.EvaExplain;
                this.txtFactorRemark.Text = "";
            }
        }

        private void tlvEvalFactor_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Suppresses the cell tooltip for the second column, the action column.
            if (e.ColumnIndex == 1)
            {
                e.Handled = true;
            }
        }
        #endregion


    }
}
