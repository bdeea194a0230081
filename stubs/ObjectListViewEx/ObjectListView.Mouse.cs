// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: hit testing,
// the mouse events that carry the model and column, and owner drawing through the renderers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    public partial class ObjectListView
    {
        private OlvListViewHitTestInfo mouseDownHit;
        private int mouseDownClicks;
        private bool mouseDownRowWasSelected;
        private bool mouseDownRowWasChecked;
        private bool pressRefused;
        private BaseRenderer defaultCellRenderer;

        /// <summary>鼠标最后移动到的位置的命中结果（鼠标还没有移到列表上时为一个什么都没命中的结果）</summary>
        [Browsable(false)]
        public OlvListViewHitTestInfo MouseMoveHitTest
        {
            get { return mouseMoveHitTest ?? new OlvListViewHitTestInfo(null, null, HitTestLocation.Nothing, -1, this); }
            private set { mouseMoveHitTest = value; }
        }
        private OlvListViewHitTestInfo mouseMoveHitTest;

        /// <summary>鼠标所在行，没有时为 -1</summary>
        [Browsable(false)]
        public int HotRowIndex { get; private set; } = -1;

        /// <summary>鼠标所在列，没有时为 -1</summary>
        internal int HotColumnIndex { get; private set; } = -1;

        /// <summary>单元格提示</summary>
        public CellToolTipGetterDelegate CellToolTipGetter { get; set; }

        /// <summary>单元格提示控件</summary>
        [Browsable(false)]
        public ToolTipControl CellToolTip
        {
            get
            {
                if (this.cellToolTip == null)
                    this.cellToolTip = new ToolTipControl();
                return (ToolTipControl)this.cellToolTip;
            }
        }

        #region 命中测试

        /// <summary>点 (x, y) 所在的行</summary>
        protected OLVListItem GetRowAt(int y)
        {
            foreach (ListViewItem lvi in this.Items)
            {
                Rectangle r = lvi.Bounds;
                if (y >= r.Top && y < r.Bottom)
                    return lvi as OLVListItem;
            }
            return null;
        }

        /// <summary>行中某列单元格的区域（按列的显示顺序累加宽度）</summary>
        public Rectangle GetCellBounds(OLVListItem item, int columnIndex)
        {
            Rectangle row = item.Bounds;
            int x = row.X;
            foreach (ColumnHeader c in this.ColumnsInDisplayOrder())
            {
                if (c.Index == columnIndex)
                    return new Rectangle(x, row.Y, c.Width, row.Height);
                x += c.Width;
            }
            return Rectangle.Empty;
        }

        private ColumnHeader[] ColumnsInDisplayOrder()
        {
            ColumnHeader[] columns = new ColumnHeader[this.Columns.Count];
            ((System.Collections.ICollection)this.Columns).CopyTo(columns, 0);
            Array.Sort(columns, (a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return columns;
        }

        /// <summary>点 (x, y) 的行、列和渲染器记下的值</summary>
        public OlvListViewHitTestInfo OlvHitTest(int x, int y)
        {
            OLVListItem item = this.GetRowAt(y);
            OlvListViewHitTestInfo hti = new OlvListViewHitTestInfo(item, null, HitTestLocation.Nothing, -1, this);
            hti.Location = ListViewHitTestLocations.None;
            if (item == null)
                return hti;
            hti.HitTestLocation = HitTestLocation.Item;
            foreach (ColumnHeader c in this.ColumnsInDisplayOrder())
            {
                Rectangle cell = this.GetCellBounds(item, c.Index);
                if (x >= cell.Left && x < cell.Right)
                {
                    hti.ColumnIndex = c.Index;
                    hti.SubItem = item.GetSubItem(c.Index);
                    hti.HitTestLocation = HitTestLocation.InCell;
                    hti.Location = ListViewHitTestLocations.Label;
                    this.HitTestCell(hti, cell, x, y);
                    break;
                }
            }
            return hti;
        }

        /// <summary>单元格内的细分：复选框、图片、渲染器的区域</summary>
        protected virtual void HitTestCell(OlvListViewHitTestInfo hti, Rectangle cell, int x, int y)
        {
            OLVColumn column = this.GetColumn(hti.ColumnIndex);
            if (hti.ColumnIndex == 0 && this.CheckBoxes && x < cell.Left + 18)
            {
                hti.HitTestLocation = HitTestLocation.CheckBox;
                hti.Location = ListViewHitTestLocations.StateImage;
                return;
            }
            if (column != null && column.CheckBoxes && x < cell.Left + 18)
            {
                hti.HitTestLocation = HitTestLocation.CheckBox;
                return;
            }
            this.GetCellRenderer(column).HitTest(hti, cell, x, y);
        }

        #endregion

        #region 鼠标

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.FinishCellEdit();
            this.mouseDownHit = this.OlvHitTest(e.X, e.Y);
            this.mouseDownClicks = e.Clicks;
            this.mouseDownRowWasSelected = this.mouseDownHit.Item != null && this.mouseDownHit.Item.Selected;
            this.mouseDownRowWasChecked = this.mouseDownHit.Item != null && this.mouseDownHit.Item.Checked;
            // Mono's ListView calls this on the button down before it changes the selection: a press that would change it
            // asks here, and refused, every change it makes until the button is up goes back. An answer given in a box
            // took the release from the list: the press ends once the list is done with it.
            OLVListItem row = this.mouseDownHit.Item;
            bool asks = this.BeforeSelectedIndexChanged != null && this.mouseDownHit.HitTestLocation != HitTestLocation.CheckBox
                && (row == null ? this.SelectedItems.Count > 0 : this.SelectedItems.Count != 1 || this.SelectedItems[0] != row);
            this.pressRefused = asks && !this.BeforeSelectedIndexChanged(this, this.MouseMoveHitTest);
            if (asks && Control.MouseButtons == MouseButtons.None)
                this.BeginInvoke((MethodInvoker)delegate { this.pressRefused = false; this.mouseDownHit = null; });
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            OlvListViewHitTestInfo down = this.mouseDownHit;
            this.mouseDownHit = null;
            this.pressRefused = false;
            if (down == null)
                return;
            OlvListViewHitTestInfo hti = this.OlvHitTest(e.X, e.Y);
            if (hti.Item != down.Item || hti.ColumnIndex != down.ColumnIndex)
                return;
            if (e.Button == MouseButtons.Right)
            {
                this.HandleRightClick(hti, e);
                return;
            }
            if (e.Button == MouseButtons.Left)
                this.HandleLeftClick(hti, e, this.mouseDownClicks);
        }

        /// <summary>左键点中单元格：复选框、按钮、超链接、CellClick、编辑</summary>
        protected virtual void HandleLeftClick(OlvListViewHitTestInfo hti, MouseEventArgs e, int clicks)
        {
            OLVColumn column = hti.Column;
            if (hti.Item != null && !hti.Item.Enabled)
                return;
            // Column 0's box of a list with CheckBoxes is the row's own box (below).
            if (hti.Item != null && hti.HitTestLocation == HitTestLocation.CheckBox && column != null && column.CheckBoxes && hti.ColumnIndex >= 0
                && !(hti.ColumnIndex == 0 && this.CheckBoxes))
                this.ToggleSubItemCheck(hti.Item, hti.ColumnIndex);
            // The row's box where it is drawn (centred in the row), unless Mono's ListView ticked it on the button down.
            else if (hti.Item != null && hti.HitTestLocation == HitTestLocation.CheckBox && hti.Item.Checked == this.mouseDownRowWasChecked)
                hti.Item.Checked = !hti.Item.Checked;

            CellClickEventArgs args = this.MakeCellArgs(new CellClickEventArgs(), hti, e.Location);
            args.ClickCount = clicks;
            if (hti.Item != null && column != null && column.IsButton && this.ButtonClick != null)
                this.ButtonClick(this, args);
            if (hti.Item != null && column != null && column.Hyperlink && this.UseHyperlinks && this.HyperlinkClicked != null)
            {
                HyperlinkClickedEventArgs link = this.MakeCellArgs(new HyperlinkClickedEventArgs(), hti, e.Location);
                link.Url = hti.SubItem == null ? null : hti.SubItem.Text;
                this.HyperlinkClicked(this, link);
            }
            this.OnCellClick(args);
            if (args.Handled || hti.Item == null || column == null)
                return;

            bool edit = (this.CellEditActivation == CellEditActivateMode.DoubleClick && clicks == 2)
                || (this.CellEditActivation == CellEditActivateMode.SingleClick && clicks == 1
                    && (hti.ColumnIndex > 0 || this.mouseDownRowWasSelected));
            if (edit && column.IsEditable)
                this.StartCellEdit(hti.Item, hti.ColumnIndex);
        }

        protected virtual void OnCellClick(CellClickEventArgs args)
        {
            if (this.CellClick != null)
                this.CellClick(this, args);
        }

        private void HandleRightClick(OlvListViewHitTestInfo hti, MouseEventArgs e)
        {
            CellRightClickEventArgs args = this.MakeCellArgs(new CellRightClickEventArgs(), hti, e.Location);
            if (this.CellRightClick != null)
                this.CellRightClick(this, args);
            if (args.MenuStrip != null && !args.Handled)
                args.MenuStrip.Show(this, e.Location);
        }

        private T MakeCellArgs<T>(T args, OlvListViewHitTestInfo hti, Point location) where T : CellEventArgs
        {
            args.ListView = this;
            args.HitTest = hti;
            args.Item = hti.Item;
            args.SubItem = hti.SubItem;
            args.Model = hti.RowObject;
            args.RowIndex = hti.RowIndex;
            args.ColumnIndex = hti.ColumnIndex;
            args.Column = hti.Column;
            args.Location = location;
            return args;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OlvListViewHitTestInfo hti = this.OlvHitTest(e.X, e.Y);
            this.MouseMoveHitTest = hti;
            int row = hti.Item == null ? -1 : hti.Item.Index;
            if (row == this.lastOverRow && hti.ColumnIndex == this.lastOverColumn && Equals(hti.UserData, this.lastOverData))
                return;
            bool rowChanged = row != this.lastOverRow;
            int oldHot = this.HotRowIndex;
            this.lastOverRow = row;
            this.lastOverColumn = hti.ColumnIndex;
            this.lastOverData = hti.UserData;
            this.HotRowIndex = row;
            this.HotColumnIndex = hti.ColumnIndex;
            if (rowChanged && (this.UseHotItem || this.UseHyperlinks))
            {
                this.InvalidateRow(oldHot);
                this.InvalidateRow(row);
            }

            CellOverEventArgs args = this.MakeCellArgs(new CellOverEventArgs(), hti, e.Location);
            if (this.CellOver != null)
                this.CellOver(this, args);
            this.ShowCellToolTip(hti, e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            int oldHot = this.HotRowIndex;
            this.HotRowIndex = -1;
            this.HotColumnIndex = -1;
            this.lastOverRow = this.lastOverColumn = -2;
            this.lastOverData = null;
            this.InvalidateRow(oldHot);
            if (this.cellToolTip != null)
                this.cellToolTip.Hide(this);
        }

        private void InvalidateRow(int index)
        {
            if (index >= 0 && index < this.Items.Count)
                this.Invalidate(this.Items[index].Bounds);
        }

        /// <summary>单元格变化时发 CellToolTipShowing，给出文字时显示提示</summary>
        private void ShowCellToolTip(OlvListViewHitTestInfo hti, Point location)
        {
            if (this.CellToolTipShowing == null && this.CellToolTipGetter == null)
                return;
            string text = null;
            if (hti.Item != null && hti.Column != null && this.CellToolTipGetter != null)
                text = this.CellToolTipGetter(hti.Column, hti.RowObject);
            ToolTipShowingEventArgs args = this.MakeCellArgs(new ToolTipShowingEventArgs(), hti, location);
            args.Text = text;
            if (hti.Item != null && this.CellToolTipShowing != null)
                this.CellToolTipShowing(this, args);
            ToolTipControl tip = this.CellToolTip;
            if (hti.Item == null || string.IsNullOrEmpty(args.Text))
            {
                tip.Hide(this);
                return;
            }
            if (args.Title != null)
                tip.Title = args.Title;
            if (args.IsBalloon.HasValue)
                tip.IsBalloon = args.IsBalloon.Value;
            tip.Show(args.Text, this, location.X + 12, location.Y + 20, tip.AutoPopDelay);
        }

        #endregion

        #region 键盘

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && this.CellEditActivation != CellEditActivateMode.None && this.SelectedItem != null)
            {
                this.StartCellEdit(this.SelectedItem, 0);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        #endregion

        #region 自绘

        /// <summary>某列用的渲染器：列的、默认的，否则内置的</summary>
        protected virtual IRenderer GetCellRenderer(OLVColumn column)
        {
            if (column != null && column.Renderer != null)
                return column.Renderer;
            if (this.DefaultRenderer != null)
                return this.DefaultRenderer;
            if (this.defaultCellRenderer == null)
                this.defaultCellRenderer = new BaseRenderer();
            return this.defaultCellRenderer;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (this.ItemRenderer != null && this.ItemRenderer.RenderItem(e, e.Graphics, e.Bounds, ((OLVListItem)e.Item).RowObject))
                return;
            e.DrawDefault = this.View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            OLVListItem item = e.Item as OLVListItem;
            OLVColumn column = this.GetColumn(e.ColumnIndex);
            IRenderer renderer = this.GetCellRenderer(column);
            if (item == null || !renderer.RenderSubItem(e, e.Graphics, e.Bounds, item.RowObject))
                e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        /// <summary>绘制单元格前允许改背景色</summary>
        internal Color BeforePaintBackColor(Color backColor, OLVColumn column)
        {
            if (this.BeforeSubItemPaint != null)
                this.BeforeSubItemPaint(this, ref backColor, column);
            return backColor;
        }

        /// <summary>表头：按 HeaderFormatStyle（HeaderDrawing 委托可先改其样式）绘制</summary>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            OLVColumn column = this.GetColumn(e.ColumnIndex);
            HeaderFormatStyle format = (column == null ? null : column.HeaderFormatStyle) ?? this.HeaderFormatStyle;
            bool pressed = (e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected;
            bool hot = (e.State & ListViewItemStates.Hot) == ListViewItemStates.Hot;
            HeaderStateStyle style = format == null ? null : pressed ? format.Pressed : hot ? format.Hot : format.Normal;
            HeaderDrawingDelegate drawing = (column == null ? null : column.HeaderDrawing) ?? this.HeaderDrawing;
            if (drawing != null)
                drawing(e.Graphics, e.Bounds, e.ColumnIndex, column, pressed, style);
            if (style == null && this.HeaderFont == null && (column == null || column.HeaderFont == null))
            {
                e.DrawDefault = true;
                return;
            }

            Rectangle r = e.Bounds;
            Color back = style != null && !style.BackColor.IsEmpty ? style.BackColor : SystemColors.Control;
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, r);
            if (style != null && style.FrameWidth > 0 && !style.FrameColor.IsEmpty)
                using (Pen pen = new Pen(style.FrameColor, style.FrameWidth))
                    e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            else
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);

            if (column != null && !column.ShowTextInHeader)
                return;
            Font font = (column == null ? null : column.HeaderFont) ?? (style == null ? null : style.Font) ?? this.HeaderFont ?? this.Font;
            Color fore = column != null && !column.HeaderForeColor.IsEmpty ? column.HeaderForeColor
                : style != null && !style.ForeColor.IsEmpty ? style.ForeColor : this.ForeColor;
            HorizontalAlignment align = (column == null ? null : column.HeaderTextAlign) ?? this.HeaderTextAlign ?? e.Header.TextAlign;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            flags |= align == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : align == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= this.HeaderWordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            Rectangle textRect = Rectangle.Inflate(r, -3, 0);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, font, textRect, fore, flags);
        }

        #endregion
    }

    /// <summary>
    /// 单元格提示（带标题）
    /// </summary>
    public class ToolTipControl : ToolTip
    {
        public string Title
        {
            get { return this.ToolTipTitle; }
            set { this.ToolTipTitle = value; }
        }

        /// <summary>收起提示</summary>
        public void PopToolTip(IWin32Window window)
        {
            this.Hide(window);
        }
    }
}
