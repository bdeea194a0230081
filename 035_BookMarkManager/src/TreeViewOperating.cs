/*
 * Fills a WinForms TreeView from either a nested DataItem list or a flat parent-child DataTable,
 * tagging each node with a DataItem. It also offers helpers to expand the tree, assign image
 * indexes by whether a node has children, custom-draw selection, reorder siblings and read the
 * tree back into a DataItem hierarchy. The two loading methods show a message box on failure
 * instead of throwing, and several other helpers swallow their exceptions. _treeTable holds the
 * copy of the table walked during InitTreeData, and _count accumulates leaf counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BookMarkManager
{
    /// <summary>
    /// 辅助类：树中的相关方法
    /// </summary>
    public class TreeViewOperating
    {
        private DataTable _treeTable;       //树
        /// <summary>
        /// Never reset in this class, so repeated GetTreeViewNodeCount calls add to the earlier
        /// total.
        /// </summary>
        private int _count = 0;             //子节点数

        public TreeViewOperating()
        {
            //初始化树形表格
            _treeTable = new DataTable();
        }

        /// <summary>
        /// 初始化树根
        /// </summary>
        /// <param name="factorList"></param>
        /// <param name="tv"></param>
        public void InitTreeRoot(List<DataItem> factorList, TreeView tv)
        {
            try
            {
                // Clearing first makes this call replace the view's contents rather than append to
                // them.
                ClearTree(tv);//清空treeview

                foreach (DataItem df in factorList)
                {
                    // DataItemName serves as both Text and Name, so nodes can later be looked up
                    // by name through Nodes.Find or the collection's string indexer.
                    TreeNode tn = new TreeNode(df.DataItemName.ToString());

                    tn.Tag = df;
                    tn.Name = df.DataItemName.ToString();
                    BuildTree(df.DataItemList, tn);
                    tv.Nodes.Add(tn);
                }

                // Images are assigned only after the whole tree exists, because the index chosen
                // depends on whether a node has children.
                ExpandTree(tv);
                SetTreeNodeImage(tv);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据到树控件失败。原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 遍历并初始化树
        /// </summary>
        /// <param name="factorList"></param>
        /// <param name="tn"></param>
        private void BuildTree(List<DataItem> factorList, TreeNode tn)
        {
            // An empty list adds nothing; a null list throws, and the exception surfaces as
            // InitTreeRoot's message box.
            if (factorList.Count > 0)
            {
                foreach (DataItem df in factorList)
                {
                    TreeNode tnTemp = new TreeNode(df.DataItemName.ToString());
                    tnTemp.Tag = df;
                    tnTemp.Name = df.DataItemName.ToString();
                    tn.Nodes.Add(tnTemp);
                    // Recursion descends only into non-empty child lists, so tree depth follows
                    // the data's nesting.
                    if (df.DataItemList.Count > 0)
                        BuildTree(df.DataItemList, tnTemp);
                }
            }
        }

        /// <summary>
        /// A selected node gets a DodgerBlue fill with white text, drawn in its own font or else
        /// the tree's font, with the text rectangle widened 2 pixels on each side. Any other node
        /// falls back to default drawing. The handler only has effect when the TreeView uses an
        /// owner-draw DrawMode and this method is subscribed to DrawNode.
        /// </summary>
        private void tv_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            //选中的节点背景蓝底白字
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.DodgerBlue, e.Node.Bounds);
                Font nodeFont = e.Node.NodeFont;

                if (nodeFont == null) nodeFont = ((TreeView)sender).Font;
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }

            //绘制焦点边框
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = DashStyle.Dot;
                    Rectangle rectFocus = e.Node.Bounds;
                    // Shrinking by one pixel keeps the dotted border inside the node bounds,
                    // because DrawRectangle draws one pixel past the given width and height.
                    rectFocus.Size = new Size(rectFocus.Width - 1, rectFocus.Height - 1);

                    e.Graphics.DrawRectangle(focusPen, rectFocus);
                }
            }
        }

        /// <summary>
        /// 清空Treenode
        /// </summary>
        /// <param name="tv"></param>
        public void ClearTree(TreeView tv)
        {
            try
            {
                //清除树中结点
                tv.Nodes.Clear();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 使用数据填充树
        /// </summary>
        /// <param name="tv">Treeview</param>
        /// <param name="dt">数据源</param>
        public void InitTreeData(TreeView tv, DataTable dt)
        {
            try
            {
                //默认视图
                DataView dv = dt.DefaultView;
                // ToTable copies the rows as the default view presents them, so its sort order
                // becomes sibling order, and later changes to dt do not affect the walk.
                _treeTable = dv.ToTable();

                //递归树
                Recursive(tv, "", null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据到树控件失败。原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 遍历生成树
        /// </summary>
        private void Recursive(TreeView tv, string pid, TreeNode pNode)
        {
            try
            {
                //查询指定parentId和除根目录以外的数据
                DataView dv = new DataView(_treeTable);
                // Single quotes are doubled to suit the filter syntax, e.g. pid a'b becomes pid =
                // 'a''b'. Each row's code later becomes the pid filter for its children.
                dv.RowFilter = "pid = '" + pid.Replace("'", "''") + "'";//筛选pid为父结点Ide的所有行

                //遍历节点创建其子节点
                foreach (DataRowView drv in dv)
                {
                    //输出数据;
                    if (drv["pid"].ToString() == "")    //根节点增加至treeview
                    {
                        // A row with an empty pid goes straight into tv.Nodes. Any other row goes
                        // under pNode, the node of the row whose code matched its pid.
                        TreeNode tn = new TreeNode();
                        tn.Text = drv["name"].ToString();
                        DataItem df = GetBiddingFactor(drv);
                        tn.Tag = df;
                        tv.Nodes.Add(tn);

                        //递归
                        Recursive(tv, drv["code"].ToString(), tn);
                    }
                    else
                    {
                        TreeNode tn = new TreeNode();
                        tn.Text = drv["name"].ToString();
                        DataItem df = GetBiddingFactor(drv);
                        tn.Tag = df;
                        pNode.Nodes.Add(tn);

                        //递归
                        Recursive(tv, drv["code"].ToString(), tn);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing passes the error out through every level of recursion to
                // InitTreeData, which shows it.
                throw;
            }
        }

        /// <summary>
        /// 根据行将得到分数点
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        private static DataItem GetBiddingFactor(DataRowView dv)
        {
            try
            {
                // Only name and id are copied. If either column is missing, the exception yields
                // null and the node gets a null Tag.
                DataItem resultFactor = new DataItem();
                resultFactor.DataItemName = dv["name"].ToString();
                resultFactor.DataItemId = dv["id"].ToString();
                return resultFactor;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 展开树
        /// </summary>
        /// <param name="tv"></param>
        public void ExpandTree(TreeView tv)
        {
            tv.ExpandAll();
        }

        /// <summary>
        /// 设置结点图像
        /// </summary>
        /// <param name="tv"></param>
        public void SetTreeNodeImage(TreeView tv)
        {
            try
            {
                // Only top-level nodes are visited here; BindingImages recurses below each of
                // them.
                foreach (TreeNode item in tv.Nodes)
                {
                    if (item.Parent == null)
                        BindingImages(item);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绑定结点键值
        /// </summary>
        /// <param name="tn"></param>
        private void BindingImages(TreeNode tn)
        {
            try
            {
                // Index 0 goes to the root and to any node with children, and 1 goes to leaves.
                // Both the normal and the selected index are set, so selecting a node does not
                // change its icon.
                if (tn.Parent == null)//根节点
                {
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                }

                foreach (TreeNode item in tn.Nodes)//其它节点
                {
                    if (item.Parent == null || item.Nodes.Count > 0)//根节点或者有子节点的节点
                    {
                        item.ImageIndex = 0;
                        item.SelectedImageIndex = 0;
                    }
                    else//没有子节点
                    {
                        item.ImageIndex = 1;
                        item.SelectedImageIndex = 1;
                    }

                    // Recurses so that every level below is assigned as well.
                    BindingImages(item);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 树节点移动，用于上移、下移操作
        /// </summary>
        /// <param name="tv">树</param>
        /// <param name="tn">树节点</param>
        /// <param name="tnmt">节点移动方向，上移、下移</param>
        public void TreeNodeMove(TreeView tv, TreeNode tn, TreeNodeMoveType tnmt)
        {
            try
            {
                TreeNode tnClone = new TreeNode();
                TreeNode tnParent = new TreeNode();
                TreeNode tnPrev = new TreeNode();
                TreeNode tnNext = new TreeNode();
                TreeNode tnTemp = new TreeNode();
                TreeNode tnSelected = new TreeNode();

                // The clone carries the text, tag and whole child subtree. It is inserted beside
                // the original, then the original is removed and the clone selected.
                tnClone = (TreeNode)tn.Clone();
                // On the first node moving up, or the last moving down, the missing sibling makes
                // the Index access throw before anything is inserted, and the empty catch leaves
                // the tree unchanged.
                tnPrev = tn.PrevNode;
                tnNext = tn.NextNode;

                if (tnmt == TreeNodeMoveType.MoveUp)
                {
                    if (tn.Parent == null)
                    {
                        // Top-level nodes live in tv.Nodes; any other node lives in its parent's
                        // collection.
                        tv.Nodes.Insert(tnPrev.Index, tnClone);
                    }
                    else
                    {
                        tn.Parent.Nodes.Insert(tnPrev.Index, tnClone);
                    }
                }
                else if (tnmt == TreeNodeMoveType.MoveDown)
                {
                    if (tn.Parent == null)
                    {
                        // Indexes are read while the original is still present. For siblings
                        // A,B,C, moving B down inserts at C.Index+1=3 (A,B,C,B') and removal gives
                        // A,C,B'. Moving B up inserts at A.Index=0 (B',A,B,C) and removal gives
                        // B',A,C.
                        tv.Nodes.Insert(tnNext.Index + 1, tnClone);
                    }
                    else
                    {
                        tn.Parent.Nodes.Insert(tnNext.Index + 1, tnClone);
                    }
                }

                tn.Remove();
                tv.Focus();
                tv.SelectedNode = tnClone;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 遍历树
        /// </summary>
        /// <param name="tn"></param>
        /// <returns></returns>
        private void GetFactors(TreeNode tn, DataItem factor)
        {
            //清除原有数据
            factor.DataItemList.Clear();

            // Rebuilds factor.DataItemList in the tree's current order, so reordering done with
            // TreeNodeMove reaches the data. Every node's Tag must be a DataItem. Each one gets a
            // fresh id in Guid format N (32 hex digits, no hyphens), replacing the id it was
            // loaded with.
            foreach (TreeNode item in tn.Nodes)
            {
                DataItem df = item.Tag as DataItem;

                df.DataItemId = Guid.NewGuid().ToString("N");

                GetFactors(item, df);

                factor.DataItemList.Add(df);
            }
        }

        /// <summary>
        /// 获取TreeNode的子项总数
        /// </summary>
        /// <param name="tns"></param>
        private void GetTreeViewNodeCount(TreeNodeCollection tns)
        {
            try
            {
                // Counts leaves only: a node with children recurses and is not counted itself, so
                // a root with two leaf children adds 2.
                foreach (TreeNode item in tns)
                {
                    if (item.Nodes.Count > 0)
                        GetTreeViewNodeCount(item.Nodes);
                    else
                        _count++;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
