// Stand-in for DevExpress.XtraTreeList (the control suite's tree list can't be had): a TreeList over a WinForms
// TreeView; its nodes hold a value per column (the node shows the first), can be hidden (a hidden node and its
// children leave the tree), and a TreeListOperation runs over every node through NodesIterator (parents before
// children). Only the members 140's FilterNodeOperation uses, and the node making and iterating it needs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView
    {
        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Nodes = new TreeListNodes();
            NodesIterator = new TreeListNodesIterator(this);
        }

        public TreeListColumnCollection Columns { get; }

        /// <summary>
        /// The top-level nodes.
        /// </summary>
        public new TreeListNodes Nodes { get; }

        public TreeListNodesIterator NodesIterator { get; }

        /// <summary>
        /// Adds a node with its values (one per column, in the columns' order) under a parent (null: at the top).
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode, nodeData as object[] ?? new[] { nodeData });
            (parentNode != null ? parentNode.Nodes : Nodes).Add(node);
            RefreshNodes();
            return node;
        }

        /// <summary>
        /// Shows the visible nodes again.
        /// </summary>
        internal void RefreshNodes()
        {
            base.BeginUpdate();
            base.Nodes.Clear();
            AddShown(Nodes, base.Nodes);
            base.ExpandAll();
            base.EndUpdate();
        }

        private static void AddShown(IEnumerable<TreeListNode> nodes, TreeNodeCollection shown)
        {
            foreach (TreeListNode node in nodes.Where(n => n.Visible))
            {
                TreeNode item = shown.Add(Convert.ToString(node.Values.FirstOrDefault()));
                item.Tag = node;
                AddShown(node.Nodes, item.Nodes);
            }
        }
    }

    public class TreeListNodesIterator
    {
        private readonly TreeList _treeList;

        internal TreeListNodesIterator(TreeList treeList)
        {
            _treeList = treeList;
        }

        /// <summary>
        /// Runs the operation on every node, each parent before its children, then shows the tree again.
        /// </summary>
        public void DoOperation(TreeListOperation operation)
        {
            Visit(_treeList.Nodes, operation);
            _treeList.RefreshNodes();
        }

        private static void Visit(IEnumerable<TreeListNode> nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes.ToList())
            {
                operation.Execute(node);
                Visit(node.Nodes, operation);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// The column's place among the tree's columns (the index of its value in a node).
        /// </summary>
        public int AbsoluteIndex { get; internal set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        internal TreeListColumnCollection()
        {
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            for (int i = 0; i < Count; i++)
            {
                this[i].AbsoluteIndex = i;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private bool _visible = true;

        internal TreeListNode(TreeList treeList, TreeListNode parentNode, object[] values)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            Values = values;
            Nodes = new TreeListNodes();
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public TreeListNodes Nodes { get; }

        internal object[] Values { get; }

        /// <summary>
        /// A hidden node (and its children) is not shown in the tree.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// The node's value of a column (a TreeListColumn, its index or its field name).
        /// </summary>
        public object GetValue(object column)
        {
            int index = -1;
            if (column is TreeListColumn treeListColumn)
            {
                index = treeListColumn.AbsoluteIndex;
            }
            else if (column is int i)
            {
                index = i;
            }
            else if (column is string fieldName)
            {
                TreeListColumn named = TreeList.Columns.FirstOrDefault(c => c.FieldName == fieldName);
                index = named != null ? named.AbsoluteIndex : -1;
            }
            return index >= 0 && index < Values.Length ? Values[index] : null;
        }
    }

    public class TreeListNodes : Collection<TreeListNode>
    {
        internal TreeListNodes()
        {
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>
    /// Work done on each node by TreeList.NodesIterator.DoOperation.
    /// </summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}
