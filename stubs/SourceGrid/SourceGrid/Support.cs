// Stand-in for the grid library (SourceGrid): the internal pieces the Grid, its cells and editors
// share - value changes, span lookup, edit conditions, selection painting, the editing host,
// display text and the grid's tool tip. Callers import these namespaces; they use no type of them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;

namespace SourceGrid.Cells.Models
{
    /// <summary>
    /// 单元格值的修改：值有变化时先引发 OnValueChanging（可改 NewValue），保存后引发 OnValueChanged
    /// </summary>
    internal static class ValueModel
    {
        internal static void SetValue(Grid grid, Cell cell, object value)
        {
            object old = cell.mValue;
            if (Equals(old, value))
                return;
            var context = new CellContext(grid, cell.Range.Start, cell);
            var args = new ValueChangeEventArgs(old, value);
            grid.Raise(context, c => c.OnValueChanging(context, args));
            cell.mValue = args.NewValue;
            grid.Raise(context, c => c.OnValueChanged(context, EventArgs.Empty));
            grid.InvalidateCell(cell);
        }
    }
}

namespace SourceGrid.Cells.Real
{
    /// <summary>
    /// 跨行或跨列的单元格，用来找出覆盖某个位置的单元格
    /// </summary>
    internal class SpanIndex
    {
        private readonly HashSet<Cell> mCells = new HashSet<Cell>();

        internal void Update(Cell cell)
        {
            if (cell.Grid != null && (cell.RowSpan > 1 || cell.ColumnSpan > 1))
                mCells.Add(cell);
            else
                mCells.Remove(cell);
        }

        internal void Remove(Cell cell)
        {
            mCells.Remove(cell);
        }

        internal Cell Find(Position position)
        {
            foreach (Cell cell in mCells)
            {
                if (cell.Range.Contains(position))
                    return cell;
            }
            return null;
        }
    }
}

namespace SourceGrid.Conditions
{
    /// <summary>
    /// 编辑器能否以某种方式开始编辑
    /// </summary>
    internal static class EditCondition
    {
        internal static bool IsEditable(EditorBase editor)
        {
            return editor != null && editor.EnableEdit && editor.EditableMode != EditableMode.None;
        }

        internal static bool CanStart(EditorBase editor, EditableMode mode)
        {
            return IsEditable(editor) && editor.HasControl && (editor.EditableMode & mode) != 0;
        }
    }
}

namespace SourceGrid.Brushes
{
    /// <summary>
    /// 选中区域和焦点单元格的画法
    /// </summary>
    internal static class SelectionBrushes
    {
        internal static void FillSelected(Graphics graphics, Rectangle rect)
        {
            using (var brush = new SolidBrush(Color.FromArgb(50, SystemColors.Highlight)))
                graphics.FillRectangle(brush, rect);
        }

        internal static void DrawFocus(Graphics graphics, Rectangle rect)
        {
            using (var pen = new Pen(SystemColors.Highlight, 2))
                graphics.DrawRectangle(pen, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
        }
    }
}

namespace SourceGrid.Interface
{
    /// <summary>
    /// 编辑器向表格要的东西：控件的位置和结束编辑
    /// </summary>
    internal interface IEditHost
    {
        Rectangle GetEditorBounds(Range range);

        bool EndEditing(bool cancel);
    }
}

namespace SourceGrid.Converter
{
    /// <summary>
    /// 单元格显示的文本：有编辑器时按编辑器的类型转换器，否则 ToString
    /// </summary>
    internal static class DisplayConverter
    {
        internal static string ToDisplayString(object value, EditorBase editor)
        {
            if (value == null)
                return string.Empty;
            return editor != null ? editor.ValueToDisplayString(value) : value.ToString();
        }
    }
}

namespace SourceGrid.BaseToolTips
{
    /// <summary>
    /// 表格的提示文字
    /// </summary>
    internal class GridToolTip
    {
        private readonly Control mOwner;
        private ToolTip mToolTip;
        private string mText = string.Empty;

        internal GridToolTip(Control owner)
        {
            mOwner = owner;
        }

        internal string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? string.Empty;
                if (mToolTip == null && mText.Length == 0)
                    return;
                if (mToolTip == null)
                    mToolTip = new ToolTip();
                mToolTip.SetToolTip(mOwner, mText);
            }
        }
    }
}
