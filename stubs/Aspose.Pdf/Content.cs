// Stand-in for Aspose.Pdf (a paid library that is not used here): paragraphs, text, tables, stamps,
// graphs, annotations and forms. Only the members that the parts call. They are drawn onto the
// pages through PDFsharp when the document is saved (see Render.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Pdf
{
    /// <summary>页面上按顺序排下来的内容。</summary>
    public abstract class BaseParagraph
    {
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public MarginInfo Margin { get; set; } = new MarginInfo();
        public bool IsInNewPage { get; set; }
        public bool IsKeptWithNext { get; set; }
        public bool IsInLineParagraph { get; set; }
    }

    /// <summary>段落集合。</summary>
    public class Paragraphs : IEnumerable<BaseParagraph>
    {
        private readonly List<BaseParagraph> _items = new List<BaseParagraph>();
        public int Count => _items.Count;
        public BaseParagraph this[int index] => _items[index - 1];
        public void Add(BaseParagraph paragraph) { _items.Add(paragraph); }
        public void Insert(int index, BaseParagraph paragraph) { _items.Insert(index - 1, paragraph); }
        public void Remove(BaseParagraph paragraph) { _items.Remove(paragraph); }
        public void Clear() { _items.Clear(); }
        internal List<BaseParagraph> TakeAll() { var l = _items.ToList(); _items.Clear(); return l; }
        public IEnumerator<BaseParagraph> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>一段文字。</summary>
    public class TextFragment : BaseParagraph
    {
        public TextFragment() : this(string.Empty) { }
        public TextFragment(string text) { Text = text ?? string.Empty; TextState = new Text.TextState(); }
        public string Text { get; set; }
        public Text.TextState TextState { get; }
        public Rectangle Rectangle { get; internal set; }
        public Page Page { get; internal set; }
        public Text.Position Position { get; set; }
    }

    /// <summary>标题（可进目录）。</summary>
    public class Heading : TextFragment
    {
        public Heading(int level) { Level = level; }
        public int Level { get; set; }
        public Page DestinationPage { get; set; }
        public Page TocPage { get; set; }
        public bool IsAutoSequence { get; set; }
        public bool IsInList { get; set; }
        public Text.TextSegmentCollection Segments { get; } = new Text.TextSegmentCollection();
        public double Top { get; set; }
        public NumberingStyle Style { get; set; }
        public int StartNumber { get; set; } = 1;
    }

    public enum NumberingStyle { NumeralsArabic, NumeralsRomanUppercase, NumeralsRomanLowercase, LettersUppercase, LettersLowercase }

    /// <summary>页眉或页脚。</summary>
    public class HeaderFooter
    {
        public Paragraphs Paragraphs { get; set; } = new Paragraphs();
        public MarginInfo Margin { get; set; } = new MarginInfo();
    }

    /// <summary>目录页设置。</summary>
    public class TocInfo
    {
        private LevelFormat[] _formats = new LevelFormat[0];
        public TextFragment Title { get; set; }
        public bool IsCountTocPages { get; set; }
        public bool IsShowPageNumbers { get; set; } = true;
        public Text.TabLeaderType LineDash { get; set; }
        public int FormatArrayLength
        {
            get => _formats.Length;
            set => _formats = Enumerable.Range(0, value).Select(i => i < _formats.Length ? _formats[i] : new LevelFormat()).ToArray();
        }
        public LevelFormat[] FormatArray { get => _formats; set => _formats = value ?? new LevelFormat[0]; }
    }

    /// <summary>目录中一级标题的格式。</summary>
    public class LevelFormat
    {
        public MarginInfo Margin { get; set; } = new MarginInfo();
        public Text.TabLeaderType LineDash { get; set; }
        public Text.TextState TextState { get; set; } = new Text.TextState();
    }

    public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, Box = 15, All = 15 }

    /// <summary>边框。</summary>
    public class BorderInfo
    {
        public BorderInfo() { }
        public BorderInfo(BorderSide borderSide) : this(borderSide, 1f, Color.Black) { }
        public BorderInfo(BorderSide borderSide, float borderWidth) : this(borderSide, borderWidth, Color.Black) { }
        public BorderInfo(BorderSide borderSide, Color borderColor) : this(borderSide, 1f, borderColor) { }
        public BorderInfo(BorderSide borderSide, float borderWidth, Color borderColor) { Side = borderSide; Width = borderWidth; Color = borderColor; }
        internal BorderSide Side { get; }
        internal float Width { get; }
        internal Color Color { get; } = Color.Black;
    }

    /// <summary>表格。</summary>
    public class Table : BaseParagraph
    {
        public Rows Rows { get; } = new Rows();
        public BorderInfo Border { get; set; }
        public BorderInfo DefaultCellBorder { get; set; }
        public MarginInfo DefaultCellPadding { get; set; } = new MarginInfo(2, 2, 2, 2);
        public Text.TextState DefaultCellTextState { get; set; }
        /// <summary>各列宽，空格分隔，可带 cm 单位（否则为磅）。</summary>
        public string ColumnWidths { get; set; } = string.Empty;
        public double DefaultColumnWidth { get; set; }
        public HorizontalAlignment Alignment { get; set; }
        public bool IsBroken { get; set; } = true;
        public int RepeatingRowsCount { get; set; }
        public Color BackgroundColor { get; set; }
    }

    public class Rows : IEnumerable<Row>
    {
        private readonly List<Row> _rows = new List<Row>();
        public int Count => _rows.Count;
        public Row this[int index] => _rows[index];
        public Row Add() { var r = new Row(); _rows.Add(r); return r; }
        public void Add(Row row) { _rows.Add(row); }
        public void Remove(Row row) { _rows.Remove(row); }
        public IEnumerator<Row> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Row
    {
        public Cells Cells { get; } = new Cells();
        public double MinRowHeight { get; set; }
        public double FixedRowHeight { get; set; }
        public MarginInfo DefaultCellPadding { get; set; }
        public BorderInfo Border { get; set; }
        public BorderInfo DefaultCellBorder { get; set; }
        public Text.TextState DefaultCellTextState { get; set; }
        public Color BackgroundColor { get; set; }
        public bool IsRowBroken { get; set; } = true;
    }

    public class Cells : IEnumerable<Cell>
    {
        private readonly List<Cell> _cells = new List<Cell>();
        public int Count => _cells.Count;
        public Cell this[int index] => _cells[index];
        public Cell Add() { var c = new Cell(); _cells.Add(c); return c; }
        public Cell Add(string text) { var c = new Cell(); c.Paragraphs.Add(new TextFragment(text)); _cells.Add(c); return c; }
        public void Add(Cell cell) { _cells.Add(cell); }
        public IEnumerator<Cell> GetEnumerator() => _cells.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Cell
    {
        public Paragraphs Paragraphs { get; set; } = new Paragraphs();
        public HorizontalAlignment Alignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public int ColSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
        public BorderInfo Border { get; set; }
        public MarginInfo Margin { get; set; }
        public Text.TextState DefaultCellTextState { get; set; }
        public Color BackgroundColor { get; set; }
        public bool IsWordWrapped { get; set; } = true;
    }

    /// <summary>盖在页面上的内容。</summary>
    public abstract class Stamp
    {
        public double XIndent { get; set; }
        public double YIndent { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double RotateAngle { get; set; }
        public double Opacity { get; set; } = 1;
        public bool Background { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
    }

    /// <summary>文字印章（水印、页码……）。</summary>
    public class TextStamp : Stamp
    {
        public TextStamp(string value) { Value = value ?? string.Empty; TextState = new Text.TextState(); }
        public string Value { get; set; }
        public Text.TextState TextState { get; }
        public bool WordWrap { get; set; }
    }

    /// <summary>图片印章。</summary>
    public class ImageStamp : Stamp
    {
        public ImageStamp(string imageFile) { Image = System.IO.File.ReadAllBytes(imageFile); }
        public ImageStamp(System.IO.Stream image) { var ms = new System.IO.MemoryStream(); image.CopyTo(ms); Image = ms.ToArray(); }
        internal byte[] Image { get; }
    }

    /// <summary>页码印章（"#" 换成页码）。</summary>
    public class PageNumberStamp : TextStamp
    {
        public PageNumberStamp() : base("#") { }
        public PageNumberStamp(string format) : base(format) { }
        public int StartingNumber { get; set; } = 1;
        public string Format { get => Value; set => Value = value; }
    }
}

namespace Aspose.Pdf.Text
{
    public enum FontStyles { Regular = 0, Bold = 1, Italic = 2 }
    public enum TabLeaderType { Solid, Dash, Dot, None }

    /// <summary>字体（按名称）。</summary>
    public class Font
    {
        internal Font(string name) { FontName = name; }
        public string FontName { get; }
        public bool IsEmbedded { get; set; }
        public bool IsSubset { get; set; }
    }

    /// <summary>按名称取字体：PDF 中文字统一用一种含中文的 TrueType 字体画出。</summary>
    public static class FontRepository
    {
        public static Font FindFont(string fontName) => new Font(fontName);
        public static Font FindFont(string fontName, FontStyles fontStyle) => new Font(fontName);
    }

    /// <summary>文字格式。</summary>
    public class TextState
    {
        public TextState() { }
        public TextState(string fontFamily) { Font = FontRepository.FindFont(fontFamily); }
        public TextState(double fontSize) { FontSize = (float)fontSize; }
        public Font Font { get; set; } = FontRepository.FindFont("SimSun");
        public float FontSize { get; set; } = 12;
        public FontStyles FontStyle { get; set; }
        public Color ForegroundColor { get; set; } = Color.Black;
        public Color BackgroundColor { get; set; }
        public float LineSpacing { get; set; }
        public float CharacterSpacing { get; set; }
        public bool Underline { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
    }

    public class Position
    {
        public Position(double xIndent, double yIndent) { XIndent = xIndent; YIndent = yIndent; }
        public double XIndent { get; set; }
        public double YIndent { get; set; }
    }

    public class TextSegment
    {
        public TextSegment() { }
        public TextSegment(string text) { Text = text; }
        public string Text { get; set; }
        public TextState TextState { get; } = new TextState();
    }

    public class TextSegmentCollection : IEnumerable<TextSegment>
    {
        private readonly List<TextSegment> _items = new List<TextSegment>();
        public int Count => _items.Count;
        public TextSegment this[int index] => _items[index - 1];
        public void Add(TextSegment segment) { _items.Add(segment); }
        public IEnumerator<TextSegment> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Aspose.Pdf.Drawing
{
    /// <summary>线条与填充格式。</summary>
    public class GraphInfo
    {
        public Color Color { get; set; } = Color.Black;
        public Color FillColor { get; set; }
        public float LineWidth { get; set; } = 1;
        public bool IsDoubled { get; set; }
    }

    /// <summary>图形。</summary>
    public abstract class Shape
    {
        public GraphInfo GraphInfo { get; set; } = new GraphInfo();
    }

    /// <summary>矩形（左、下、宽、高，相对图框）。</summary>
    public class Rectangle : Shape
    {
        public Rectangle(float left, float bottom, float width, float height) { Left = left; Bottom = bottom; Width = width; Height = height; }
        public double Left { get; set; }
        public double Bottom { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    /// <summary>折线（x1,y1,x2,y2,…）。</summary>
    public class Line : Shape
    {
        public Line(float[] positionArray) { PositionArray = positionArray; }
        public float[] PositionArray { get; set; }
    }

    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> _items = new List<Shape>();
        public int Count => _items.Count;
        public void Add(Shape shape) { _items.Add(shape); }
        public IEnumerator<Shape> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>图框：其中的图形以其左下角为原点画出。</summary>
    public class Graph : BaseParagraph
    {
        public Graph(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public GraphInfo GraphInfo { get; set; } = new GraphInfo();
        public ShapeCollection Shapes { get; } = new ShapeCollection();
        public double Left { get; set; }
        public double Top { get; set; }
        public bool IsChangePosition { get; set; } = true;
    }
}

namespace Aspose.Pdf.Annotations
{
    public enum AnnotationType { Text, Circle, Polygon, PolyLine, Line, Square, FreeText, Highlight, Underline, StrikeOut, Squiggly, Ink, Caret, Link, Popup, FileAttachment, Sound, Movie, Screen, Widget, Watermark, TrapNet, PrinterMark, Redaction, Stamp, RichMedia, Unknown }

    /// <summary>注释。</summary>
    public abstract class Annotation : BaseParagraph
    {
        protected Annotation(Page page, Rectangle rect) { Page = page; Rect = rect; }
        public Page Page { get; }
        public Rectangle Rect { get; set; }
        public string Contents { get; set; }
        public Color Color { get; set; }
        public string Name { get; set; }
        public virtual string FullName => Name;
        public abstract AnnotationType AnnotationType { get; }
    }

    /// <summary>文件中已有的注释（类型、名称取自其字典）。</summary>
    internal class ExistingAnnotation : Annotation
    {
        internal ExistingAnnotation(Page page, PdfSharp.Pdf.Annotations.PdfAnnotation a) : base(page, new Rectangle(a.Rectangle.X1, a.Rectangle.Y1, a.Rectangle.X2, a.Rectangle.Y2))
        {
            Pdf = a;
            Name = a.Elements.GetString("/T");
            Contents = a.Contents;
            var sub = a.Elements.GetName("/Subtype").TrimStart('/');
            _type = Enum.TryParse(sub, out AnnotationType t) ? t : AnnotationType.Unknown;
        }
        private readonly AnnotationType _type;
        internal PdfSharp.Pdf.Annotations.PdfAnnotation Pdf { get; }
        public override AnnotationType AnnotationType => _type;
    }

    /// <summary>涂黑（涂白）区域：Redact 时在区域上画填充矩形。</summary>
    public class RedactionAnnotation : Annotation
    {
        public RedactionAnnotation(Page page, Rectangle rect) : base(page, rect) { }
        public override AnnotationType AnnotationType => AnnotationType.Redaction;
        public Color FillColor { get; set; } = Color.Black;
        public Color BorderColor { get; set; }
        public string OverlayText { get; set; }
        public bool Repeat { get; set; }
        public HorizontalAlignment TextAlignment { get; set; }
        internal bool Applied;
        public void Redact() { Applied = true; }
    }

    /// <summary>一页的注释（下标从 1 起）；Delete 也删除页面中已有的注释。</summary>
    public class AnnotationCollection : IEnumerable<Annotation>
    {
        private readonly Page _page;
        internal readonly List<Annotation> Added = new List<Annotation>();
        internal AnnotationCollection(Page page) { _page = page; }
        public int Count => Added.Count + _page.PdfPage.Annotations.Count;
        public void Add(Annotation annotation) { Added.Add(annotation); }
        public void Delete(Annotation annotation)
        {
            if (annotation is ExistingAnnotation e) _page.PdfPage.Annotations.Remove(e.Pdf);
            else Added.Remove(annotation);
        }
        public void Delete(int index)
        {
            int existing = _page.PdfPage.Annotations.Count;
            if (index <= existing) _page.PdfPage.Annotations.Remove(_page.PdfPage.Annotations[index - 1]);
            else Added.RemoveAt(index - existing - 1);
        }
        public void Delete() { Added.Clear(); _page.PdfPage.Annotations.Clear(); }
        public Annotation this[int index] => this.ElementAt(index - 1);

        public IEnumerator<Annotation> GetEnumerator()
        {
            var list = new List<Annotation>();
            for (int i = 0; i < _page.PdfPage.Annotations.Count; i++) list.Add(new ExistingAnnotation(_page, _page.PdfPage.Annotations[i]));
            list.AddRange(Added);
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Aspose.Pdf.Forms
{
    /// <summary>表单（这里不读取文件中的表单域，字段集合为空）。</summary>
    public class Form : IEnumerable<Field>
    {
        private readonly List<Field> _fields = new List<Field>();
        public Field[] Fields => _fields.ToArray();
        public int Count => _fields.Count;
        public void Delete(string fieldName) { _fields.RemoveAll(f => f.Name == fieldName); }
        public IEnumerator<Field> GetEnumerator() => _fields.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Field
    {
        public string Name { get; set; }
        public string PartialName { get; set; }
        public string AlternateName { get; set; }
        public string Value { get; set; }
        public bool ReadOnly { get; set; }
        public bool Flatten() => true;
    }
}

namespace Aspose.Pdf.Devices { internal static class NamespaceMarker { } }
namespace Aspose.Pdf.Generator { internal static class NamespaceMarker { } }
