// Stand-in for Aspose.Words (a paid library that is not used here): run, paragraph, style and page
// formatting. Only the members that the parts call. A value not set on a run or paragraph is taken
// from its paragraph style, as Word does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Aspose.Words
{
    public enum ParagraphAlignment { Left, Center, Right, Justify, Distributed, ArabicMediumKashida, ArabicHighKashida, ArabicLowKashida, ThaiDistributed }
    public enum LineSpacingRule { AtLeast, Exactly, Multiple }
    public enum OutlineLevel { Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, BodyText }
    public enum Underline { None, Single, Words, Double, Dotted, Thick, Dash, DotDash, DotDotDash, Wavy }
    public enum LineStyle { None, Single, Thick, Double, Hairline, Dot, DashLargeGap, DotDash, DotDotDash, Triple }
    public enum BorderType { Bottom, Left, Right, Top, Horizontal, Vertical, DiagonalDown, DiagonalUp, None }
    public enum TextureIndex { TextureNone, TextureSolid }
    public enum StyleType { Paragraph = 1, Character = 2, Table = 3, List = 4 }
    public enum StyleIdentifier { Normal = 0, Heading1 = 1, Heading2, Heading3, Heading4, Heading5, Heading6, Heading7, Heading8, Heading9, Title = 62, TableNormal = 105, User = 4094, Nil = 4095 }
    public enum Orientation { Portrait = 1, Landscape = 2 }
    public enum PaperSize { A3, A4, A5, B4, B5, Executive, Folio, Ledger, Legal, Letter, EnvelopeDL, Quarto, Statement, Tabloid, Paper10x14, Paper11x17, Custom }
    public enum SectionStart { Continuous, NewColumn, NewPage, EvenPage, OddPage }
    public enum NumberStyle { Arabic = 0, UppercaseRoman = 1, LowercaseRoman = 2, UppercaseLetter = 3, LowercaseLetter = 4, Ordinal = 5, Number = 6, OrdinalText = 7, ChineseCounting = 39, Bullet = 23, None = 255 }
    public enum HeightRule { AtLeast, Exactly, Auto }
    public enum BreakType { ParagraphBreak, PageBreak, ColumnBreak, SectionBreakContinuous, SectionBreakNewColumn, SectionBreakNewPage, SectionBreakEvenPage, SectionBreakOddPage, LineBreak }

    /// <summary>格式属性的存储：本级未设置的值取自上级（样式）。</summary>
    public abstract class FormatBase
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal virtual FormatBase Parent => null;

        internal T Get<T>(string name, T defaultValue)
        {
            for (var f = this; f != null; f = f.Parent)
                if (f.values.TryGetValue(name, out var v)) return (T)v;
            return defaultValue;
        }

        internal void Set(string name, object value) { values[name] = value; }
        internal bool IsSet(string name) => values.ContainsKey(name);

        internal void CopyFrom(FormatBase other)
        {
            values.Clear();
            foreach (var kv in other.values) values[kv.Key] = kv.Value is ICloneable c && !(kv.Value is string) ? c.Clone() : kv.Value;
        }

        public void ClearFormatting() { values.Clear(); }
    }

    /// <summary>文字格式。</summary>
    public class Font : FormatBase
    {
        private readonly Func<FormatBase> _parent;
        internal Font() { }
        internal Font(Func<FormatBase> parent) { _parent = parent; }
        internal override FormatBase Parent => _parent?.Invoke();

        public string Name
        {
            get => Get("Name", "Times New Roman");
            set { Set("Name", value); Set("NameAscii", value); Set("NameFarEast", value); Set("NameOther", value); }
        }
        public string NameAscii { get => Get("NameAscii", Name); set => Set("NameAscii", value); }
        public string NameFarEast { get => Get("NameFarEast", Name); set => Set("NameFarEast", value); }
        public string NameOther { get => Get("NameOther", Name); set => Set("NameOther", value); }
        public double Size { get => Get("Size", 10.5); set => Set("Size", value); }
        public bool Bold { get => Get("Bold", false); set => Set("Bold", value); }
        public bool Italic { get => Get("Italic", false); set => Set("Italic", value); }
        public Color Color { get => Get("Color", Color.Empty); set => Set("Color", value); }
        public Underline Underline { get => Get("Underline", Underline.None); set => Set("Underline", value); }
        public double Spacing { get => Get("Spacing", 0.0); set => Set("Spacing", value); }
        public Color HighlightColor { get => Get("HighlightColor", Color.Empty); set => Set("HighlightColor", value); }
        public bool Superscript { get => Get("Superscript", false); set => Set("Superscript", value); }
        public bool Subscript { get => Get("Subscript", false); set => Set("Subscript", value); }
        public bool StrikeThrough { get => Get("StrikeThrough", false); set => Set("StrikeThrough", value); }
        public bool Hidden { get => Get("Hidden", false); set => Set("Hidden", value); }
        public Shading Shading => Get<Shading>("Shading", null) ?? SetShading();
        private Shading SetShading() { var s = new Shading(); Set("Shading", s); return s; }
    }

    /// <summary>底纹。</summary>
    public class Shading : ICloneable
    {
        public Color BackgroundPatternColor { get; set; } = Color.Empty;
        public Color ForegroundPatternColor { get; set; } = Color.Empty;
        public TextureIndex Texture { get; set; }
        public void ClearFormatting() { BackgroundPatternColor = ForegroundPatternColor = Color.Empty; Texture = TextureIndex.TextureNone; }
        public object Clone() => MemberwiseClone();
    }

    /// <summary>边框。</summary>
    public class Border : ICloneable
    {
        public LineStyle LineStyle { get; set; }
        public double LineWidth { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public bool IsVisible => LineStyle != LineStyle.None;
        public void ClearFormatting() { LineStyle = LineStyle.None; LineWidth = 0; Color = Color.Empty; }
        public object Clone() => MemberwiseClone();
    }

    /// <summary>上下左右等各条边框。</summary>
    public class BorderCollection : IEnumerable<Border>, ICloneable
    {
        private Dictionary<BorderType, Border> _borders = new Dictionary<BorderType, Border>();

        public Border this[BorderType type] => _borders.TryGetValue(type, out var b) ? b : (_borders[type] = new Border());
        public Border Top => this[BorderType.Top];
        public Border Bottom => this[BorderType.Bottom];
        public Border Left => this[BorderType.Left];
        public Border Right => this[BorderType.Right];
        public Border Horizontal => this[BorderType.Horizontal];
        public Border Vertical => this[BorderType.Vertical];
        internal bool HasAny => _borders.Values.Any(b => b.IsVisible);

        /// <summary>设置或读出四条外边框的线型。</summary>
        public LineStyle LineStyle
        {
            get => Top.LineStyle;
            set { foreach (var t in new[] { BorderType.Top, BorderType.Bottom, BorderType.Left, BorderType.Right }) this[t].LineStyle = value; }
        }
        public double LineWidth
        {
            get => Top.LineWidth;
            set { foreach (var t in new[] { BorderType.Top, BorderType.Bottom, BorderType.Left, BorderType.Right }) this[t].LineWidth = value; }
        }
        public Color Color
        {
            get => Top.Color;
            set { foreach (var t in new[] { BorderType.Top, BorderType.Bottom, BorderType.Left, BorderType.Right }) this[t].Color = value; }
        }

        public void ClearFormatting() { _borders.Clear(); }
        public IEnumerator<Border> GetEnumerator() => _borders.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public object Clone()
        {
            var c = new BorderCollection();
            foreach (var kv in _borders) c._borders[kv.Key] = (Border)kv.Value.Clone();
            return c;
        }
    }

    /// <summary>段落格式。</summary>
    public class ParagraphFormat : FormatBase
    {
        private readonly Paragraph _paragraph;
        private readonly Style _style;

        internal ParagraphFormat(Paragraph paragraph) { _paragraph = paragraph; }
        internal ParagraphFormat(Style style) { _style = style; }
        internal ParagraphFormat() { }

        internal override FormatBase Parent
        {
            get
            {
                var doc = (_paragraph?.Document ?? _style?.Document) as Document;
                if (doc == null) return null;
                if (_style != null)
                    return _style.BaseStyleName != null && _style.BaseStyleName != _style.Name ? doc.Styles[_style.BaseStyleName]?.ParagraphFormat : null;
                return doc.Styles[StyleName]?.ParagraphFormat;
            }
        }

        /// <summary>段落所用样式。</summary>
        public Style Style
        {
            get => ((_paragraph?.Document) as Document)?.Styles[StyleName];
            set { if (value != null) StyleName = value.Name; }
        }

        public string StyleName
        {
            get => _paragraph != null ? (values.TryGetValue("StyleName", out var v) ? (string)v : "Normal") : _style?.Name;
            set => values["StyleName"] = value;
        }

        public StyleIdentifier StyleIdentifier
        {
            get => Style?.StyleIdentifier ?? StyleIdentifier.Normal;
            set
            {
                var s = ((_paragraph?.Document) as Document)?.Styles[value];
                if (s != null) StyleName = s.Name;
            }
        }

        public ParagraphAlignment Alignment { get => Get("Alignment", ParagraphAlignment.Left); set => Set("Alignment", value); }
        public OutlineLevel OutlineLevel { get => Get("OutlineLevel", OutlineLevel.BodyText); set => Set("OutlineLevel", value); }
        public bool KeepWithNext { get => Get("KeepWithNext", false); set => Set("KeepWithNext", value); }
        public bool KeepTogether { get => Get("KeepTogether", false); set => Set("KeepTogether", value); }
        public bool PageBreakBefore { get => Get("PageBreakBefore", false); set => Set("PageBreakBefore", value); }
        public bool WidowControl { get => Get("WidowControl", true); set => Set("WidowControl", value); }
        public double SpaceBefore { get => Get("SpaceBefore", 0.0); set => Set("SpaceBefore", value); }
        public double SpaceAfter { get => Get("SpaceAfter", 0.0); set => Set("SpaceAfter", value); }
        public double LineSpacing { get => Get("LineSpacing", 12.0); set => Set("LineSpacing", value); }
        public LineSpacingRule LineSpacingRule { get => Get("LineSpacingRule", LineSpacingRule.Multiple); set => Set("LineSpacingRule", value); }
        public double FirstLineIndent { get => Get("FirstLineIndent", 0.0); set => Set("FirstLineIndent", value); }
        public double LeftIndent { get => Get("LeftIndent", 0.0); set => Set("LeftIndent", value); }
        public double RightIndent { get => Get("RightIndent", 0.0); set => Set("RightIndent", value); }
        public double CharacterUnitFirstLineIndent { get => Get("CharacterUnitFirstLineIndent", 0.0); set => Set("CharacterUnitFirstLineIndent", value); }
        public bool IsHeading => Style != null && Style.StyleIdentifier >= StyleIdentifier.Heading1 && Style.StyleIdentifier <= StyleIdentifier.Heading9;
        public BorderCollection Borders => Get<BorderCollection>("Borders", null) ?? SetNew<BorderCollection>("Borders");
        public Shading Shading => Get<Shading>("Shading", null) ?? SetNew<Shading>("Shading");

        private T SetNew<T>(string name) where T : new() { var t = new T(); Set(name, t); return t; }
    }

    /// <summary>样式。</summary>
    public class Style
    {
        internal Style(Document doc, StyleType type, string name, StyleIdentifier id)
        {
            Document = doc;
            Type = type;
            Name = name;
            StyleIdentifier = id;
            Font = new Font(() => BaseStyleName != null && BaseStyleName != Name ? doc.Styles[BaseStyleName]?.Font : null);
            ParagraphFormat = new ParagraphFormat(this);
            ListFormat = new ListFormat(this);
        }

        internal Document Document { get; }
        public string Name { get; set; }
        public StyleType Type { get; }
        public StyleIdentifier StyleIdentifier { get; }
        public string BaseStyleName { get; set; }
        public string NextParagraphStyleName { get; set; }
        public bool IsHeading => StyleIdentifier >= StyleIdentifier.Heading1 && StyleIdentifier <= StyleIdentifier.Heading9;
        public bool BuiltIn => StyleIdentifier != StyleIdentifier.User;
        public Font Font { get; }
        public ParagraphFormat ParagraphFormat { get; }
        public ListFormat ListFormat { get; }
        public StyleCollection Styles => Document.Styles;
        public void Remove() { Document.Styles.RemoveStyle(this); }
    }

    /// <summary>文档的样式表。</summary>
    public class StyleCollection : IEnumerable<Style>
    {
        private readonly List<Style> _styles = new List<Style>();
        private readonly Document _doc;

        internal StyleCollection(Document doc)
        {
            _doc = doc;
            _styles.Add(new Style(doc, StyleType.Paragraph, "Normal", StyleIdentifier.Normal));
            for (int i = 1; i <= 9; i++)
            {
                var h = new Style(doc, StyleType.Paragraph, "Heading " + i, StyleIdentifier.Heading1 + i - 1) { BaseStyleName = "Normal" };
                h.ParagraphFormat.OutlineLevel = OutlineLevel.Level1 + i - 1;
                h.Font.Bold = true;
                h.Font.Size = Math.Max(10.5, 22 - 2 * i);
                h.ParagraphFormat.KeepWithNext = true;
                _styles.Add(h);
            }
            _styles.Add(new Style(doc, StyleType.Paragraph, "Title", StyleIdentifier.Title) { BaseStyleName = "Normal" });
        }

        public int Count => _styles.Count;
        public Style this[int index] => _styles[index];
        public Style this[string name] => name == null ? null : _styles.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public Style this[StyleIdentifier sti] => _styles.FirstOrDefault(s => s.StyleIdentifier == sti);
        public Document Document => _doc;
        /// <summary>表格未指定样式时所用的默认表格样式（不列入样式表，不写出）。</summary>
        internal Style TableNormal => _tableNormal ?? (_tableNormal = new Style(_doc, StyleType.Table, "Table Normal", StyleIdentifier.TableNormal));
        private Style _tableNormal;
        public Font DefaultFont => this["Normal"].Font;
        public ParagraphFormat DefaultParagraphFormat => this["Normal"].ParagraphFormat;

        /// <summary>新建用户样式；同名样式已存在时抛出异常。</summary>
        public Style Add(StyleType type, string name)
        {
            if (this[name] != null) throw new ArgumentException("A style with this name already exists.");
            var s = new Style(_doc, type, name, StyleIdentifier.User) { BaseStyleName = "Normal" };
            _styles.Add(s);
            return s;
        }

        public Style AddCopy(Style style)
        {
            var name = style.Name;
            for (int i = 1; this[name] != null; i++) name = style.Name + "_" + i;
            var s = new Style(_doc, style.Type, name, style.StyleIdentifier == StyleIdentifier.User ? StyleIdentifier.User : style.StyleIdentifier) { BaseStyleName = style.BaseStyleName };
            s.Font.CopyFrom(style.Font);
            s.ParagraphFormat.CopyFrom(style.ParagraphFormat);
            _styles.Add(s);
            return s;
        }

        internal void RemoveStyle(Style s) { _styles.Remove(s); }

        /// <summary>从别的文档取来缺少的样式（导入节点时用）。</summary>
        internal void Import(StyleCollection source)
        {
            foreach (var s in source._styles)
            {
                if (this[s.Name] != null) continue;
                var n = new Style(_doc, s.Type, s.Name, s.StyleIdentifier) { BaseStyleName = s.BaseStyleName };
                n.Font.CopyFrom(s.Font);
                n.ParagraphFormat.CopyFrom(s.ParagraphFormat);
                _styles.Add(n);
            }
        }

        public IEnumerator<Style> GetEnumerator() => _styles.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>页面设置（单位：磅）。</summary>
    public class PageSetup
    {
        public double PageWidth { get; set; } = 595.3;
        public double PageHeight { get; set; } = 841.9;
        public double TopMargin { get; set; } = 72;
        public double BottomMargin { get; set; } = 72;
        public double LeftMargin { get; set; } = 90;
        public double RightMargin { get; set; } = 90;
        public double HeaderDistance { get; set; } = 42.55;
        public double FooterDistance { get; set; } = 49.6;
        public SectionStart SectionStart { get; set; } = SectionStart.NewPage;
        public bool RestartPageNumbering { get; set; }
        public int PageStartingNumber { get; set; } = 1;
        public NumberStyle PageNumberStyle { get; set; } = NumberStyle.Arabic;
        public bool DifferentFirstPageHeaderFooter { get; set; }
        public bool OddAndEvenPagesHeaderFooter { get; set; }

        public Orientation Orientation
        {
            get => PageWidth > PageHeight ? Orientation.Landscape : Orientation.Portrait;
            set
            {
                if (value != Orientation)
                {
                    var w = PageWidth;
                    PageWidth = PageHeight;
                    PageHeight = w;
                }
            }
        }

        private PaperSize _paperSize = PaperSize.A4;
        /// <summary>纸张；设置时按当前方向改页宽和页高。</summary>
        public PaperSize PaperSize
        {
            get => _paperSize;
            set
            {
                _paperSize = value;
                double w, h;
                switch (value)
                {
                    case PaperSize.A3: w = 841.9; h = 1190.55; break;
                    case PaperSize.A5: w = 419.55; h = 595.3; break;
                    case PaperSize.B4: w = 728.5; h = 1031.8; break;
                    case PaperSize.B5: w = 515.9; h = 728.5; break;
                    case PaperSize.Letter: w = 612; h = 792; break;
                    case PaperSize.Legal: w = 612; h = 1008; break;
                    default: w = 595.3; h = 841.9; break;
                }
                if (Orientation == Orientation.Landscape) { PageWidth = h; PageHeight = w; }
                else { PageWidth = w; PageHeight = h; }
            }
        }

        public void ClearFormatting()
        {
            var fresh = new PageSetup();
            foreach (var p in typeof(PageSetup).GetProperties().Where(p => p.CanWrite && p.Name != nameof(PaperSize) && p.Name != nameof(Orientation)))
                p.SetValue(this, p.GetValue(fresh));
            _paperSize = PaperSize.A4;
        }

        internal PageSetup Clone() => (PageSetup)MemberwiseClone();
    }

    /// <summary>制表位。</summary>
    public class TabStop
    {
        public TabStop(double position) { Position = position; }
        public double Position { get; }
    }

    /// <summary>段落或样式的列表格式。</summary>
    public class ListFormat
    {
        private readonly Paragraph _paragraph;
        private readonly Style _style;
        internal Lists.List list;
        internal int level;

        internal ListFormat(Paragraph p) { _paragraph = p; }
        internal ListFormat(Style s) { _style = s; }

        public Lists.List List
        {
            get => list ?? (_paragraph != null ? _paragraph.ParagraphFormat.Style?.ListFormat.list : null);
            set => list = value;
        }

        public int ListLevelNumber { get => level; set => level = Math.Max(0, Math.Min(8, value)); }
        public Lists.ListLevel ListLevel => List?.ListLevels[ListLevelNumber];
        public bool IsListItem => List != null;

        public void ApplyNumberDefault() { List = Doc?.Lists.Add(Lists.ListTemplate.NumberDefault); }
        public void ApplyBulletDefault() { List = Doc?.Lists.Add(Lists.ListTemplate.BulletDefault); }
        public void RemoveNumbers() { list = null; level = 0; }
        public void ListIndent() { ListLevelNumber++; }
        public void ListOutdent() { ListLevelNumber--; }

        private Document Doc => (_paragraph?.Document ?? _style?.Document) as Document;

        internal void CopyFrom(ListFormat other) { list = other.list; level = other.level; }
    }
}
