// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): tables, rows, columns, cells and
// their borders over the Aspose.Words stand-in's tables. A cell's range holds its text without the
// end-of-cell mark.
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using AW = Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class TablesObject : Tables
    {
        private readonly Story _story;
        private readonly int _start, _end;

        internal TablesObject(Story story, int start, int end)
        {
            _story = story;
            _start = start;
            _end = end;
        }

        /// <summary>文档的表格为最外层的表格；区域的表格为与区域相交的。</summary>
        private List<TableObject> List =>
            _story.Tables.Where(t => (_start == 0 && _end == int.MaxValue) ? !(t.Node.ParentNode is Cell) : t.Start < Math.Max(_end, _start + 1) && t.End > _start)
                .Select(t => new TableObject(_story, (AW.Tables.Table)t.Node)).ToList();

        public int Count => List.Count;
        public Table this[int Index] => Items.At(List, Index);

        /// <summary>在区域处插入 NumRows 行 NumColumns 列的表格（替换区域内容）；Word 9 样式的表格带单线边框。</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            if (NumRows < 1 || NumColumns < 1)
                throw ComErrors.Error("The number must be between 1 and 63.");
            RangeBase r = (RangeBase)Range;
            Story story = r.Story;
            int pos = r.StartPos;
            story.Delete(r.StartPos, r.EndPos);
            story.Owner.CheckEditable(story, pos, pos);
            int length = story.Length;
            story.InsertPoint(pos, out AW.Paragraph para, out Node before);
            AW.Paragraph after = para;
            if (before != null && before != para.FirstChild)
            {
                after = (AW.Paragraph)para.Clone(false);
                para.ParentNode.InsertAfter(after, para);
                for (Node n = before; n != null; )
                {
                    Node next = n.NextSibling;
                    after.AppendChild(n);
                    n = next;
                }
            }
            AW.Document doc = story.Doc;
            AW.Tables.Table table = new AW.Tables.Table(doc);
            for (int i = 0; i < NumRows; i++)
            {
                AW.Tables.Row row = new AW.Tables.Row(doc);
                for (int j = 0; j < NumColumns; j++)
                {
                    AW.Tables.Cell cell = new AW.Tables.Cell(doc);
                    cell.AppendChild(after.Clone(false));
                    row.AppendChild(cell);
                }
                table.AppendChild(row);
            }
            after.ParentNode.InsertBefore(table, after);
            bool word9 = Arg.IsMissing(DefaultTableBehavior) || Convert.ToInt32(DefaultTableBehavior) == (int)WdDefaultTableBehavior.wdWord9TableBehavior;
            if (word9)
                table.SetBorders(LineStyle.Single, 0.5, System.Drawing.Color.Black);
            if (!Arg.IsMissing(AutoFitBehavior))
            {
                switch ((WdAutoFitBehavior)Convert.ToInt32(AutoFitBehavior))
                {
                    case WdAutoFitBehavior.wdAutoFitContent: table.AutoFit(AW.Tables.AutoFitBehavior.AutoFitToContents); break;
                    case WdAutoFitBehavior.wdAutoFitWindow: table.AutoFit(AW.Tables.AutoFitBehavior.AutoFitToWindow); break;
                    default: table.AutoFit(AW.Tables.AutoFitBehavior.FixedColumnWidths); break;
                }
            }
            story.Owner.Touch();
            story.Owner.Shift(story, pos, story.Length - length);
            return new TableObject(story, table);
        }

    }

    internal sealed class TableObject : Table
    {
        private readonly Story _story;
        private readonly AW.Tables.Table _table;

        internal TableObject(Story story, AW.Tables.Table table)
        {
            _story = story;
            _table = table;
        }

        internal Story Story => _story;
        internal AW.Tables.Table Inner => _table;

        private Span Span => _story.SpanOf(_table) ?? throw ComErrors.Error("Object has been deleted.");

        public Range Range => new RangeObject(_story, Span.Start, Span.End);
        public Rows Rows => new RowsObject(this);
        public Columns Columns => new ColumnsObject(this);
        public Borders Borders => new BordersObject(this);

        /// <summary>第 Row 行第 Column 列（从 1 起）的单元格。</summary>
        public Cell Cell(int Row, int Column)
        {
            AW.Tables.Row row = _table.Rows[Row - 1];
            AW.Tables.Cell cell = Row >= 1 && Column >= 1 ? row?.Cells[Column - 1] : null;
            if (cell == null)
                throw ComErrors.Error("The requested member of the collection does not exist.");
            return new CellObject(this, cell);
        }

    }

    internal sealed class RowObject : Row
    {
        private readonly TableObject _table;
        private readonly AW.Tables.Row _row;

        internal RowObject(TableObject table, AW.Tables.Row row)
        {
            _table = table;
            _row = row;
        }

        public Range Range
        {
            get
            {
                Span s = _table.Story.SpanOf(_row);
                return new RangeObject(_table.Story, s.Start, s.End);
            }
        }

        public Cells Cells => new CellsObject(_row.Cells.ToArray().Select(c => new CellObject(_table, c)).ToList());
    }

    internal sealed class RowsObject : Rows
    {
        private readonly TableObject _table;

        internal RowsObject(TableObject table) { _table = table; }

        private List<RowObject> List => _table.Inner.Rows.ToArray().Select(r => new RowObject(_table, r)).ToList();

        public int Count => List.Count;
        public Row this[int Index] => Items.At(List, Index);
    }

    internal sealed class ColumnObject : Column
    {
        private readonly TableObject _table;

        internal ColumnObject(TableObject table, int index)
        {
            _table = table;
            Index = index;
        }

        private int Index { get; }

        /// <summary>本列各行的单元格（短行没有的跳过）。</summary>
        public Cells Cells => new CellsObject(_table.Inner.Rows.ToArray().Select(r => r.Cells[Index - 1]).Where(c => c != null)
            .Select(c => new CellObject(_table, c)).ToList());
    }

    internal sealed class ColumnsObject : Columns
    {
        private readonly TableObject _table;

        internal ColumnsObject(TableObject table) { _table = table; }

        public int Count => _table.Inner.Rows.ToArray().Select(r => r.Cells.Count).DefaultIfEmpty(0).Max();
        public Column this[int Index] => Index >= 1 && Index <= Count ? new ColumnObject(_table, Index) : throw ComErrors.Error("The requested member of the collection does not exist.");
    }

    internal sealed class CellObject : Cell
    {
        private readonly TableObject _table;
        internal readonly AW.Tables.Cell Inner;

        internal CellObject(TableObject table, AW.Tables.Cell cell)
        {
            _table = table;
            Inner = cell;
        }

        public Range Range
        {
            get
            {
                Span s = _table.Story.SpanOf(Inner) ?? throw ComErrors.Error("Object has been deleted.");
                return new RangeObject(_table.Story, s.Start, s.End - 1);
            }
        }

        private int RowIndex => _table.Inner.Rows.IndexOf(Inner.ParentRow) + 1;
        private int ColumnIndex => Inner.ParentRow.Cells.IndexOf(Inner) + 1;

        public WdCellVerticalAlignment VerticalAlignment
        {
            get
            {
                switch (Inner.CellFormat.VerticalAlignment)
                {
                    case CellVerticalAlignment.Center: return WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    case CellVerticalAlignment.Bottom: return WdCellVerticalAlignment.wdCellAlignVerticalBottom;
                    default: return WdCellVerticalAlignment.wdCellAlignVerticalTop;
                }
            }
            set
            {
                Inner.CellFormat.VerticalAlignment = value == WdCellVerticalAlignment.wdCellAlignVerticalCenter ? CellVerticalAlignment.Center
                    : value == WdCellVerticalAlignment.wdCellAlignVerticalBottom ? CellVerticalAlignment.Bottom : CellVerticalAlignment.Top;
                _table.Story.Owner.Touch();
            }
        }

        public void Select() => ((RangeObject)Range).Select();

        /// <summary>
        /// 与同一行或同一列的另一单元格合并：两者之间的单元格并入本单元格（其中有文字的段落移入本单元格）。
        /// </summary>
        public void Merge(Cell MergeTo)
        {
            CellObject other = (CellObject)MergeTo;
            int r1 = RowIndex, c1 = ColumnIndex, r2 = other.RowIndex, c2 = other.ColumnIndex;
            bool vertical = c1 == c2;
            if (!vertical && r1 != r2)
                throw ComErrors.Error("Cells can be merged only within one row or one column here.");
            List<AW.Tables.Cell> cells = vertical
                ? Enumerable.Range(Math.Min(r1, r2), Math.Abs(r2 - r1) + 1).Select(r => _table.Inner.Rows[r - 1].Cells[c1 - 1]).ToList()
                : Enumerable.Range(Math.Min(c1, c2), Math.Abs(c2 - c1) + 1).Select(c => Inner.ParentRow.Cells[c - 1]).ToList();
            AW.Tables.Cell first = cells[0];
            foreach (AW.Tables.Cell c in cells.Skip(1))
            {
                foreach (Node block in c.ToList())
                    if (block.GetText().Trim('\r', '\a').Length > 0)
                        first.AppendChild(block);
                if (c.FirstParagraph == null)
                    c.AppendChild(new AW.Paragraph(_table.Story.Doc));
                if (vertical) c.CellFormat.VerticalMerge = CellMerge.Previous; else c.CellFormat.HorizontalMerge = CellMerge.Previous;
            }
            if (vertical) first.CellFormat.VerticalMerge = CellMerge.First; else first.CellFormat.HorizontalMerge = CellMerge.First;
            _table.Story.Owner.Touch();
        }
    }

    internal sealed class CellsObject : Cells
    {
        private readonly List<CellObject> _cells;

        internal CellsObject(List<CellObject> cells) { _cells = cells; }

        public int Count => _cells.Count;
        public Cell this[int Index] => Items.At(_cells, Index);
    }

    /// <summary>表格边框：外框（上下左右）与内框（行间、列间）。</summary>
    internal sealed class BordersObject : Borders
    {
        private readonly TableObject _table;

        internal BordersObject(TableObject table) { _table = table; }

        public WdLineStyle InsideLineStyle
        {
            get => Get(BorderType.Horizontal);
            set => Set(value, BorderType.Horizontal, BorderType.Vertical);
        }

        public WdLineStyle OutsideLineStyle
        {
            get => Get(BorderType.Top);
            set => Set(value, BorderType.Top, BorderType.Bottom, BorderType.Left, BorderType.Right);
        }

        private WdLineStyle Get(BorderType type) =>
            (_table.Inner.FirstRow?.FirstCell?.CellFormat.Borders[type].LineStyle ?? LineStyle.None) == LineStyle.None ? WdLineStyle.wdLineStyleNone : WdLineStyle.wdLineStyleSingle;

        private void Set(WdLineStyle style, params BorderType[] types)
        {
            foreach (BorderType t in types)
                _table.Inner.SetBorder(t, style == WdLineStyle.wdLineStyleNone ? LineStyle.None : LineStyle.Single, 0.5, System.Drawing.Color.Black, true);
            _table.Story.Owner.Touch();
        }
    }
}
