// Stand-in for Aspose.Words (a paid library that is not used here): tables, rows and cells.
// Only the members that the parts call.
using System;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Aspose.Words.Tables
{
    public enum CellMerge { None, First, Previous }
    public enum CellVerticalAlignment { Top, Center, Bottom }
    public enum TableAlignment { Left, Center, Right }
    public enum AutoFitBehavior { AutoFitToContents, AutoFitToWindow, FixedColumnWidths }
    public enum PreferredWidthType { Auto, Percent, Points }

    /// <summary>首选宽度。</summary>
    public sealed class PreferredWidth
    {
        private PreferredWidth(PreferredWidthType type, double value) { Type = type; Value = value; }
        public static readonly PreferredWidth Auto = new PreferredWidth(PreferredWidthType.Auto, 0);
        public static PreferredWidth FromPoints(double points) => new PreferredWidth(PreferredWidthType.Points, points);
        public static PreferredWidth FromPercent(double percent) => new PreferredWidth(PreferredWidthType.Percent, percent);
        public PreferredWidthType Type { get; }
        public double Value { get; }
    }

    public class TableCollection : NodeCollection<Table> { internal TableCollection(CompositeNode c) : base(c, NodeType.Table, false) { } }
    public class RowCollection : NodeCollection<Row> { internal RowCollection(CompositeNode c) : base(c, NodeType.Row, false) { } }
    public class CellCollection : NodeCollection<Cell> { internal CellCollection(CompositeNode c) : base(c, NodeType.Cell, false) { } }

    /// <summary>表格。</summary>
    public class Table : CompositeNode
    {
        public Table(DocumentBase doc) : base(doc) { }
        public override NodeType NodeType => NodeType.Table;
        public RowCollection Rows => new RowCollection(this);
        public Row FirstRow => children.OfType<Row>().FirstOrDefault();
        public Row LastRow => children.OfType<Row>().LastOrDefault();
        public TableAlignment Alignment { get; set; }
        public bool AllowAutoFit { get; set; } = true;
        public PreferredWidth PreferredWidth { get; set; } = PreferredWidth.Auto;
        public double LeftIndent { get; set; }
        public string Title { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string StyleName { get; set; } = string.Empty;
        public Style Style
        {
            get
            {
                var styles = (Document as Document)?.Styles;
                if (styles == null) return null;
                return styles[StyleName] ?? (StyleName == string.Empty || StyleName == styles.TableNormal.Name ? styles.TableNormal : null);
            }
            set => StyleName = value?.Name ?? string.Empty;
        }
        public StyleIdentifier StyleIdentifier { get; set; } = StyleIdentifier.Nil;
        internal BorderCollection Borders { get; private set; } = new BorderCollection();
        internal AutoFitBehavior AutoFitBehavior { get; private set; } = AutoFitBehavior.AutoFitToContents;

        internal override Node CloneCore() => new Table(Document)
        {
            Alignment = Alignment, AllowAutoFit = AllowAutoFit, PreferredWidth = PreferredWidth, LeftIndent = LeftIndent,
            Title = Title, Description = Description, StyleName = StyleName, StyleIdentifier = StyleIdentifier,
            Borders = (BorderCollection)Borders.Clone(), AutoFitBehavior = AutoFitBehavior
        };

        public void AutoFit(AutoFitBehavior behavior)
        {
            AutoFitBehavior = behavior;
            AllowAutoFit = behavior != AutoFitBehavior.FixedColumnWidths;
            if (behavior == AutoFitBehavior.AutoFitToWindow) PreferredWidth = PreferredWidth.FromPercent(100);
        }

        /// <summary>设置表格的一条边框（含各单元格的对应边）。</summary>
        public void SetBorder(BorderType borderType, LineStyle lineStyle, double lineWidth, Color color, bool isOverrideCellBorders)
        {
            var b = Borders[borderType];
            b.LineStyle = lineStyle;
            b.LineWidth = lineWidth;
            b.Color = color;
            if (isOverrideCellBorders)
                foreach (var c in Descendants<Cell>().Where(c => c.GetAncestor(NodeType.Table) == this))
                {
                    var cb = c.CellFormat.Borders[borderType];
                    cb.LineStyle = lineStyle; cb.LineWidth = lineWidth; cb.Color = color;
                }
        }

        public void SetBorders(LineStyle lineStyle, double lineWidth, Color color)
        {
            foreach (var t in new[] { BorderType.Top, BorderType.Bottom, BorderType.Left, BorderType.Right, BorderType.Horizontal, BorderType.Vertical })
                SetBorder(t, lineStyle, lineWidth, color, true);
        }

        public void ClearBorders() => SetBorders(LineStyle.None, 0, Color.Empty);
    }

    /// <summary>表格行。</summary>
    public class Row : CompositeNode
    {
        public Row(DocumentBase doc) : base(doc) { RowFormat = new RowFormat(); }
        public override NodeType NodeType => NodeType.Row;
        public CellCollection Cells => new CellCollection(this);
        public Cell FirstCell => children.OfType<Cell>().FirstOrDefault();
        public Cell LastCell => children.OfType<Cell>().LastOrDefault();
        public Table ParentTable => parent as Table;
        public bool IsFirstRow => ParentTable != null && ParentTable.FirstRow == this;
        public bool IsLastRow => ParentTable != null && ParentTable.LastRow == this;
        public RowFormat RowFormat { get; private set; }
        public override string GetText() => base.GetText() + ControlChar.Cell;
        internal override Node CloneCore() { var r = new Row(Document); r.RowFormat.CopyFrom(RowFormat); return r; }

        public void EnsureMinimum() { if (FirstCell == null) { var c = new Cell(Document); AppendChild(c); c.EnsureMinimum(); } }
    }

    /// <summary>单元格。</summary>
    public class Cell : Story
    {
        public Cell(DocumentBase doc) : base(doc) { CellFormat = new CellFormat(); }
        public override NodeType NodeType => NodeType.Cell;
        public CellFormat CellFormat { get; private set; }
        public Row ParentRow => parent as Row;
        public bool IsFirstCell => ParentRow != null && ParentRow.FirstCell == this;
        public bool IsLastCell => ParentRow != null && ParentRow.LastCell == this;
        internal override Node CloneCore() { var c = new Cell(Document); c.CellFormat.CopyFrom(CellFormat); return c; }

        public void EnsureMinimum() { if (FirstParagraph == null) AppendChild(new Paragraph(Document)); }
    }

    /// <summary>单元格格式。</summary>
    public class CellFormat : FormatBase
    {
        public double Width { get => Get("Width", 0.0); set => Set("Width", value); }
        public PreferredWidth PreferredWidth { get => Get("PreferredWidth", PreferredWidth.Auto); set => Set("PreferredWidth", value); }
        public CellVerticalAlignment VerticalAlignment { get => Get("VerticalAlignment", CellVerticalAlignment.Top); set => Set("VerticalAlignment", value); }
        public CellMerge HorizontalMerge { get => Get("HorizontalMerge", CellMerge.None); set => Set("HorizontalMerge", value); }
        public CellMerge VerticalMerge { get => Get("VerticalMerge", CellMerge.None); set => Set("VerticalMerge", value); }
        public double TopPadding { get => Get("TopPadding", 0.0); set => Set("TopPadding", value); }
        public double BottomPadding { get => Get("BottomPadding", 0.0); set => Set("BottomPadding", value); }
        public double LeftPadding { get => Get("LeftPadding", 5.4); set => Set("LeftPadding", value); }
        public double RightPadding { get => Get("RightPadding", 5.4); set => Set("RightPadding", value); }
        public bool WrapText { get => Get("WrapText", true); set => Set("WrapText", value); }
        public bool FitText { get => Get("FitText", false); set => Set("FitText", value); }
        public TextOrientation Orientation { get => Get("Orientation", TextOrientation.Horizontal); set => Set("Orientation", value); }
        public BorderCollection Borders => Get<BorderCollection>("Borders", null) ?? New<BorderCollection>("Borders");
        public Shading Shading => Get<Shading>("Shading", null) ?? New<Shading>("Shading");

        public void SetPaddings(double left, double top, double right, double bottom)
        {
            LeftPadding = left; TopPadding = top; RightPadding = right; BottomPadding = bottom;
        }

        private T New<T>(string name) where T : new() { var t = new T(); Set(name, t); return t; }
    }

    /// <summary>行格式。</summary>
    public class RowFormat : FormatBase
    {
        public double Height { get => Get("Height", 0.0); set => Set("Height", value); }
        public HeightRule HeightRule { get => Get("HeightRule", HeightRule.Auto); set => Set("HeightRule", value); }
        public bool HeadingFormat { get => Get("HeadingFormat", false); set => Set("HeadingFormat", value); }
        public bool AllowBreakAcrossPages { get => Get("AllowBreakAcrossPages", true); set => Set("AllowBreakAcrossPages", value); }
        public TableAlignment Alignment { get => Get("Alignment", TableAlignment.Left); set => Set("Alignment", value); }
        public BorderCollection Borders => Get<BorderCollection>("Borders", null) ?? New<BorderCollection>("Borders");

        private T New<T>(string name) where T : new() { var t = new T(); Set(name, t); return t; }
    }


}

namespace Aspose.Words
{
    public enum TextOrientation { Horizontal, Downward, Upward, HorizontalRotatedFarEast, VerticalFarEast, VerticalRotatedFarEast }
}
