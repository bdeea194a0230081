// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: a tree shown
// as indented rows of the list, whose branches come from CanExpandGetter and ChildrenGetter;
// written from the parts that use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 树形列表：根对象为 Roots，子对象由 ChildrenGetter 取得
    /// </summary>
    public class TreeListView : ObjectListView
    {
        /// <summary>模型能否展开</summary>
        public delegate bool CanExpandGetterDelegate(object model);

        /// <summary>模型的子对象</summary>
        public delegate IEnumerable ChildrenGetterDelegate(object model);

        private IEnumerable roots;
        private readonly ArrayList expanded = new ArrayList();
        private readonly ArrayList checkedModels = new ArrayList();
        private readonly Dictionary<object, Branch> branches = new Dictionary<object, Branch>();
        private TreeRenderer treeRenderer;

        public TreeListView()
        {
            this.treeRenderer = new TreeRenderer();
        }

        public CanExpandGetterDelegate CanExpandGetter { get; set; }
        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        /// <summary>勾选父节点时一并勾选子节点</summary>
        public bool HierarchicalCheckboxes { get; set; }

        /// <summary>树列（第一列）的渲染器</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeRenderer TreeColumnRenderer
        {
            get { return this.treeRenderer; }
            set { this.treeRenderer = value ?? new TreeRenderer(); this.Invalidate(); }
        }

        #region 根与对象

        /// <summary>根对象</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IEnumerable Roots
        {
            get { return this.roots; }
            set { this.SetObjects(value); }
        }

        /// <summary>根对象，如库所给为 ArrayList（130 的 TreeViewOperating.GetTreeObjects 按 ArrayList 读取）</summary>
        public override IEnumerable Objects
        {
            get { return this.roots == null ? null : this.roots as ArrayList ?? this.RootsCopy(); }
            set { this.SetObjects(value); }
        }

        public override void SetObjects(IEnumerable collection, bool preserveState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetObjects(collection, preserveState); });
                return;
            }
            int oldCount = this.GetItemCount();
            this.roots = collection;
            this.BuildList(preserveState);
            this.OnItemsChanged(new ItemsChangedEventArgs(oldCount, this.GetItemCount()));
        }

        public override void AddObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
                return;
            ArrayList list = this.RootsCopy();
            list.AddRange(modelObjects);
            this.SetObjects(list, true);
        }

        public override void RemoveObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
                return;
            ArrayList list = this.RootsCopy();
            foreach (object o in modelObjects)
                list.Remove(o);
            this.SetObjects(list, true);
        }

        private ArrayList RootsCopy()
        {
            ArrayList list = new ArrayList();
            if (this.roots != null)
                foreach (object o in this.roots) list.Add(o);
            return list;
        }

        /// <summary>换掉根对象，保留仍在树中的节点的展开状态；expandAll 为 true 时全部展开</summary>
        public void UpdatingObjectsInfo(IEnumerable newRoots, bool expandAll)
        {
            this.roots = newRoots;
            if (expandAll)
                this.ExpandAll();
            else
                this.BuildList(true);
        }

        /// <summary>重取全部子对象并重建；preserveExpansion 为 false 时全部收起</summary>
        public void RebuildAll(bool preserveExpansion)
        {
            if (!preserveExpansion)
                this.expanded.Clear();
            this.BuildList(true);
        }

        /// <summary>子对象可能已变：重建树</summary>
        public override void RefreshObjects(IList modelObjects)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.RefreshObjects(modelObjects); });
                return;
            }
            this.BuildList(true);
        }

        #endregion

        #region 展开

        /// <summary>模型能否展开</summary>
        public virtual bool CanExpand(object model)
        {
            if (model == null)
                return false;
            if (this.CanExpandGetter != null)
                return this.CanExpandGetter(model);
            return this.ChildrenGetter != null && this.GetChildren(model).Cast<object>().Any();
        }

        /// <summary>模型的子对象</summary>
        public virtual IEnumerable GetChildren(object model)
        {
            IEnumerable children = this.ChildrenGetter == null || model == null ? null : this.ChildrenGetter(model);
            return children ?? new object[0];
        }

        /// <summary>模型在树中的父对象（须已显示过）</summary>
        public object GetParent(object model)
        {
            Branch branch = this.GetBranch(model);
            return branch == null || branch.ParentBranch == null ? null : branch.ParentBranch.Model;
        }

        public bool IsExpanded(object model)
        {
            return model != null && this.expanded.Contains(model);
        }

        public virtual void Expand(object model)
        {
            if (model == null || this.expanded.Contains(model) || !this.CanExpand(model))
                return;
            this.expanded.Add(model);
            this.BuildList(true);
        }

        public virtual void Collapse(object model)
        {
            if (!this.expanded.Contains(model))
                return;
            this.expanded.Remove(model);
            this.BuildList(true);
        }

        public void ToggleExpansion(object model)
        {
            if (this.IsExpanded(model))
                this.Collapse(model);
            else
                this.Expand(model);
        }

        /// <summary>展开全部能展开的节点</summary>
        public virtual void ExpandAll()
        {
            if (this.roots != null)
                foreach (object root in this.roots)
                    this.ExpandRecursively(root, new HashSet<object>());
            this.BuildList(true);
        }

        private void ExpandRecursively(object model, HashSet<object> seen)
        {
            if (model == null || !seen.Add(model) || !this.CanExpand(model))
                return;
            if (!this.expanded.Contains(model))
                this.expanded.Add(model);
            foreach (object child in this.GetChildren(model))
                this.ExpandRecursively(child, seen);
        }

        public virtual void CollapseAll()
        {
            this.expanded.Clear();
            this.BuildList(true);
        }

        #endregion

        #region 建立行

        /// <summary>树中某模型的分支（须已显示过）</summary>
        public Branch GetBranch(object model)
        {
            Branch branch;
            return model != null && this.branches.TryGetValue(model, out branch) ? branch : null;
        }

        /// <summary>展开的节点依次排开；有过滤时，自身或子孙相符的节点才显示</summary>
        protected override IList GetDisplayObjects()
        {
            this.branches.Clear();
            ArrayList list = new ArrayList();
            if (this.roots != null)
                this.AddBranches(list, this.roots, null, 0, new HashSet<object>());
            return list;
        }

        private void AddBranches(ArrayList list, IEnumerable models, Branch parent, int level, HashSet<object> path)
        {
            ArrayList ordered = new ArrayList();
            foreach (object m in models)
                if (m != null) ordered.Add(m);
            if (this.LastSortColumn != null && this.LastSortOrder != SortOrder.None)
                this.SortModels(ordered, this.LastSortColumn, this.LastSortOrder);
            List<object> shown = ordered.Cast<object>().Where(m => !this.HasFilter || this.BranchPassesFilter(m, new HashSet<object>())).ToList();
            for (int i = 0; i < shown.Count; i++)
            {
                object model = shown[i];
                if (path.Contains(model))
                    continue;
                Branch branch = new Branch(this, model, parent, level, i == shown.Count - 1);
                this.branches[model] = branch;
                list.Add(model);
                if (this.expanded.Contains(model) && this.CanExpand(model))
                {
                    path.Add(model);
                    this.AddBranches(list, this.GetChildren(model), branch, level + 1, path);
                    path.Remove(model);
                }
            }
        }

        private bool BranchPassesFilter(object model, HashSet<object> seen)
        {
            if (this.PassesFilter(model))
                return true;
            if (!seen.Add(model) || !this.CanExpand(model))
                return false;
            foreach (object child in this.GetChildren(model))
                if (child != null && this.BranchPassesFilter(child, seen))
                    return true;
            return false;
        }

        protected override IRenderer GetCellRenderer(OLVColumn column)
        {
            if (column != null && column.Index == 0)
                return column.Renderer as TreeRenderer ?? this.treeRenderer;
            return base.GetCellRenderer(column);
        }

        #endregion

        #region 复选框（记在模型上，收起的子节点也保留）

        public override IList CheckedObjects
        {
            get { return new ArrayList(this.checkedModels); }
            set
            {
                this.checkedModels.Clear();
                if (value != null)
                    foreach (object o in value) this.checkedModels.Add(o);
                foreach (ListViewItem item in this.Items)
                    this.SetItemChecked((OLVListItem)item, this.checkedModels.Contains(((OLVListItem)item).RowObject));
            }
        }

        protected override void FillItem(OLVListItem item)
        {
            base.FillItem(item);
            if (string.IsNullOrEmpty(this.CheckedAspectName))
                item.Checked = this.checkedModels.Contains(item.RowObject);
            else if (item.Checked != this.checkedModels.Contains(item.RowObject))
                this.SetModelChecked(item.RowObject, item.Checked);
        }

        private bool settingChecks;

        private void SetItemChecked(OLVListItem item, bool value)
        {
            if (item.Checked == value)
                return;
            this.settingChecks = true;
            try { item.Checked = value; }
            finally { this.settingChecks = false; }
        }

        private void SetModelChecked(object model, bool value)
        {
            if (value && !this.checkedModels.Contains(model))
                this.checkedModels.Add(model);
            else if (!value)
                this.checkedModels.Remove(model);
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            OLVListItem item = e.Item as OLVListItem;
            if (item != null && !this.settingChecks && item.ListView == this)
            {
                this.SetModelChecked(item.RowObject, item.Checked);
                if (this.HierarchicalCheckboxes)
                    this.PropagateCheck(item.RowObject, item.Checked);
            }
            base.OnItemChecked(e);
        }

        /// <summary>子孙随之勾选；父节点在全部子节点勾中时勾中</summary>
        private void PropagateCheck(object model, bool value)
        {
            this.SetDescendantsChecked(model, value, new HashSet<object>());
            for (Branch b = this.GetBranch(model); b != null && b.ParentBranch != null; b = b.ParentBranch)
            {
                object parent = b.ParentBranch.Model;
                bool all = this.GetChildren(parent).Cast<object>().All(c => this.checkedModels.Contains(c));
                this.SetModelChecked(parent, all);
            }
            foreach (ListViewItem lvi in this.Items)
                this.SetItemChecked((OLVListItem)lvi, this.checkedModels.Contains(((OLVListItem)lvi).RowObject));
        }

        private void SetDescendantsChecked(object model, bool value, HashSet<object> seen)
        {
            if (!seen.Add(model) || !this.CanExpand(model))
                return;
            foreach (object child in this.GetChildren(model))
            {
                this.SetModelChecked(child, value);
                this.SetDescendantsChecked(child, value, seen);
            }
        }

        protected override bool IsChecked(object modelObject)
        {
            return this.checkedModels.Contains(modelObject);
        }

        protected override void SetObjectCheck(object modelObject, bool value)
        {
            this.SetModelChecked(modelObject, value);
            if (this.HierarchicalCheckboxes)
                this.PropagateCheck(modelObject, value);
            OLVListItem item = this.ModelToItem(modelObject);
            if (item != null)
                this.SetItemChecked(item, value);
            if (!string.IsNullOrEmpty(this.CheckedAspectName))
                OLVColumn.PutAspect(modelObject, this.CheckedAspectName, value);
        }

        #endregion

        #region 鼠标与键盘

        protected override void HitTestCell(OlvListViewHitTestInfo hti, Rectangle cell, int x, int y)
        {
            if (hti.ColumnIndex == 0 && hti.Item != null)
            {
                Branch branch = this.GetBranch(hti.RowObject);
                int left = cell.X + (this.CheckBoxes ? 18 : 0) + (branch == null ? 0 : branch.Level * TreeRenderer.PIXELS_PER_LEVEL);
                if (branch != null && branch.CanExpand && x >= left && x < left + TreeRenderer.PIXELS_PER_LEVEL)
                {
                    hti.HitTestLocation = HitTestLocation.ExpandButton;
                    return;
                }
            }
            base.HitTestCell(hti, cell, x, y);
        }

        protected override void HandleLeftClick(OlvListViewHitTestInfo hti, MouseEventArgs e, int clicks)
        {
            if (hti.HitTestLocation == HitTestLocation.ExpandButton)
            {
                this.ToggleExpansion(hti.RowObject);
                return;
            }
            base.HandleLeftClick(hti, e, clicks);
        }

        /// <summary>回车键松开</summary>
        public event EventHandler EnterKeyUp;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Enter && this.EnterKeyUp != null)
                this.EnterKeyUp(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            object model = this.SelectedObject;
            if (model != null && !this.IsCellEditing && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right))
            {
                if (e.KeyCode == Keys.Right && !this.IsExpanded(model))
                    this.Expand(model);
                else if (e.KeyCode == Keys.Left && this.IsExpanded(model))
                    this.Collapse(model);
                else if (e.KeyCode == Keys.Left && this.GetParent(model) != null)
                    this.SelectObject(this.GetParent(model), true);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        #endregion

        /// <summary>
        /// 树中一个节点
        /// </summary>
        public class Branch
        {
            private readonly TreeListView tree;

            public Branch(TreeListView tree, object model, Branch parent, int level, bool isLastChild)
            {
                this.tree = tree;
                this.Model = model;
                this.ParentBranch = parent;
                this.Level = level;
                this.IsLastChild = isLastChild;
            }

            public object Model { get; private set; }
            public Branch ParentBranch { get; private set; }
            public int Level { get; private set; }
            public bool IsLastChild { get; private set; }
            public bool IsExpanded { get { return this.tree.IsExpanded(this.Model); } }
            public bool CanExpand { get { return this.tree.CanExpand(this.Model); } }
        }

        /// <summary>
        /// 树列渲染器：按层缩进、画展开符号和连线，再画单元格内容
        /// </summary>
        public class TreeRenderer : BaseRenderer
        {
            public static int PIXELS_PER_LEVEL = 17;

            public TreeRenderer()
            {
                this.LinePen = new Pen(Color.Gray, 1f) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot };
            }

            public bool IsShowLines { get; set; } = true;
            public bool IsShowGlyphs { get; set; } = true;
            public bool UseTriangles { get; set; }
            public Pen LinePen { get; set; }

            [Browsable(false)]
            public TreeListView TreeListView
            {
                get { return this.ListView as TreeListView; }
            }

            [Browsable(false)]
            public Branch Branch
            {
                get { return this.TreeListView == null ? null : this.TreeListView.GetBranch(this.RowObject); }
            }

            public override void Render(Graphics g, Rectangle r)
            {
                this.DrawBackground(g, r);
                Branch branch = this.Branch;
                Rectangle content = r;
                if (this.ListView.CheckBoxes)
                    content = this.DrawCheckBox(g, content, this.ListItem.CheckState);
                if (branch != null)
                {
                    int indent = branch.Level * PIXELS_PER_LEVEL;
                    Rectangle glyph = new Rectangle(content.X + indent, content.Y, PIXELS_PER_LEVEL, content.Height);
                    if (this.IsShowLines)
                        this.DrawLines(g, glyph, branch);
                    if (this.IsShowGlyphs && branch.CanExpand)
                        this.DrawExpansionGlyph(g, glyph, branch.IsExpanded);
                    int used = indent + PIXELS_PER_LEVEL;
                    content = new Rectangle(content.X + used, content.Y, Math.Max(0, content.Width - used), content.Height);
                }
                content = this.ApplyCellPadding(content);
                int imageWidth = this.DrawImage(g, content, this.GetImageSelector());
                if (imageWidth > 0)
                    content = new Rectangle(content.X + imageWidth + 2, content.Y, Math.Max(0, content.Width - imageWidth - 2), content.Height);
                string text = this.GetText();
                if (!string.IsNullOrEmpty(text))
                    this.DrawText(g, content, text);
            }

            protected virtual void DrawLines(Graphics g, Rectangle glyph, Branch branch)
            {
                if (this.LinePen == null)
                    return;
                int midX = glyph.X + glyph.Width / 2, midY = glyph.Y + glyph.Height / 2;
                g.DrawLine(this.LinePen, midX, branch.ParentBranch == null ? midY : glyph.Top, midX, branch.IsLastChild ? midY : glyph.Bottom);
                g.DrawLine(this.LinePen, midX, midY, glyph.Right, midY);
            }

            protected virtual void DrawExpansionGlyph(Graphics g, Rectangle glyph, bool isExpanded)
            {
                int size = 8;
                int x = glyph.X + (glyph.Width - size) / 2, y = glyph.Y + (glyph.Height - size) / 2;
                Color color = this.IsItemSelected ? this.GetForegroundColor() : Color.DimGray;
                if (this.UseTriangles)
                {
                    Point[] points = isExpanded
                        ? new[] { new Point(x, y + 2), new Point(x + size, y + 2), new Point(x + size / 2, y + size - 1) }
                        : new[] { new Point(x + 2, y), new Point(x + size - 1, y + size / 2), new Point(x + 2, y + size) };
                    using (SolidBrush b = new SolidBrush(color)) g.FillPolygon(b, points);
                    return;
                }
                using (SolidBrush back = new SolidBrush(this.GetBackgroundColor())) g.FillRectangle(back, x, y, size, size);
                using (Pen p = new Pen(color))
                {
                    g.DrawRectangle(p, x, y, size, size);
                    g.DrawLine(p, x + 2, y + size / 2, x + size - 2, y + size / 2);
                    if (!isExpanded)
                        g.DrawLine(p, x + size / 2, y + 2, x + size / 2, y + size - 2);
                }
            }
        }
    }

    /// <summary>
    /// 树列渲染器：选中行左侧加一条色块
    /// </summary>
    public class TreeRendererEx : TreeListView.TreeRenderer
    {
        public bool FillTwoBackColor { get; set; }
        public Color LittleRectangleBackColor { get; set; } = Color.Blue;
        public int LittleRectangleWidth { get; set; } = 5;

        public override void Render(Graphics g, Rectangle r)
        {
            base.Render(g, r);
            if (this.FillTwoBackColor && this.IsItemSelected && this.LittleRectangleWidth > 0)
                using (SolidBrush b = new SolidBrush(this.LittleRectangleBackColor))
                    g.FillRectangle(b, r.X, r.Y, this.LittleRectangleWidth, r.Height);
        }
    }
}
