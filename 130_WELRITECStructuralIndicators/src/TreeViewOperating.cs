/*
 * Builds, edits and reads back trees of evaluation factors in two kinds of WinForms controls:
 * plain TreeView nodes whose Tag holds a Factor, and ObjectListView TreeListView rows whose model
 * objects are Factor instances linked through ChildFactorList. A TreeView is filled either from a
 * nested Factor list or from a flat DataTable whose rows are linked by pid and code columns. It is
 * then expanded and given image indexes, and the Get...FactorsList methods walk the nodes back
 * into Factor objects with fresh ids and levels. For a TreeListView, GetTreeObjects supplies the
 * root list, and the add, move and sibling-lookup methods change the Factor lists in place before
 * refreshing with SetObjects, ExpandAll and SelectedObject. A factor whose FactorType is "02"
 * counts as a float node, which changes its image and how sibling searches and TreeView moves
 * treat it. SetTreeStyle wires the child getters and a cell formatter that marks parents whose
 * weighted child scores do not add up to their own score.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    public class TreeViewOperating
    {
        /// <summary>
        /// Copy of the table given to InitTreeData; Recursive filters this copy on every call, so
        /// it has to be set before Recursive runs.
        /// </summary>
        private DataTable _treeTable;
        /// <summary>
        /// The four result lists are cleared and refilled by their Get...FactorsList method, so
        /// every call returns the same list instance and a list a caller kept from an earlier call
        /// is overwritten.
        /// </summary>
        private List<Factor> _complianceFactors;
        private List<Factor> _scoreFactors;
        private List<Factor> _priceFactors;
        private List<Factor> _boqFactors;
        /// <summary>
        /// Leaf counter for GetTreeViewNodeCount; it only ever grows, because nothing in this class
        /// sets it back to zero.
        /// </summary>
        private int _count = 0;

        public TreeViewOperating()
        {
            _treeTable = new DataTable();
            _complianceFactors = new List<Factor>();
            _scoreFactors = new List<Factor>();
            _priceFactors = new List<Factor>();
            _boqFactors = new List<Factor>();
        }

        //添加根节点
        public void InitTreeRoot(List<Factor> factorList, TreeView tv)//添加根节点
        {
            // Rebuilds the whole TreeView from a nested Factor list: each top-level factor becomes
            // a root node, and BuildTree adds its descendants before the root is attached.
            try
            {
                // Clearing first keeps repeated calls from appending a second copy of the tree.
                ClearTree(tv);
                foreach (Factor m in factorList)
                {
                    // The factor name becomes both the display text and the node key, so lookups
                    // by key find nodes by factor name.
                    TreeNode tnNew = new TreeNode(m.Name.ToString());
                    tnNew.Tag = m;
                    tnNew.Name = m.Name.ToString();
                    BuildTree(m.ChildFactorList, tnNew);
                    tv.Nodes.Add(tnNew);
                }
                // Images are assigned only after every node is attached, because BindingImages
                // reads tn.TreeView.Name and that is only available once the node belongs to the
                // control.
                ExpandTree(tv);
                SetTreeNodeImage(tv);
            }
            catch (Exception e)
            {
                // Any exception, such as a factor with a null Name or ChildFactorList, stops the
                // build and shows a message box; nodes added before the failure stay in the tree.
                MessageBox.Show("加载数据到树控件失败。原因：" + e.Message);
            }
        }

        /// <summary>
        /// Depth-first copy of a Factor subtree into TreeNodes, keeping list order; each node's Tag
        /// is the Factor itself, not a copy.
        /// </summary>
        private void BuildTree(List<Factor> factorList, TreeNode tn)
        {
            // An empty list adds nothing; a null list throws here, and the exception surfaces in
            // InitTreeRoot's catch.
            if (factorList.Count > 0)
            {
                foreach (Factor m in factorList)
                {
                    TreeNode tnNew = new TreeNode(m.Name.ToString());
                    tnNew.Tag = m;
                    tnNew.Name = m.Name.ToString();

                    tn.Nodes.Add(tnNew);

                    if (m.ChildFactorList.Count > 0)
                        BuildTree(m.ChildFactorList, tnNew);
                }
            }
        }

        /// <summary>
        /// Handler with the TreeView.DrawNode signature: selected nodes are painted by hand as
        /// white text on DodgerBlue, and every other node is left to default drawing.
        /// </summary>
        private void tv_DrawNode(Object sender, DrawTreeNodeEventArgs e) // 树节点选中时颜色改变
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.DodgerBlue, e.Node.Bounds);

                Font nodeFont = e.Node.NodeFont;
                // A node with no font of its own uses the font of the TreeView raising the event.
                if (nodeFont == null) nodeFont = ((TreeView)sender).Font;
                // Inflate widens the text rectangle by 2 pixels on the left and right, so text
                // near the edges is not clipped.
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }
            // The dotted focus frame is drawn whether or not the node is selected.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = DashStyle.Dot;
                    Rectangle focusBounds = e.Node.Bounds;
                    // The frame is shrunk by one pixel because DrawRectangle draws Width+1 by
                    // Height+1 pixels, which would otherwise put the right and bottom edges
                    // outside the node bounds.
                    focusBounds.Size = new Size(focusBounds.Width - 1, focusBounds.Height - 1);

                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                }
            }
        }

        public void ClearTree(TreeView tv)//清空树
        {
            try
            {
                // Failures here are logged and swallowed, so callers carry on with whatever nodes
                // remain.
                tv.Nodes.Clear();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
            }
        }

        public void InitTreeData(TreeView tv, DataTable dt)
        {
            try
            {
                DataView d1 = dt.DefaultView;

                // ToTable copies only the rows visible through the table's default view, in the
                // view's order, so any sort or RowFilter already on dt decides which nodes appear
                // and in what order.
                _treeTable = d1.ToTable();
                // An empty pid selects the top-level rows; passing a null parent node is valid
                // only for those.
                Recursive(tv, "", null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("", ex);
            }
        }

        /// <summary>
        /// Adds the rows whose pid equals the given value, then recurses with each row's code as
        /// the next pid. Example: row A (pid "", code "01") and row B (pid "01", code "0101") give
        /// root A with child B.
        /// </summary>
        private void Recursive(TreeView tv, string pid, TreeNode pNode)
        {
            try
            {
                DataView dv = new DataView(_treeTable);
                // Single quotes are doubled so that a code containing ' stays a valid RowFilter
                // literal; a null pid is treated as empty.
                dv.RowFilter = "pid = '" + (pid ?? "").Replace("'", "''") + "'";
                foreach (DataRowView dr in dv)
                {
                    // Whether a row is a root depends on its own pid column, not on pNode; a row
                    // with a non-empty pid always goes under pNode.
                    if (dr["pid"].ToString() == "")
                    {
                        TreeNode node = new TreeNode();
                        node.Text = dr["name"].ToString();
                        // The Tag may be null when GetBiddingFactor fails on this row; the node is
                        // still added.
                        Factor c = GetBiddingFactor(dr);
                        node.Tag = c;
                        tv.Nodes.Add(node);
                        Recursive(tv, dr["code"].ToString(), node);
                    }
                    else
                    {
                        TreeNode subNode = new TreeNode();
                        subNode.Text = dr["name"].ToString();
                        Factor c = GetBiddingFactor(dr);
                        subNode.Tag = c;
                        pNode.Nodes.Add(subNode);
                        Recursive(tv, dr["code"].ToString(), subNode);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
            }
        }

        /// <summary>
        /// Maps one row to a new Factor, column by column; PId comes from the pcode column, not
        /// from the pid column that Recursive uses for nesting.
        /// </summary>
        private static Factor GetBiddingFactor(DataRowView dv)
        {
            try
            {
                // Name and Memo go through an explicit conversion to Comm.Library.XML.CData, while
                // the other fields are stored as plain strings; a missing column throws and falls
                // into the catch.
                var tmpFactor = new Factor
                {
                    Name = (Comm.Library.XML.CData)dv["name"].ToString(),
                    Code = dv["code"].ToString(),
                    PId = dv["pcode"].ToString(),
                    Score = dv["score"].ToString(),
                    MinScore = dv["scoreMin"].ToString(),
                    MaxScore = dv["scoreMax"].ToString(),
                    Weight = dv["rate"].ToString(),
                    ContainId = dv["containId"].ToString(),
                    FactorType = dv["factorType"].ToString(),
                    Objective = dv["objective"].ToString(),
                    ScoreType = dv["scoreType"].ToString(),
                    EvalContent = dv["evalContent"].ToString(),
                    IsNeed = dv["isNeed"].ToString(),
                    IsLeaf = dv["isLeaf"].ToString(),
                    Memo = (Comm.Library.XML.CData)dv["remark"].ToString()
                };
                return tmpFactor;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
                // The error is logged and null is returned, so the node that calls this ends up
                // with no Factor tag.
                return null;
            }
        }

        public void ExpandTree(TreeView tv) //展开树节点
        {
            // Expands every level, including nodes added later only if this is called again.
            tv.ExpandAll();
        }

        public void SetTreeNodeImage(TreeView tv)//设置树形文件节点图片
        {
            try
            {
                // Walks only the top-level nodes, which always have no parent; BindingImages
                // handles everything below them.
                foreach (TreeNode tn in tv.Nodes)
                {
                    if (tn.Parent == null)
                        BindingImages(tn);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
            }
        }

        /// <summary>
        /// Image index scheme: 2 for float factors, 3 for roots in the tree whose Name equals the
        /// tvPriceFactors enum name, 0 for other roots and for nodes with children, and 1 for
        /// ordinary leaves.
        /// </summary>
        private void BindingImages(TreeNode tn)
        {
            try
            {
                // Enum.GetName gives the member name as text, and that text is compared with the
                // control's Name.
                string priceFactorName = Enum.GetName(typeof(TreeViewType), TreeViewType.tvPriceFactors);
                // The float test runs first, so a float root gets image 2 even in the price-factor
                // tree.
                if (tn.Parent == null && IsFloatNode(tn))
                {
                    tn.ImageIndex = 2;
                    tn.SelectedImageIndex = 2;
                }
                else if (tn.Parent == null && tn.TreeView.Name == priceFactorName)
                {
                    tn.ImageIndex = 3;
                    tn.SelectedImageIndex = 3;
                }
                else if (tn.Parent == null && tn.TreeView.Name != priceFactorName)
                {
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                }
                foreach (TreeNode node in tn.Nodes)
                {
                    // Child nodes always have a parent, so this branch in practice picks nodes
                    // that have children of their own.
                    if (node.Parent == null || node.Nodes.Count > 0)
                    {
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                    }
                    else if (node.Nodes.Count == 0 && IsFloatNode(node))
                    {
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                    }
                    else
                    {
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                    }
                    // On recursion the root checks at the top do not match, because the child has
                    // a parent; only its own children are given images there.
                    BindingImages(node);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
            }
        }

        /// <summary>
        /// Moves a TreeView node one step among its siblings by cloning it to the new spot and then
        /// removing the original; a float node directly after tn moves with it as a pair.
        /// </summary>
        public void TreeNodeMove(TreeView tv, TreeNode tn, TreeNodeMoveType tnmt)
        {
            try
            {
                TreeNode tnNew = new TreeNode();//创建实际需要的节点
                TreeNode tnFloatTmp = new TreeNode();//创建浮动节点
                TreeNode tnPrevNode = new TreeNode();//创建当前所在节点的前一兄弟节点
                TreeNode nNextNode = new TreeNode();//创建当前所在节点的后一兄弟节点
                TreeNode nDelNext = new TreeNode();//创建当前所在节点的后一兄弟节点（被删掉的）
                TreeNode nParent = new TreeNode();//创建克隆到的父节点
                //克隆
                tnNew = (TreeNode)tn.Clone();
                tnPrevNode = tn.PrevNode;
                nNextNode = tn.NextNode;
                // A float node just above tn belongs to the sibling before it, so moving up
                // targets that real sibling and lands above the pair.
                if (IsFloatNode(tnPrevNode))
                    tnPrevNode = tnPrevNode.PrevNode;
                // A float node directly after tn is kept: nDelNext is the original to delete
                // later, and tnFloatTmp is a clone that will be inserted next to tnNew.
                if (IsFloatNode(nNextNode))
                {
                    nDelNext = nNextNode;
                    tnFloatTmp = (TreeNode)nNextNode.Clone();
                    nNextNode = nNextNode.NextNode;
                }
                // If the next real sibling has its own float node, the target steps past it so
                // moving down does not split that pair.
                if (HasFloadNode(nNextNode))
                    nNextNode = nNextNode.NextNode;
                switch (tnmt)
                {
                    case TreeNodeMoveType.MoveUp:
                        if (tn.Parent == null)
                        {
                            // Example with siblings [P, T, F]: tnNew goes in at 0, giving [T', P,
                            // T, F]; P's index is now 1, so the float clone goes in at 1, giving
                            // [T', F', P, T, F]; the removals below leave [T', F', P].
                            tv.Nodes.Insert(tnPrevNode.Index, tnNew);
                            // tn is still in the tree at this point, so this checks its original
                            // float neighbour.
                            if (HasFloadNode(tn))
                                tv.Nodes.Insert(tnPrevNode.Index, tnFloatTmp);
                        }
                        else
                        {
                            tn.Parent.Nodes.Insert(tnPrevNode.Index, tnNew);
                            if (HasFloadNode(tn))
                                tn.Parent.Nodes.Insert(tnPrevNode.Index, tnFloatTmp);
                        }
                        break;
                    case TreeNodeMoveType.MoveDown:
                        if (tn.Parent == null)
                        {
                            // Example with [T, F, N]: nNextNode is N at index 2, so tnNew goes in
                            // at 3 and the float clone at 4, giving [T, F, N, T', F']; after the
                            // removals this is [N, T', F'].
                            tv.Nodes.Insert(nNextNode.Index + 1, tnNew);
                            if (HasFloadNode(tn))
                                tv.Nodes.Insert(tnNew.Index + 1, tnFloatTmp);
                        }
                        else
                        {
                            tn.Parent.Nodes.Insert(nNextNode.Index + 1, tnNew);
                            if (HasFloadNode(tn))
                                tn.Parent.Nodes.Insert(tnNew.Index + 1, tnFloatTmp);
                        }
                        break;
                }
                //所在结点删除掉
                if (HasFloadNode(tn))
                    nDelNext.Remove();
                // The originals are removed only after the clones are placed, because the insert
                // positions above are read from siblings that are still in place; the float
                // original, if any, is removed just before this line.
                tn.Remove();
                tv.Focus();
                // The clone replaces the original node, so selection moves to it.
                tv.SelectedNode = tnNew;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
            }
        }

        /// <summary>
        /// A float factor is one whose FactorType is "02", since 2.ToString("00") yields the
        /// two-digit text "02"; a null factor is not a float.
        /// </summary>
        public bool IsFloatNode(Factor factor) //判断当前节点是否为浮动保函节点
        {
            try
            {
                if (factor == null)
                    return false;
                bool result = (factor.FactorType == (2.ToString("00")));
                return result;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
                return false;
            }
        }

        /// <summary>
        /// Same test read from a node's Tag; a null or non-Factor Tag throws inside the try, which
        /// logs the error and returns false.
        /// </summary>
        public bool IsFloatNode(TreeNode currentNode) //判断当前节点是否为浮动保函节点
        {
            try
            {
                if (currentNode == null)
                    return false;
                bool result = (((Factor)currentNode.Tag).FactorType == (2.ToString("00")));
                return result;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
                return false;
            }
        }

        /// <summary>
        /// Tells whether the factor that follows this one in the TreeListView's top-level list is a
        /// float factor.
        /// </summary>
        public bool HasFloadNode(TreeListView treeListView, Factor factor)//判断当前节点有没带有浮动保函节点
        {
            try
            {
                // Only the root list is searched, so a nested factor is not found (IndexOf gives
                // -1) and the result is false.
                List<Factor> factorList = GetTreeObjects(treeListView);
                Factor nextFactor = null;
                int factorIndex = factorList.IndexOf(factor);
                // The last item has no successor, so nextFactor stays null and the result is
                // false.
                if (factorIndex >= 0 && factorIndex != factorList.Count - 1)
                {
                    nextFactor = factorList[factorIndex + 1];
                }

                if (factor == null)
                    return false;
                if (nextFactor == null)
                    return false;
                if (nextFactor.FactorType == (2.ToString("00")))
                    return true;
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
                return false;
            }
        }

        /// <summary>
        /// TreeNode version: true only when the node's next sibling carries a Factor with
        /// FactorType "02".
        /// </summary>
        public bool HasFloadNode(TreeNode currentNode)//判断当前节点有没带有浮动保函节点
        {
            try
            {
                if (currentNode == null)
                    return false;
                TreeNode floatNode = new TreeNode();
                floatNode = currentNode.NextNode;
                if (floatNode == null)
                    return false;
                if (((Factor)floatNode.Tag).FactorType == (2.ToString("00")))
                    return true;
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
                return false;
            }
        }

        public List<Factor> GetComplianceFactorsList(TreeView tv)
        {
            // These collectors have no try block, so an error such as a node whose Tag is not a
            // Factor reaches the caller.
            _complianceFactors.Clear();
            foreach (TreeNode tn in tv.Nodes)
            {
                var factor = tn.Tag as Factor;
                // Ids are regenerated on every call, so two calls on the same tree produce
                // different Id and PId values; Level is the node depth, which is "0" for roots.
                factor.Id = Guid.NewGuid().ToString("N");
                factor.Level = tn.Level.ToString();
                // GetFactors rebuilds the whole subtree under this factor from the current node
                // order, so moves made in the TreeView carry over into the returned model.
                GetFactors(tn, factor);
                _complianceFactors.Add(factor);
            }
            return _complianceFactors;
        }

        public List<Factor> GetScoreFactorsList(TreeView tv)
        {
            _scoreFactors.Clear();
            foreach (TreeNode tn in tv.Nodes)
            {
                var factor = tn.Tag as Factor;
                factor.Id = Guid.NewGuid().ToString("N");
                factor.Level = tn.Level.ToString();
                GetFactors(tn, factor);
                _scoreFactors.Add(factor);
            }
            return _scoreFactors;
        }

        public List<Factor> GetPriceFactorsList(TreeView tv)
        {
            _priceFactors.Clear();
            foreach (TreeNode tn in tv.Nodes)
            {
                // A direct cast is used here instead of as; a non-Factor Tag throws
                // InvalidCastException rather than a null reference error, and the rest of the
                // method works as in the two collectors above.
                var factor = (Factor)tn.Tag;
                factor.Level = tn.Level.ToString();
                factor.Id = Guid.NewGuid().ToString("N");
                GetFactors(tn, factor);
                _priceFactors.Add(factor);
            }
            return _priceFactors;
        }

        public List<Factor> GetBOQFactorsList(TreeView tv)
        {
            _boqFactors.Clear();
            foreach (TreeNode tn in tv.Nodes)
            {
                // Same steps as GetPriceFactorsList, collecting into the BOQ list instead.
                var factor = (Factor)tn.Tag;
                factor.Level = tn.Level.ToString();
                factor.Id = Guid.NewGuid().ToString("N");
                GetFactors(tn, factor);
                _boqFactors.Add(factor);
            }
            return _boqFactors;
        }

        /// <summary>
        /// Replaces factor.ChildFactorList with the Factors of tn's child nodes, in node order, and
        /// repeats this down the tree; factor.Id must already be set, because each child's PId is
        /// copied from it.
        /// </summary>
        private void GetFactors(TreeNode tn, Factor factor)
        {
            factor.ChildFactorList.Clear();
            foreach (TreeNode node in tn.Nodes)
            {
                var f = node.Tag as Factor;
                f.Level = node.Level.ToString();
                f.Id = Guid.NewGuid().ToString("N");
                // Example: a parent given Id "a1" gives each child PId "a1" before that child's
                // own new Id is passed on to its children.
                f.PId = factor.Id;
                GetFactors(node, f);
                factor.ChildFactorList.Add(f);
            }
        }

        /// <summary>
        /// Adds the number of leaf nodes under tns to _count; a node with children only recurses
        /// and is not counted itself.
        /// </summary>
        private void GetTreeViewNodeCount(TreeNodeCollection tns)
        {
            try
            {
                foreach (TreeNode node in tns)
                {
                    if (node.Nodes.Count > 0)
                        GetTreeViewNodeCount(node.Nodes);
                    else
                        _count++;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
            }
        }

        /// <summary>
        /// 判断当前节点下的子节点是否已经存在了该同名节点
        /// </summary>
        /// <param name="treeListView">目录树</param>
        /// <param name="factor">当前节点</param>
        /// <param name="str">新名称</param>
        /// <returns></returns>
        public static bool TreeNodeHasExists(TreeListView treeListView, Factor factor, string str)
        {
            // Checks only the siblings of factor, found through its parent; for a root factor, or
            // one not in the tree, the parent is null and the answer is always false.
            try
            {
                List<Factor> factorList = GetTreeObjects(treeListView);
                var parentFactor = GetParentFactor(factorList, factor);
                if (parentFactor == null)
                {
                    return false;
                }
                else
                {
                    // ReferenceEquals leaves the factor itself out, so keeping its current name is
                    // not reported as a duplicate; names are compared as strings, exactly and
                    // case-sensitively.
                    return parentFactor.ChildFactorList.Exists(x => (string)x.Name == str && !ReferenceEquals(x, factor));
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("", e);
                return false;
            }
        }


        /// <summary>
        /// 增加子节点
        /// </summary>
        /// <param name="tv">当前目录树</param>
        /// <param name="pfactor">父节点</param>
        /// <param name="nodeName">需要增加的父节点的名称</param>
        /// <returns>返回当前增加的节点</returns>
        public Factor AddNewSubNode(TreeListView tv, Factor pfactor, string nodeName, string nodeScoreType = "", string factorType = "", string bidPriceCode = "")
        {
            try
            {
                List<Factor> factorList = GetTreeObjects(tv);
                // CreateFactor on this helper builds the new Factor from a name and parent id.
                BiddingDocumentsOperating c = new BiddingDocumentsOperating("", false);
                if (pfactor == null)
                {
                    MessageBox.Show("请先选中节点。");
                    return null;
                }
                else
                {
                    // Levels count from "0" at the roots, so refusing a parent at "5" allows at
                    // most six levels.
                    if (pfactor.Level == "5")
                    {
                        MessageBox.Show("层级最高为六级");
                        return null;
                    }
                }

                // The scan starts again from the first child whenever one contains "新建节点" plus the
                // current number, so i ends as the lowest number not found. Example: children
                // "新建节点1" and "新建节点2" give i = 3.
                int i = 1;

                // 增加编号防止重名
                for (int index = 0; index < pfactor.ChildFactorList.Count; index++)
                {
                    if (pfactor.ChildFactorList[index].Name.ToString().Contains("新建节点" + i.ToString()))
                    {
                        i++;
                        index = -1;
                        continue;
                    }
                }

                string name = nodeName;
                // The number suffix is added only when the requested name is exactly the default;
                // any other name is used as given, even if a sibling already has it.
                if (string.Equals(nodeName, "新建节点"))
                {
                    name = nodeName + i.ToString();
                }

                string pId = "";
                if (pfactor != null)
                {
                    pId = pfactor.Id;
                }
                Factor newNode = c.CreateFactor(name, pId);

                // If CreateFactor gives null, the tree is left unchanged and null is returned.
                if(newNode == null)
                    return null;

                int tmpLevel = 0;
                // An unparsable parent level is read as 0, so the child gets level "1".
                int.TryParse(pfactor.Level, out tmpLevel);
                newNode.Level = (tmpLevel + 1).ToString();

                if (!string.IsNullOrEmpty(nodeScoreType))
                    newNode.ScoreType = nodeScoreType;

                if (!string.IsNullOrEmpty(factorType))
                    newNode.FactorType = factorType;

                // The new child takes the parent's EvalBidType whenever the parent has one.
                if (!string.IsNullOrEmpty(pfactor.EvalBidType))
                    newNode.EvalBidType = pfactor.EvalBidType;

                if (!string.IsNullOrEmpty(bidPriceCode))
                    newNode.BidPriceCode = bidPriceCode;

                if (pfactor.ChildFactorList == null)
                    pfactor.ChildFactorList = new List<Factor>();

                pfactor.ChildFactorList.Add(newNode);
                // The child was added to the parent's list in place, and SetObjects with the same
                // root list makes the control rebuild and show it.
                tv.SetObjects(factorList);
                tv.ExpandAll();
                tv.SelectedObject = newNode;
                tv.Focus();
                return newNode;
            }
            catch (Exception e)
            {
                MessageBox.Show("添加子节点失败，原因：" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 增加同级节点（如果选中节点，则在选中节点后增加同级节点，如果没有选中节点，则增加根节点）
        /// </summary>
        /// <param name="tv">当前目录树</param>
        /// <param name="nodeName">需要增加的父节点的名称</param>
        /// <returns>返回当前增加的节点</returns>
        public Factor AddRootNode(TreeListView tv, string nodeName, string scoreType = "", string factorType = "", string evalBidType = "", string bidPriceCode = "")
        {
            try
            {
                BiddingDocumentsOperating c = new BiddingDocumentsOperating("", false);
                List<Factor> factorList = GetTreeObjects(tv);
                // The selected factor decides where the new node goes: under the selection's
                // parent when it has one, otherwise at the end of the root list.
                var currFactor = tv.SelectedObject as Factor;

                Factor parentFactor = GetParentFactor(factorList, currFactor);

                int num = 1;
                // 增加编号防止重名
                if (currFactor != null && parentFactor != null)
                {
                    // Unlike AddNewSubNode, the numbering test uses nodeName itself, but the
                    // suffix is still added only for the default name below.
                    for (int index = 0; index < parentFactor.ChildFactorList.Count; index++)
                    {
                        if (parentFactor.ChildFactorList[index].Name.ToString().Contains(nodeName + num.ToString()))
                        {
                            num++;
                            index = -1;
                            continue;
                        }
                    }
                }
                else
                {
                    for (int index = 0; index < factorList.Count; index++)
                    {
                        if (factorList[index].Name.ToString().Contains(nodeName + num.ToString()))
                        {
                            num++;
                            index = -1;
                            continue;
                        }
                    }
                }

                string name = nodeName;
                if (string.Equals(nodeName, "新建节点"))
                {
                    name = nodeName + num.ToString();
                }

                string pId = "";
                if (parentFactor != null)
                {
                    pId = parentFactor.Id;
                }

                Factor newNode = c.CreateFactor(name, pId);
                // ScoreType is always set, even to an empty string, while the other optional
                // values are set only when given.
                newNode.ScoreType = scoreType;

                if (!string.IsNullOrEmpty(factorType))
                    newNode.FactorType = factorType;

                if (!string.IsNullOrEmpty(evalBidType))
                    newNode.EvalBidType = evalBidType;

                if (!string.IsNullOrEmpty(bidPriceCode))
                    newNode.BidPriceCode = bidPriceCode;

                if (currFactor != null && parentFactor != null)
                {
                    int tmpLevel = 0;
                    int.TryParse(parentFactor.Level, out tmpLevel);
                    // An unparsable parent level is read as 0, so the new sibling gets level "1".
                    newNode.Level = (tmpLevel + 1).ToString();

                    // The new node is appended at the end of the parent's children, not directly
                    // after the selected factor.
                    parentFactor.ChildFactorList.Add(newNode);
                    // The parent's EvalBidType replaces any evalBidType passed in.
                    newNode.EvalBidType = parentFactor.EvalBidType;
                    tv.SetObjects(factorList);
                    tv.ExpandAll();
                    tv.SelectedObject = newNode;
                }
                else
                {
                    // With no selection, or with a root selected, the node is added at the end of
                    // the top-level list as a level-0 factor.
                    newNode.Level = "0";
                    factorList.Add(newNode);
                    if (parentFactor != null)
                        newNode.EvalBidType = parentFactor.EvalBidType;
                    tv.SetObjects(factorList);
                    tv.ExpandAll();
                    tv.SelectedObject = newNode;
                }
                tv.Focus();

                return newNode;
            }
            catch (Exception e)
            {
                MessageBox.Show("添加节点失败，原因：" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 在标段界面初始化树控件
        /// </summary>
        /// <param name="tlv"></param>
        /// <param name="smallImageList"></param>
        public void SetTreeStyle_BidSection(TreeListView tlv, ImageList smallImageList)
        {
            // Styles a TreeListView for the bid-section screen: no borders, grid lines or header,
            // one selectable row at a time, and Consts.SelectBackColor with SKIN_BG text for the
            // selected row, whether or not the control has focus.
            tlv.BorderStyle = BorderStyle.None;
            tlv.GridLines = false;

            tlv.GridLineStyle.HasBottomLine = false;
            tlv.GridLineStyle.HasTopLine = false;
            tlv.GridLineStyle.HasLeftLine = false;
            tlv.GridLineStyle.HasRightLine = false;

            tlv.SmallImageList = smallImageList;
            //隐藏标题行
            tlv.HeaderMaximumHeight = 0;
            tlv.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            tlv.FullRowSelect = true;
            tlv.MultiSelect = false;
            tlv.ShowItemToolTips = true;
            //添加下级节点、同级节点后节点处于选中显示状态
            tlv.SelectedBackColor = Consts.SelectBackColor;
            tlv.SelectedForeColor = Colors.SKIN_BG;
            tlv.UnfocusedSelectedBackColor = Consts.SelectBackColor;
            tlv.UnfocusedSelectedForeColor = Colors.SKIN_BG;
            //进入页面其他未选中的行要显示原色
            HotItemStyle h = new HotItemStyle();
            h.BackColor = Colors.SKIN_BG;
            h.ForeColor = Colors.SKIN_FOREGROUND;
            tlv.HotItemStyle = h;

            tlv.UseHotItem = true;


            var renderer = tlv.TreeColumnRenderer;
            // Tree connector lines are turned off here, unlike SetTreeStyle, which draws them
            // dashed.
            renderer.IsShowLines = false;
            // While the control lacks focus, the selected row is repainted in the
            // unfocused-selection colours; each call to this method adds another handler to the
            // same control.
            tlv.FormatRow += delegate (object sender, FormatRowEventArgs e)
            {
                TreeListView treeListView = sender as TreeListView;
                if (!treeListView.Focused)
                {
                    if (e.Item.RowObject == treeListView.SelectedObject)
                    {
                        e.Item.BackColor = treeListView.UnfocusedSelectedBackColor;
                        e.Item.ForeColor = treeListView.UnfocusedSelectedForeColor;
                    }
                }
            };
        }

        /// <summary>
        /// 初始化树控件
        /// </summary>
        /// <param name="tlv"></param>
        /// <param name="smallImageList"></param>
        public static void SetTreeStyle(TreeListView tlv, ImageList smallImageList = null)
        {
            // Prepares a TreeListView to show Factor trees: visual style, child getters, and
            // per-cell formatting that checks scores. UseCellFormatEvents must be on for the
            // FormatCell handler below to be raised.
            tlv.BorderStyle = BorderStyle.None;
            tlv.UseCellFormatEvents = true;
            tlv.GridLines = false;

            tlv.GridLineStyle.HasBottomLine = false;
            tlv.GridLineStyle.HasTopLine = false;
            tlv.GridLineStyle.HasLeftLine = false;
            tlv.GridLineStyle.HasRightLine = false;

            tlv.SmallImageList = smallImageList;
            //隐藏标题行
            tlv.HeaderMaximumHeight = 0;
            tlv.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            tlv.FullRowSelect = true;
            tlv.MultiSelect = false;
            tlv.ShowItemToolTips = true;
            //添加下级节点、同级节点后节点处于选中显示状态
            tlv.SelectedBackColor = Colors.SKIN_BG;
            tlv.SelectedForeColor = Colors.SKIN_FOREGROUND;
            tlv.UnfocusedSelectedBackColor = Colors.SKIN_BG;
            tlv.UnfocusedSelectedForeColor = Colors.SKIN_FOREGROUND;
            //进入页面其他未选中的行要显示原色
            HotItemStyle h = new HotItemStyle();
            h.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            h.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_FOREGROUND;
            tlv.HotItemStyle = h;

            tlv.UseHotItem = true;


            var renderer = tlv.TreeColumnRenderer;
            // Connector lines are drawn as thin grey dashes.
            renderer.LinePen = new Pen(Color.FromArgb(109, 109, 109), 0.5f);
            renderer.LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;


            //是否展开，没有子节点的表示叶子节点不需要展开
            tlv.CanExpandGetter = delegate (object obj)
            {
                // Only Factor objects with HasChildFactor true get an expander; null or any other
                // object is treated as a leaf.
                if (obj != null)
                {
                    if (obj is Factor)
                    {
                        return ((Factor)obj).HasChildFactor;
                    }
                }
                return false;
            };

            //如何获取子节点，返回List列表
            tlv.ChildrenGetter = delegate (object obj)
            {
                // The live ChildFactorList is returned, so edits to that list appear after the
                // next SetObjects or refresh.
                if (obj != null)
                {
                    if (obj is Factor)
                    {
                        return ((Factor)obj).ChildFactorList;
                    }
                }
                return null;
            };

            // Same unfocused-selection repaint as in SetTreeStyle_BidSection.
            tlv.FormatRow += delegate (object sender, FormatRowEventArgs e)
                {
                    TreeListView treeListView = sender as TreeListView;
                    if (!treeListView.Focused)
                    {
                        if (e.Item.RowObject == treeListView.SelectedObject)
                        {
                            e.Item.BackColor = treeListView.UnfocusedSelectedBackColor;
                            e.Item.ForeColor = treeListView.UnfocusedSelectedForeColor;
                        }
                    }
                };

            tlv.FormatCell += new EventHandler<FormatCellEventArgs>(delegate (object sender, FormatCellEventArgs e)
            {
                TreeListView treeListView = sender as TreeListView;
                treeListView.SelectedForeColor = Colors.SKIN_FOREGROUND;//只是为了防止前面的变成橙色了，如果不这样，展开结点会显示橙色
                // Rows without a Factor model keep the colours they have already been given.
                if (e.Model == null)
                    return;
                Factor factor = e.Model as Factor;
                if (factor == null)
                    return;

                // Factors with ScoreType "03" are not checked, so they never get the warning
                // colour or tooltip.
                if (string.Equals(factor.ScoreType, "03"))
                    return;

                // A parent whose weighted child scores do not match its own score is shown in
                // OrangeRed with a tooltip; SelectedForeColor is set for the whole control, so its
                // value follows whichever row was formatted last.
                if (!TreeViewOperating.CheckChildNodeTotal(factor))
                {
                    e.SubItem.ForeColor = Color.OrangeRed;
                    if (e.Item.RowObject == treeListView.SelectedObject)
                    {
                        treeListView.SelectedForeColor = Color.OrangeRed;
                    }
                    else
                    {
                        treeListView.SelectedForeColor = Colors.SKIN_FOREGROUND;
                    }
                    e.Item.ToolTipText = "子指标分值之和与当前指标分值不相等";
                }
                else
                {
                    //显示正常颜色
                    if (e.Item.RowObject == treeListView.SelectedObject)
                    {
                        e.SubItem.ForeColor = treeListView.UnfocusedSelectedForeColor;
                    }
                    else
                    {
                        e.SubItem.ForeColor = treeListView.ForeColor;
                    }
                    e.Item.ToolTipText = "";
                }
            });

        }

        public void SetTreeImage(OLVColumn col, TreeListView treeListView)
        {
            // Image scheme for TreeListView rows: a root (empty PId) is 2 if float, 3 in the tree
            // named after tvPriceFactors, otherwise 0; a non-root with children is 0, a float leaf
            // is 2, and any other leaf is 1.
            col.ImageGetter = (rowObj) =>
            {
                if (rowObj == null || !(rowObj is Factor))
                {
                    return null;
                }
                else
                {
                    string priceFactorName = Enum.GetName(typeof(TreeViewType), TreeViewType.tvPriceFactors);
                    Factor factor = rowObj as Factor;
                    // A factor counts as a root when its PId is empty, not by where it sits in the
                    // control.
                    if (string.IsNullOrEmpty(factor.PId) && factor.FactorType == (2.ToString("00")))
                    {
                        return 2;
                    }
                    else if (string.IsNullOrEmpty(factor.PId) && treeListView.Name == priceFactorName)
                    {
                        return 3;
                    }
                    else if (string.IsNullOrEmpty(factor.PId) && treeListView.Name != priceFactorName)
                    {
                        return 0;
                    }
                    else if (string.IsNullOrEmpty(factor.PId) || factor.HasChildFactor)
                    {
                        return 0;
                    }
                    else if (!factor.HasChildFactor && factor.FactorType == (2.ToString("00")))
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }
                }
            };
        }

        /// <summary>
        /// 检查子节点总和分数是否与父节点分值相等
        /// </summary>
        /// <returns></returns>
        public static bool CheckChildNodeTotal(Factor factor)
        {
            //只有非叶子节点才校验，其他返回true
            if (!factor.HasChildFactor)
                return true;

            decimal factorSocre = 0;
            // Scores are parsed with the current culture, so the decimal and thousands separators
            // follow system settings; unparsable text counts as 0.
            decimal.TryParse(factor.Score, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out factorSocre);

            decimal childtmpScore = 0;
            foreach (WELRITEC.BaseModel.EvaluationFactors.Factor childFactor in factor.ChildFactorList) 
            {
                decimal childScore = 0;
                decimal.TryParse(childFactor.Score, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out childScore);

                decimal weight = 0;
                decimal.TryParse(childFactor.Weight, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out weight);

                // Example: parent Score "100", child one Score "80" Weight "50" gives 40, child
                // two Score "60" with no weight gives 60; the total of 100 matches, so the check
                // passes.
                if (weight != 0)
                    childScore = (childScore * weight) / 100;
                childtmpScore += childScore;
            }

            // The child sum must equal the parent's score exactly as decimals.
            return childtmpScore == factorSocre;
        }

        /// <summary>
        /// 获取在同级节点中，当前节点的前一节点
        /// </summary>
        /// <returns></returns>
        public static Factor GetPrevNode(TreeListView treeListView, Factor currFactor)
        {
            // Finds the sibling just before currFactor: in the root list when it has no parent,
            // otherwise in the parent's ChildFactorList; the first sibling has no previous one, so
            // the result is null.
            List<Factor> factorList = GetTreeObjects(treeListView);
            if (factorList == null || factorList.Count == 0)
            {
                return null;
            }
            // GetParentFactor searches from the roots down, so the result is the direct parent at
            // any depth.
            var parentFactor = GetParentFactor(factorList, currFactor);
            if (parentFactor == null || parentFactor.ChildFactorList == null)
            {
                if (factorList.IndexOf(currFactor) != 0)
                {
                    return factorList[factorList.IndexOf(currFactor) - 1];
                }
                else
                    return null;
            }
            else
            {
                if (parentFactor.ChildFactorList.IndexOf(currFactor) != 0)
                {
                    return parentFactor.ChildFactorList[parentFactor.ChildFactorList.IndexOf(currFactor) - 1];
                }
                return null;
            }

        }

        /// <summary>
        /// 获取在同级节点中，当前节点的后一节点
        /// </summary>
        /// <returns></returns>
        public Factor GetNextNode(TreeListView treeListView, Factor currFactor)
        {
            // Mirror of GetPrevNode: returns the following sibling, or null for the last one in
            // its list.
            List<Factor> factorList = GetTreeObjects(treeListView);
            if (factorList == null || factorList.Count == 0)
            {
                return null;
            }
            var parentFactor = GetParentFactor(factorList, currFactor);
            if (parentFactor == null || parentFactor.ChildFactorList == null)
            {
                if (factorList.IndexOf(currFactor) != factorList.Count - 1)
                {
                    return factorList[factorList.IndexOf(currFactor) + 1];
                }
                else
                    return null;
            }
            else
            {
                if (parentFactor.ChildFactorList.IndexOf(currFactor) != parentFactor.ChildFactorList.Count - 1)
                {
                    return parentFactor.ChildFactorList[parentFactor.ChildFactorList.IndexOf(currFactor) + 1];
                }
                return null;
            }
        }

        public bool HasNextNodeWithOutFloatNode(TreeListView treeListView, Factor currFactor)
        {
            try
            {
                // Skips float siblings one at a time. Example: for siblings [A, F1, F2, B] the
                // answer for A is true, and for [A, F] it is false.
                Factor nextFactor = GetNextNode(treeListView, currFactor);
                bool result = false;
                if (nextFactor == null)
                    return false;
                if (nextFactor.FactorType != (2.ToString("00")))
                    return true;
                result = HasNextNodeWithOutFloatNode(treeListView, nextFactor);
                return result;
            }
            catch (Exception e)
            {
                MessageBox.Show("判断当前节点后面有无节点存在失败，原因：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 上移节点
        /// </summary>
        /// <returns></returns>
        public void MoveUpTreeNode(TreeListView tv)
        {
            try
            {
                // Moves the selected factor one place earlier in its sibling list by editing the
                // model, then rebuilds the control; float partners do not move with it, unlike in
                // TreeNodeMove.
                List<Factor> factorList = GetTreeObjects(tv);
                var currFactor = tv.SelectedObject as Factor;
                if (currFactor == null)
                {
                    return;
                }
                var parentFactor = GetParentFactor(factorList, currFactor);
                // Root factors have no parent, so their sibling list is the root list itself.
                var childList = factorList;

                if (parentFactor != null && parentFactor.HasChildFactor)
                {
                    childList = parentFactor.ChildFactorList;
                }
                // The target index is worked out before the remove; for a move up, removing the
                // item does not shift earlier positions. Example: [A, B, C] with C selected gives
                // index 1 and then [A, C, B]; the first item stays where it is.
                int index = childList.IndexOf(currFactor) - 1;
                if (index < 0)
                {
                    index = 0;
                }
                childList.Remove(currFactor);
                childList.Insert(index, currFactor);
                tv.SetObjects(factorList);
                tv.ExpandAll();
                // Selection is set again after SetObjects so the moved factor stays highlighted.
                tv.SelectedObject = currFactor;
            }
            catch (Exception e)
            {
                MessageBox.Show("上移节点失败，原因：" + e.Message);
            }
        }

        /// <summary>
        /// 下移节点
        /// </summary>
        /// <param name="tv"></param>
        public void MoveDownTreeNode(TreeListView tv)
        {
            try
            {
                List<Factor> factorList = GetTreeObjects(tv);
                var currFactor = tv.SelectedObject as Factor;
                if (currFactor == null)
                {
                    return;
                }
                var parentFactor = GetParentFactor(factorList, currFactor);
                var childList = factorList;

                if (parentFactor != null && parentFactor.HasChildFactor)
                {
                    childList = parentFactor.ChildFactorList;
                }
                // Example: [A, B, C] with A selected gives index 1; after the remove, [B, C]
                // becomes [B, A, C]. For C, index 3 is limited to 2 and the list ends up
                // unchanged.
                int index = childList.IndexOf(currFactor) + 1;
                if (index > childList.Count - 1)
                {
                    index = childList.Count - 1;
                }
                childList.Remove(currFactor);
                childList.Insert(index, currFactor);
                tv.SetObjects(factorList);
                tv.ExpandAll();
                tv.SelectedObject = currFactor;
            }
            catch (Exception e)
            {
                MessageBox.Show("上移节点失败，原因：" + e.Message);
            }
        }


        /// <summary>
        /// 获取指定节点的父节点
        /// </summary>
        /// <param name="factorList"></param>
        /// <param name="currFactor"></param>
        /// <returns></returns>
        public static Factor GetParentFactor(List<Factor> factorList, Factor currFactor)
        {
            // Depth-first search for the factor whose ChildFactorList contains currFactor; roots,
            // factors not in the tree, and null give null.
            if (factorList == null || factorList.Count == 0 || currFactor == null)
            {
                return null;
            }
            foreach (var factor in factorList)
            {
                // A match at this level is returned before deeper levels are searched.
                if (factor.HasChildFactor && factor.ChildFactorList.Contains(currFactor))
                {
                    return factor;
                }
                else if (factor.HasChildFactor)
                {
                    Factor f = GetParentFactor(factor.ChildFactorList, currFactor);
                    if (f != null)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        #region Static Functions

        /// <summary>
        /// 取得课题树所有项
        /// </summary>
        /// <returns></returns>
        public static List<Factor> GetTreeObjects(TreeListView treeListView)
        {
            // Copies the control's top-level Factors into a new list; adding to or removing from
            // that list changes nothing until SetObjects, but the Factor objects are shared, so
            // edits to their ChildFactorList change the shown tree.
            List<Factor> outList = new List<Factor>();
            //判断树型结构是否有数据源
            ArrayList allData = treeListView.Objects as ArrayList;
            // If the control's Objects is empty, or is not an ArrayList, the result is an empty
            // list.
            if (allData == null || allData.Count == 0)
            {
                return outList;
            }
            foreach (var data in allData)
            {
                // An object that is not a Factor is added as a null entry, which keeps the indexes
                // aligned with the control's own list.
                outList.Add(data as Factor);
            }
            return outList;
        }

        #endregion
    }
}
