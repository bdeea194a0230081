// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: a list
// built on System.Windows.Forms.ListView that shows model objects through its columns, written
// from the parts that use it. Only the members they call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 以模型对象为行的列表：每列按 AspectName / AspectGetter 从模型取值
    /// </summary>
    public partial class ObjectListView : ListView, ISupportInitialize
    {
        /// <summary>单元格编辑的触发方式</summary>
        public enum CellEditActivateMode
        {
            None = 0,
            SingleClick = 1,
            DoubleClick = 2,
        }

        /// <summary>右击表头时选择列的方式</summary>
        public enum ColumnSelectBehaviour
        {
            None,
            InlineMenu,
            Submenu,
        }

        /// <summary>选中行改变之前；返回 false 则保持原选择</summary>
        public delegate bool BeforeSelectedIndexChangeEventHandler(object sender, object OlvHit);

        /// <summary>绘制单元格之前，可改背景色</summary>
        public delegate void BeforeSubItemPaintEventHandler(object sender, ref Color backColor, OLVColumn column);

        /// <summary>自绘用的平滑模式</summary>
        public static SmoothingMode SmoothingMode { get; set; } = SmoothingMode.HighQuality;

        /// <summary>自绘用的文字渲染方式</summary>
        public static TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;

        /// <summary>按值类型选编辑控件</summary>
        public static EditorRegistry EditorRegistry { get; } = new EditorRegistry();

        private readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        private IEnumerable objects;
        private readonly ArrayList disabledObjects = new ArrayList();
        private int rowHeight = -1;
        private ImageList rowHeightImageList;
        private ImageList smallImageList;
        private bool buildingList;
        private bool revertingSelection;
        private ArrayList lastSelection = new ArrayList();
        private ArrayList raisedSelection = new ArrayList();
        private bool selectionChangedPending;
        private int lastOverRow = -2, lastOverColumn = -2;
        private object lastOverData;
        private ToolTip cellToolTip;
        private Label emptyListLabel;
        private int initCount;

        public ObjectListView()
        {
            this.View = View.Details;
            base.OwnerDraw = true;
            this.GridLineStyle = new TGridLineStyle();
            this.CellEditActivation = CellEditActivateMode.None;
            this.CellEditKeyEngine = new CellEditKeyEngine(this);
        }

        #region 事件

        public event EventHandler<CellClickEventArgs> CellClick;
        public event EventHandler<CellClickEventArgs> ButtonClick;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<CellOverEventArgs> CellOver;
        public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;
        public event EventHandler<ToolTipShowingEventArgs> HeaderToolTipShowing;
        public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;
        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event EventHandler<SubItemCheckingEventArgs> SubItemChecking;
        public event EventHandler<ItemsChangedEventArgs> ItemsChanged;
        public event EventHandler<CreateGroupsEventArgs> AboutToCreateGroups;
        public event EventHandler<GroupTaskClickedEventArgs> GroupTaskClicked;
        public event EventHandler<ScrollEventArgs> Scroll;
        public event EventHandler SelectionChanged;
        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditValidating;
        public event CellEditEventHandler CellEditFinishing;
        public event CellEditEventHandler CellEditFinished;
        public event BeforeSelectedIndexChangeEventHandler BeforeSelectedIndexChanged;
        public event BeforeSubItemPaintEventHandler BeforeSubItemPaint;

        #endregion

        #region 外观属性（设置后保存，自绘时使用）

        public bool AllowSelectNullItem { get; set; } = true;
        public Color AlternateRowBackColor { get; set; } = Color.Empty;
        public bool UseAlternatingBackColors { get; set; }
        public Rectangle? CellPadding { get; set; }
        public string EmptyListMsg
        {
            get { return this.EmptyListLabel.Text; }
            set { this.EmptyListLabel.Text = value; this.UpdateEmptyListMsg(); }
        }
        public Font EmptyListMsgFont
        {
            get { return this.EmptyListLabel.Font; }
            set { this.EmptyListLabel.Font = value; }
        }
        public TGridLineStyle GridLineStyle { get; set; }
        public Font HeaderFont { get; set; }
        public HeaderFormatStyle HeaderFormatStyle { get; set; }
        public int HeaderMaximumHeight { get; set; } = -1;
        public int HeaderMinimumHeight { get; set; } = -1;
        public HorizontalAlignment? HeaderTextAlign { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public HeaderDrawingDelegate HeaderDrawing { get; set; }
        public Color HighlightBackgroundColor { get; set; } = Color.Empty;
        public Color HighlightForegroundColor { get; set; } = Color.Empty;
        public Color SelectedBackColor { get; set; } = Color.Empty;
        public Color SelectedForeColor { get; set; } = Color.Empty;
        public Color UnfocusedHighlightBackgroundColor { get; set; } = Color.Empty;
        public Color UnfocusedHighlightForegroundColor { get; set; } = Color.Empty;
        public Color UnfocusedSelectedBackColor { get; set; } = Color.Empty;
        public Color UnfocusedSelectedForeColor { get; set; } = Color.Empty;
        public Color SelectedColumnTint { get; set; } = Color.Empty;
        public bool UseCustomSelectionColors { get; set; }
        public bool UseTranslucentSelection { get; set; }
        public bool UseTranslucentHotItem { get; set; }
        public bool UseExplorerTheme { get; set; }
        public HotItemStyle HotItemStyle { get; set; }
        public bool UseHotItem { get; set; }
        public bool UseHotControls { get; set; }
        public HyperlinkStyle HyperlinkStyle { get; set; }
        public bool UseHyperlinks { get; set; }
        public IRenderer ItemRenderer { get; set; }
        public IRenderer DefaultRenderer { get; set; }
        public bool OwnerDrawnHeader { get; set; }
        public bool ShowHeaderInAllViews { get; set; } = true;
        public bool ShowImagesOnSubItems { get; set; }
        public bool ShowSortIndicators { get; set; } = true;
        public bool TintSortColumn { get; set; }
        public bool ShowCommandMenuOnRightClick { get; set; }
        public bool SelectColumnsOnRightClick { get; set; } = true;
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; } = ColumnSelectBehaviour.InlineMenu;
        public bool SelectAllOnControlA { get; set; } = true;
        public bool CopySelectionOnControlC { get; set; } = true;
        public bool IncludeColumnHeadersInCopy { get; set; }
        public bool UseFilterIndicator { get; set; }
        public bool IsSimpleDragSource { get; set; }
        public bool IsSimpleDropSink { get; set; }
        public bool PersistentCheckBoxes { get; set; } = true;

        /// <summary>不使用虚拟模式：保存所设的值，列表仍由真实行组成</summary>
        public new bool VirtualMode { get; set; }

        /// <summary>自绘单元格（渲染器只在自绘时使用）</summary>
        public new bool OwnerDraw
        {
            get { return base.OwnerDraw; }
            set
            {
                base.OwnerDraw = value;
                this.ApplyRowHeight();
            }
        }

        /// <summary>行高</summary>
        public int RowHeight
        {
            get { return this.rowHeight; }
            set
            {
                this.rowHeight = value;
                this.ApplyRowHeight();
            }
        }

        /// <summary>小图标；自绘时由渲染器从这里取图</summary>
        public new ImageList SmallImageList
        {
            get { return this.smallImageList; }
            set
            {
                this.smallImageList = value;
                this.ApplyRowHeight();
            }
        }

        /// <summary>
        /// 行高随小图标的高度：设了 RowHeight 且自绘时，列表用一个空图片列表撑开行高，
        /// 真正的图标由渲染器画；不自绘时用所设的图标列表
        /// </summary>
        private void ApplyRowHeight()
        {
            if (this.rowHeight <= 0 || (!base.OwnerDraw && this.smallImageList != null))
            {
                base.SmallImageList = this.smallImageList;
                return;
            }
            int height = Math.Min(256, Math.Max(this.rowHeight, this.smallImageList == null ? 1 : this.smallImageList.ImageSize.Height));
            int width = this.smallImageList == null ? 1 : this.smallImageList.ImageSize.Width;
            if (this.rowHeightImageList == null || this.rowHeightImageList.ImageSize != new Size(width, height))
            {
                if (this.rowHeightImageList != null) this.rowHeightImageList.Dispose();
                this.rowHeightImageList = new ImageList { ImageSize = new Size(width, height) };
            }
            base.SmallImageList = this.rowHeightImageList;
        }

        /// <summary>选中行背景色（未设时用系统色）</summary>
        public Color HighlightBackgroundColorOrDefault
        {
            get
            {
                if (!this.HighlightBackgroundColor.IsEmpty) return this.HighlightBackgroundColor;
                if (!this.SelectedBackColor.IsEmpty) return this.SelectedBackColor;
                return SystemColors.Highlight;
            }
        }

        /// <summary>选中行前景色（未设时用系统色）</summary>
        public Color HighlightForegroundColorOrDefault
        {
            get
            {
                if (!this.HighlightForegroundColor.IsEmpty) return this.HighlightForegroundColor;
                if (!this.SelectedForeColor.IsEmpty) return this.SelectedForeColor;
                return SystemColors.HighlightText;
            }
        }

        #endregion

        #region 列

        /// <summary>全部列（含不可见的）</summary>
        [Browsable(false)]
        public List<OLVColumn> AllColumns
        {
            get { return this.allColumns; }
        }

        /// <summary>第 index 个显示列</summary>
        public OLVColumn GetColumn(int index)
        {
            return this.Columns[index] as OLVColumn;
        }

        /// <summary>按 IsVisible 重建显示列</summary>
        public void RebuildColumns()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.RebuildColumns(); });
                return;
            }
            if (this.allColumns.Count == 0)
                foreach (ColumnHeader c in this.Columns)
                    if (c is OLVColumn) this.allColumns.Add((OLVColumn)c);
            this.BeginUpdate();
            this.Columns.Clear();
            foreach (OLVColumn c in this.allColumns)
                if (c.IsVisible)
                    this.Columns.Add(c);
            this.EndUpdate();
            // The free space is shared again among the columns now shown (as when the list is resized).
            this.ResizeFreeSpaceFillingColumns();
            this.BuildList(true);
        }

        /// <summary>按内容调整列宽</summary>
        public void AutoSizeColumns()
        {
            foreach (ColumnHeader c in this.Columns)
                c.Width = -2;
        }

        #endregion

        #region 对象

        /// <summary>列表的模型对象（SetObjects 所给的集合）</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IEnumerable Objects
        {
            get { return this.objects; }
            set { this.SetObjects(value); }
        }

        /// <summary>换掉全部对象</summary>
        public virtual void SetObjects(IEnumerable collection)
        {
            this.SetObjects(collection, false);
        }

        /// <summary>换掉全部对象；preserveState 为 true 时保留选中</summary>
        public virtual void SetObjects(IEnumerable collection, bool preserveState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetObjects(collection, preserveState); });
                return;
            }
            int oldCount = this.GetItemCount();
            this.objects = collection;
            this.BuildList(preserveState);
            this.OnItemsChanged(new ItemsChangedEventArgs(oldCount, this.GetItemCount()));
        }

        public void AddObject(object modelObject)
        {
            this.AddObjects(new object[] { modelObject });
        }

        public virtual void AddObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
                return;
            ArrayList list = this.ObjectsCopy();
            list.AddRange(modelObjects);
            this.SetObjects(list, true);
        }

        public void RemoveObject(object modelObject)
        {
            this.RemoveObjects(new object[] { modelObject });
        }

        public virtual void RemoveObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
                return;
            ArrayList list = this.ObjectsCopy();
            foreach (object o in modelObjects)
                list.Remove(o);
            this.SetObjects(list, true);
        }

        public virtual void ClearObjects()
        {
            this.SetObjects(null);
        }

        /// <summary>清掉对象、列和排序</summary>
        public virtual void Reset()
        {
            this.ClearObjects();
            this.allColumns.Clear();
            this.Columns.Clear();
            this.LastSortColumn = null;
            this.LastSortOrder = SortOrder.None;
        }

        /// <summary>对象不在列表中时加入，在时刷新</summary>
        public virtual void UpdateObject(object modelObject)
        {
            this.UpdateObjects(new object[] { modelObject });
        }

        public virtual void UpdateObjects(ICollection modelObjects)
        {
            ArrayList missing = new ArrayList();
            foreach (object o in modelObjects)
                if (this.ModelToItem(o) == null) missing.Add(o);
                else this.RefreshObject(o);
            if (missing.Count > 0)
                this.AddObjects(missing);
        }

        private ArrayList ObjectsCopy()
        {
            ArrayList list = new ArrayList();
            if (this.objects != null)
                foreach (object o in this.objects) list.Add(o);
            return list;
        }

        /// <summary>行数</summary>
        public int GetItemCount()
        {
            return this.Items.Count;
        }

        /// <summary>第 index 行</summary>
        public OLVListItem GetItem(int index)
        {
            if (index < 0 || index >= this.Items.Count)
                return null;
            return this.Items[index] as OLVListItem;
        }

        /// <summary>第 index 行第 columnIndex 个单元格</summary>
        public OLVListSubItem GetSubItem(int index, int columnIndex)
        {
            OLVListItem item = this.GetItem(index);
            return item == null ? null : item.GetSubItem(columnIndex);
        }

        /// <summary>第 index 行的模型</summary>
        public object GetModelObject(int index)
        {
            OLVListItem item = this.GetItem(index);
            return item == null ? null : item.RowObject;
        }

        /// <summary>显示某模型的行</summary>
        internal OLVListItem ModelToItem(object modelObject)
        {
            if (modelObject == null)
                return null;
            foreach (ListViewItem lvi in this.Items)
            {
                OLVListItem item = lvi as OLVListItem;
                if (item != null && (ReferenceEquals(item.RowObject, modelObject) || Equals(item.RowObject, modelObject)))
                    return item;
            }
            return null;
        }

        /// <summary>模型所在行号，不在时为 -1</summary>
        public int IndexOf(object modelObject)
        {
            OLVListItem item = this.ModelToItem(modelObject);
            return item == null ? -1 : item.Index;
        }

        #endregion

        #region 建立行

        /// <summary>模型通过过滤后的显示顺序</summary>
        protected virtual IList GetDisplayObjects()
        {
            ArrayList list = new ArrayList();
            if (this.objects == null)
                return list;
            foreach (object o in this.objects)
                if (this.PassesFilter(o))
                    list.Add(o);
            if (this.LastSortColumn != null && this.LastSortOrder != SortOrder.None)
                this.SortModels(list, this.LastSortColumn, this.LastSortOrder);
            return list;
        }

        /// <summary>重建全部行</summary>
        protected void BuildList(bool preserveState)
        {
            ArrayList selection = preserveState ? new ArrayList(this.SelectedObjects) : new ArrayList();
            ArrayList checkedModels = this.CheckBoxes && this.PersistentCheckBoxes && !this.BoxShowsFirstColumn ? new ArrayList(this.CheckedObjects) : new ArrayList();
            int topIndex = -1;
            if (preserveState && this.Items.Count > 0 && this.TopItem != null)
                topIndex = this.TopItem.Index;

            this.buildingList = true;
            this.BeginUpdate();
            try
            {
                this.Items.Clear();
                this.Groups.Clear();
                IList models = this.GetDisplayObjects();
                List<ListViewItem> items = new List<ListViewItem>(models.Count);
                foreach (object model in models)
                {
                    OLVListItem item = new OLVListItem(model);
                    this.FillItem(item);
                    if (checkedModels.Contains(model))
                        item.Checked = true;
                    items.Add(item);
                }
                this.Items.AddRange(items.ToArray());
                for (int i = 0; i < items.Count; i++)
                    this.FormatItem((OLVListItem)items[i], i);
                if (this.ShowGroups && this.groupByColumn != null)
                    this.MakeGroups(items);
                foreach (object model in selection)
                {
                    OLVListItem item = this.ModelToItem(model);
                    if (item != null) item.Selected = true;
                }
                if (topIndex >= 0 && topIndex < this.Items.Count)
                    this.TopItem = this.Items[topIndex];
            }
            finally
            {
                this.EndUpdate();
                this.buildingList = false;
            }
            this.lastSelection = new ArrayList(this.SelectedObjects);
            this.raisedSelection = new ArrayList(this.lastSelection);
            this.UpdateEmptyListMsg();
        }

        /// <summary>按列从模型取各单元格</summary>
        protected virtual void FillItem(OLVListItem item)
        {
            object model = item.RowObject;
            item.UseItemStyleForSubItems = !this.UseCellFormatEvents;
            if (this.Columns.Count == 0)
            {
                item.Text = model == null ? string.Empty : model.ToString();
                return;
            }
            for (int i = 0; i < this.Columns.Count; i++)
            {
                OLVColumn column = this.GetColumn(i);
                object value = column == null ? null : column.GetValue(model);
                string text = column == null ? string.Empty : column.ValueToString(value);
                object image = column == null ? null : column.GetImage(model);
                OLVListSubItem sub = new OLVListSubItem(value, text, image);
                if (column != null && column.CheckBoxes)
                    sub.CheckState = ToCheckState(value);
                if (i == 0)
                {
                    item.SubItems[0] = sub;
                    this.SetItemImage(item, image);
                    if (this.BoxShowsFirstColumn)
                        item.Checked = sub.CheckState == CheckState.Checked;
                }
                else
                    item.SubItems.Add(sub);
            }
            if (!string.IsNullOrEmpty(this.CheckedAspectName))
                item.Checked = ToCheckState(OLVColumn.GetAspect(model, this.CheckedAspectName)) == CheckState.Checked;
            if (this.disabledObjects.Contains(model))
            {
                item.Enabled = false;
                item.ForeColor = SystemColors.GrayText;
            }
        }

        private void SetItemImage(OLVListItem item, object image)
        {
            if (image is int)
                item.ImageIndex = (int)image;
            else if (image is string)
                item.ImageKey = (string)image;
        }

        /// <summary>行的复选框显示第 0 列的值（列表与第 0 列都有 CheckBoxes）</summary>
        private bool BoxShowsFirstColumn
        {
            get { return this.CheckBoxes && this.Columns.Count > 0 && this.GetColumn(0) != null && this.GetColumn(0).CheckBoxes; }
        }

        internal static CheckState ToCheckState(object value)
        {
            if (value is CheckState)
                return (CheckState)value;
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            if (value is string)
            {
                string s = ((string)value).Trim().ToLowerInvariant();
                return s == "true" || s == "1" || s == "y" ? CheckState.Checked : CheckState.Unchecked;
            }
            return CheckState.Unchecked;
        }

        /// <summary>行与单元格格式化：交替色、RowFormatter、FormatRow/FormatCell 事件</summary>
        protected virtual void FormatItem(OLVListItem item, int displayIndex)
        {
            if (this.UseAlternatingBackColors && displayIndex % 2 == 1 && !this.AlternateRowBackColor.IsEmpty)
                item.BackColor = this.AlternateRowBackColor;
            if (this.RowFormatter != null)
                this.RowFormatter(item);

            FormatRowEventArgs rowArgs = new FormatRowEventArgs
            {
                ListView = this,
                Item = item,
                RowIndex = item.Index,
                DisplayIndex = displayIndex,
                UseCellFormatEvents = this.UseCellFormatEvents,
            };
            this.OnFormatRow(rowArgs);
            if (!rowArgs.UseCellFormatEvents)
                return;
            item.UseItemStyleForSubItems = false;
            for (int i = 0; i < this.Columns.Count; i++)
            {
                OLVListSubItem sub = item.GetSubItem(i);
                if (sub == null) continue;
                if (sub.BackColor != item.BackColor) sub.BackColor = item.BackColor;
                FormatCellEventArgs cellArgs = new FormatCellEventArgs
                {
                    ListView = this,
                    Item = item,
                    RowIndex = item.Index,
                    DisplayIndex = displayIndex,
                    ColumnIndex = i,
                    Column = this.GetColumn(i),
                    SubItem = sub,
                    UseCellFormatEvents = true,
                };
                this.OnFormatCell(cellArgs);
            }
        }

        /// <summary>按模型刷新其行</summary>
        public virtual void RefreshObject(object modelObject)
        {
            this.RefreshObjects(new object[] { modelObject });
        }

        public virtual void RefreshObjects(IList modelObjects)
        {
            if (modelObjects == null)
                return;
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.RefreshObjects(modelObjects); });
                return;
            }
            foreach (object model in modelObjects)
            {
                OLVListItem item = this.ModelToItem(model);
                if (item != null)
                    this.RefreshItem(item);
            }
        }

        /// <summary>从模型重取一行的单元格</summary>
        public virtual void RefreshItem(OLVListItem olvi)
        {
            if (olvi == null)
                return;
            bool selected = olvi.Selected;
            bool isChecked = olvi.Checked;
            olvi.BackColor = this.BackColor;
            olvi.ForeColor = this.ForeColor;
            olvi.Font = this.Font;
            while (olvi.SubItems.Count > 1)
                olvi.SubItems.RemoveAt(olvi.SubItems.Count - 1);
            bool building = this.buildingList;
            this.buildingList = true;
            try { this.FillItem(olvi); }
            finally { this.buildingList = building; }
            if (string.IsNullOrEmpty(this.CheckedAspectName) && !this.BoxShowsFirstColumn)
                olvi.Checked = isChecked;
            this.FormatItem(olvi, olvi.Index);
            olvi.Selected = selected;
            this.Invalidate(olvi.Bounds);
        }

        public void RefreshSelectedObjects()
        {
            foreach (ListViewItem item in this.SelectedItems)
                this.RefreshItem(item as OLVListItem);
        }

        /// <summary>逐行格式化</summary>
        public RowFormatterDelegate RowFormatter { get; set; }
        public bool UseCellFormatEvents { get; set; }

        protected virtual void OnFormatRow(FormatRowEventArgs args)
        {
            if (this.FormatRow != null) this.FormatRow(this, args);
        }

        protected virtual void OnFormatCell(FormatCellEventArgs args)
        {
            if (this.FormatCell != null) this.FormatCell(this, args);
        }

        protected virtual void OnItemsChanged(ItemsChangedEventArgs e)
        {
            if (this.ItemsChanged != null) this.ItemsChanged(this, e);
        }

        #endregion

        #region 禁用

        public void DisableObject(object modelObject)
        {
            this.DisableObjects(new object[] { modelObject });
        }

        public void DisableObjects(IEnumerable modelObjects)
        {
            foreach (object o in modelObjects)
                if (!this.disabledObjects.Contains(o)) this.disabledObjects.Add(o);
            this.RefreshObjects(new ArrayList(modelObjects.Cast<object>().ToList()));
        }


        #endregion

        #region 选中

        /// <summary>选中的第一个模型</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object SelectedObject
        {
            get
            {
                OLVListItem item = this.SelectedItem;
                return item == null ? null : item.RowObject;
            }
            set { this.SelectObject(value, true); }
        }

        /// <summary>选中的全部模型</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in this.SelectedItems)
                    list.Add(((OLVListItem)item).RowObject);
                return list;
            }
            set
            {
                this.SelectedItems.Clear();
                if (value == null) return;
                foreach (object model in value)
                {
                    OLVListItem item = this.ModelToItem(model);
                    if (item != null) item.Selected = true;
                }
            }
        }

        /// <summary>选中的第一行</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OLVListItem SelectedItem
        {
            get
            {
                if (this.SelectedItems.Count > 0)
                    return this.SelectedItems[0] as OLVListItem;
                // Mono lists no selection before the handle exists, though the items keep it (WinForms lists it).
                if (!this.IsHandleCreated)
                    foreach (ListViewItem item in this.Items)
                        if (item.Selected) return item as OLVListItem;
                return null;
            }
            set
            {
                // The row already the only one selected stays so, and no selection event is raised (as the control does).
                if (value != null && this.SelectedItems.Count == 1 && this.SelectedItems[0] == value)
                    return;
                this.SelectedItems.Clear();
                if (value != null)
                {
                    value.Selected = true;
                    value.Focused = true;
                    value.EnsureVisible();
                }
            }
        }

        /// <summary>选中行的下标，没有时为 -1</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { OLVListItem item = this.SelectedItem; return item == null ? -1 : item.Index; }
            set
            {
                if (this.SelectedItems.Count == 1 && this.SelectedItems[0].Index == value)
                    return;
                this.SelectedItems.Clear();
                if (value >= 0 && value < this.Items.Count)
                {
                    this.Items[value].Selected = true;
                    this.Items[value].Focused = true;
                    this.Items[value].EnsureVisible();
                }
            }
        }

        public void SelectObject(object modelObject)
        {
            this.SelectObject(modelObject, false);
        }

        /// <summary>只选中某模型</summary>
        public virtual void SelectObject(object modelObject, bool setFocus)
        {
            OLVListItem item = this.ModelToItem(modelObject);
            this.SelectedItem = item;
            if (item != null && setFocus)
                this.Focus();
        }

        /// <summary>列表获得焦点时是否在用焦点色</summary>
        protected bool IsSelectionFocused
        {
            get { return this.Focused || this.ContainsFocus; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.buildingList || this.revertingSelection)
                return;
            ArrayList now = new ArrayList(this.SelectedObjects);
            // Mono's ListView raises the event again for the rows already selected whenever it creates its
            // handle (so while a dialog holding it closes); .NET raises it only when the selection changes.
            if (this.creatingHandle && SameModels(now, this.lastSelection))
                return;
            // A press on a check box ticks it only: the row Mono's ListView selected on the button down goes back. Only a
            // selection the user makes with the mouse asks first (a press on the list asked on its button down); one the
            // program sets goes through.
            bool onBox = this.mouseDownHit != null && this.mouseDownHit.HitTestLocation == HitTestLocation.CheckBox;
            if (!SameModels(now, this.lastSelection) && (onBox || this.pressRefused || (this.BeforeSelectedIndexChanged != null && this.mouseDownHit == null
                && Control.MouseButtons != MouseButtons.None && !this.BeforeSelectedIndexChanged(this, this.MouseMoveHitTest))))
            {
                this.revertingSelection = true;
                try { this.SelectedObjects = this.lastSelection; }
                finally { this.revertingSelection = false; }
                return;
            }
            foreach (ListViewItem item in this.SelectedItems)
                if (!((OLVListItem)item).Enabled)
                    item.Selected = false;
            base.OnSelectedIndexChanged(e);
            this.lastSelection = new ArrayList(this.SelectedObjects);
            if (!this.IsHandleCreated)
                this.RaiseSelectionChanged();
            else if (!this.selectionChangedPending)
            {
                this.selectionChangedPending = true;
                this.BeginInvoke((MethodInvoker)this.RaiseSelectionChanged);
            }
        }

        /// <summary>一次点击会先取消旧行再选新行：等这批改动结束，选中确有变化时发一次 SelectionChanged</summary>
        private void RaiseSelectionChanged()
        {
            this.selectionChangedPending = false;
            ArrayList now = new ArrayList(this.SelectedObjects);
            if (SameModels(now, this.raisedSelection))
                return;
            this.raisedSelection = now;
            if (this.SelectionChanged != null)
                this.SelectionChanged(this, EventArgs.Empty);
        }

        private static bool SameModels(IList a, IList b)
        {
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++)
                if (!Equals(a[i], b[i])) return false;
            return true;
        }

        #endregion

        #region 复选框

        /// <summary>行复选状态对应的模型属性名</summary>
        public string CheckedAspectName { get; set; }

        /// <summary>勾中的模型</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IList CheckedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in this.Items)
                    if (item.Checked) list.Add(((OLVListItem)item).RowObject);
                return list;
            }
            set
            {
                ArrayList wanted = value == null ? new ArrayList() : new ArrayList(value);
                foreach (ListViewItem item in this.Items)
                    item.Checked = wanted.Contains(((OLVListItem)item).RowObject);
            }
        }

        /// <summary>反转模型的勾选并刷新其行</summary>
        public void ToggleCheckObject(object modelObject)
        {
            this.SetObjectCheck(modelObject, !this.IsChecked(modelObject));
            this.RefreshObject(modelObject);
        }

        protected virtual bool IsChecked(object modelObject)
        {
            OLVListItem item = this.ModelToItem(modelObject);
            return item != null && item.Checked;
        }

        protected virtual void SetObjectCheck(object modelObject, bool value)
        {
            OLVListItem item = this.ModelToItem(modelObject);
            if (item != null)
                item.Checked = value;
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            // A box set from its row's model (the list filled or refreshed) is no change of the user's.
            if (this.buildingList)
                return;
            OLVListItem item = e.Item as OLVListItem;
            if (item != null && !string.IsNullOrEmpty(this.CheckedAspectName))
                OLVColumn.PutAspect(item.RowObject, this.CheckedAspectName, item.Checked);
            base.OnItemChecked(e);
        }

        /// <summary>子项复选框（列的 CheckBoxes）</summary>
        public bool UseSubItemCheckBoxes { get; set; }

        public void CheckSubItem(object rowObject, OLVColumn column)
        {
            this.SetSubItemCheck(rowObject, column, CheckState.Checked);
        }

        public void UncheckSubItem(object rowObject, OLVColumn column)
        {
            this.SetSubItemCheck(rowObject, column, CheckState.Unchecked);
        }

        /// <summary>改子项复选状态：先发 SubItemChecking，可被取消，再写回模型</summary>
        protected void ToggleSubItemCheck(OLVListItem item, int columnIndex)
        {
            OLVColumn column = this.GetColumn(columnIndex);
            OLVListSubItem sub = item.GetSubItem(columnIndex);
            if (column == null || sub == null)
                return;
            CheckState newValue = ToCheckState(column.GetValue(item.RowObject)) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            SubItemCheckingEventArgs args = new SubItemCheckingEventArgs(column, item, columnIndex, newValue);
            if (this.SubItemChecking != null)
                this.SubItemChecking(this, args);
            if (args.Canceled)
                return;
            this.SetSubItemCheck(item.RowObject, column, args.NewValue);
        }

        private void SetSubItemCheck(object rowObject, OLVColumn column, CheckState state)
        {
            if (column == null)
                return;
            object current = column.GetValue(rowObject);
            object value = current is CheckState ? (object)state
                : current is string ? (object)(state == CheckState.Checked ? "true" : "false")
                : (object)(state == CheckState.Checked);
            column.PutValue(rowObject, value);
            this.RefreshObject(rowObject);
        }

        #endregion

        #region 排序

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OLVColumn LastSortColumn { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SortOrder LastSortOrder { get; set; }

        public void Sort()
        {
            this.Sort(this.LastSortColumn, this.LastSortOrder == SortOrder.None ? SortOrder.Ascending : this.LastSortOrder);
        }

        public void Sort(OLVColumn columnToSort)
        {
            this.Sort(columnToSort, SortOrder.Ascending);
        }

        public void Sort(int columnIndex)
        {
            if (columnIndex >= 0 && columnIndex < this.Columns.Count)
                this.Sort(this.GetColumn(columnIndex));
        }

        /// <summary>按列值排序模型后重建行</summary>
        public virtual void Sort(OLVColumn columnToSort, SortOrder order)
        {
            if (columnToSort == null)
                return;
            this.LastSortColumn = columnToSort;
            this.LastSortOrder = order;
            this.BuildList(true);
        }

        /// <summary>按列值比较两个模型</summary>
        protected internal void SortModels(ArrayList models, OLVColumn column, SortOrder order)
        {
            if (order == SortOrder.None || column == null)
                return;
            List<object> list = models.Cast<object>().ToList();
            List<object> sorted = (order == SortOrder.Descending
                ? list.OrderByDescending(m => column.GetValue(m), ValueComparer.Instance)
                : list.OrderBy(m => column.GetValue(m), ValueComparer.Instance)).ToList();
            models.Clear();
            models.AddRange(sorted);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = this.GetColumn(e.Column);
            if (column == null || !column.Sortable || this.HeaderStyle != ColumnHeaderStyle.Clickable)
                return;
            SortOrder order = this.LastSortColumn == column && this.LastSortOrder == SortOrder.Ascending
                ? SortOrder.Descending : SortOrder.Ascending;
            this.Sort(column, order);
        }

        /// <summary>比较单元格值：可比较的按值，否则按文本</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || x == DBNull.Value) return y == null || y == DBNull.Value ? 0 : -1;
                if (y == null || y == DBNull.Value) return 1;
                if (x.GetType() == y.GetType() && x is IComparable)
                    return ((IComparable)x).CompareTo(y);
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }

        #endregion

        #region 分组

        private OLVColumn groupByColumn;
        private SortOrder groupByOrder = SortOrder.Ascending;

        public OLVColumn AlwaysGroupByColumn { get; set; }
        public string GroupWithItemCountFormat { get; set; }
        public string GroupWithItemCountSingularFormat { get; set; }
        public bool ShowItemCountOnGroups { get; set; }
        public bool SortGroupItemsByPrimaryColumn { get; set; } = true;

        public void BuildGroups(OLVColumn column, SortOrder order)
        {
            this.BuildGroups(column, order, column, order, null, SortOrder.None);
        }

        /// <summary>按 groupByColumn 分组，组内按 column、secondaryColumn 排序</summary>
        public virtual void BuildGroups(OLVColumn groupByColumn, SortOrder groupByOrder, OLVColumn column, SortOrder order, OLVColumn secondaryColumn, SortOrder secondaryOrder)
        {
            this.groupByColumn = this.AlwaysGroupByColumn ?? groupByColumn;
            this.groupByOrder = groupByOrder;
            this.LastSortColumn = column;
            this.LastSortOrder = order;
            this.BuildList(true);
        }

        private void MakeGroups(List<ListViewItem> items)
        {
            List<object> keys = new List<object>();
            Dictionary<object, List<ListViewItem>> members = new Dictionary<object, List<ListViewItem>>();
            object nullKey = new object();
            foreach (OLVListItem item in items)
            {
                object key = this.groupByColumn.GetGroupKey(item.RowObject) ?? nullKey;
                List<ListViewItem> list;
                if (!members.TryGetValue(key, out list))
                {
                    list = new List<ListViewItem>();
                    members.Add(key, list);
                    keys.Add(key);
                }
                list.Add(item);
            }
            IEnumerable<object> ordered = this.groupByOrder == SortOrder.Descending
                ? keys.OrderByDescending(k => k == nullKey ? null : k, ValueComparer.Instance)
                : this.groupByOrder == SortOrder.Ascending ? keys.OrderBy(k => k == nullKey ? null : k, ValueComparer.Instance) : keys;

            List<ListViewGroup> groups = new List<ListViewGroup>();
            foreach (object key in ordered)
            {
                string title = this.groupByColumn.ConvertGroupKeyToTitle(key == nullKey ? null : key);
                int count = members[key].Count;
                string format = count == 1 && !string.IsNullOrEmpty(this.GroupWithItemCountSingularFormat)
                    ? this.GroupWithItemCountSingularFormat : this.GroupWithItemCountFormat;
                if (this.ShowItemCountOnGroups && !string.IsNullOrEmpty(format))
                    title = string.Format(format, title, count);
                ListViewGroup group = new ListViewGroup(title) { Tag = key == nullKey ? null : key };
                groups.Add(group);
            }
            CreateGroupsEventArgs args = new CreateGroupsEventArgs(groups);
            if (this.AboutToCreateGroups != null)
                this.AboutToCreateGroups(this, args);
            if (args.Canceled)
                return;
            foreach (ListViewGroup group in args.Groups)
            {
                this.Groups.Add(group);
                object key = group.Tag ?? nullKey;
                List<ListViewItem> list;
                if (members.TryGetValue(key, out list))
                    foreach (ListViewItem item in list)
                        item.Group = group;
            }
        }

        #endregion

        #region 过滤

        public bool UseFiltering { get; set; }
        private IModelFilter additionalFilter;

        /// <summary>过滤条件：不通过的模型不显示</summary>
        public IModelFilter AdditionalFilter
        {
            get { return this.additionalFilter; }
            set { this.additionalFilter = value; this.BuildList(true); }
        }

        protected bool PassesFilter(object model)
        {
            return this.additionalFilter == null || this.additionalFilter.Filter(model);
        }

        protected bool HasFilter
        {
            get { return this.additionalFilter != null; }
        }

        #endregion

        #region 空列表提示

        private Label EmptyListLabel
        {
            get
            {
                if (this.emptyListLabel == null)
                {
                    this.emptyListLabel = new Label
                    {
                        AutoSize = false,
                        TextAlign = ContentAlignment.MiddleCenter,
                        ForeColor = Color.DarkGray,
                        BackColor = Color.Transparent,
                        Visible = false,
                    };
                }
                return this.emptyListLabel;
            }
        }

        private void UpdateEmptyListMsg()
        {
            if (this.emptyListLabel == null)
                return;
            bool show = !string.IsNullOrEmpty(this.emptyListLabel.Text) && this.Items.Count == 0;
            if (show && this.emptyListLabel.Parent != this)
                this.Controls.Add(this.emptyListLabel);
            this.emptyListLabel.Bounds = new Rectangle(0, 30, Math.Max(0, this.ClientSize.Width), Math.Max(0, this.ClientSize.Height - 30));
            this.emptyListLabel.Visible = show;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateEmptyListMsg();
            this.ResizeFreeSpaceFillingColumns();
        }

        /// <summary>FillsFreeSpace 的列平分剩余宽度</summary>
        private void ResizeFreeSpaceFillingColumns()
        {
            List<OLVColumn> fillers = this.Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (fillers.Count == 0 || this.ClientSize.Width <= 0)
                return;
            int fixedWidth = this.Columns.OfType<ColumnHeader>().Where(c => !fillers.Contains(c as OLVColumn)).Sum(c => c.Width);
            int free = Math.Max(0, this.ClientSize.Width - fixedWidth - 2);
            foreach (OLVColumn c in fillers)
            {
                int w = free / fillers.Count;
                if (c.MinimumWidth > 0) w = Math.Max(w, c.MinimumWidth);
                if (c.MaximumWidth > 0) w = Math.Min(w, c.MaximumWidth);
                c.Width = w;
            }
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            this.initCount++;
        }

        public void EndInit()
        {
            if (--this.initCount <= 0)
            {
                this.initCount = 0;
                if (this.allColumns.Count == 0)
                    foreach (ColumnHeader c in this.Columns)
                        if (c is OLVColumn) this.allColumns.Add((OLVColumn)c);
            }
        }

        #endregion

        private bool creatingHandle;

        protected override void CreateHandle()
        {
            this.creatingHandle = true;
            try { base.CreateHandle(); }
            finally { this.creatingHandle = false; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.ResizeFreeSpaceFillingColumns();
        }

        // Mono's ListView, laid out while hidden (rows rebuilt), stacks its rows' window over its header and
        // restacks only while shown: laid out again once shown, the header is on top as on Windows.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible && this.IsHandleCreated)
            {
                this.BeginUpdate();
                this.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.cellToolTip != null) this.cellToolTip.Dispose();
                if (this.emptyListLabel != null && this.emptyListLabel.Parent == null) this.emptyListLabel.Dispose();
                if (this.rowHeightImageList != null) this.rowHeightImageList.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
