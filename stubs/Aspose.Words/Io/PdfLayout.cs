// Part of the Aspose.Words stand-in: a plain page layout of the node tree, written as PDF through
// PDFsharp (or drawn onto a bitmap for image output). Paragraphs are broken into lines (CJK text
// character by character), tables are drawn as grids with their cell text, pictures inline, page
// breaks and sections start new pages, headers and footers repeat on each page with PAGE and
// NUMPAGES filled in. It is no copy of Word's layout: line breaks and page counts come close to it,
// not equal. Text is drawn in one TrueType font that holds Chinese, bold simulated where asked.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.Words.Io
{
    internal static class PdfLayout
    {
        internal enum OpKind { Text, Line, Image }

        internal class Op
        {
            public OpKind Kind;
            public double X, Y, W, H;
            public string Text;
            public double Size;
            public bool Bold, Italic, Underline;
            public Color Color;
            public double LineWidth;
            public byte[] Image;

            public Op Offset(double dx, double dy)
            {
                var o = (Op)MemberwiseClone();
                o.X += dx;
                o.Y += dy;
                return o;
            }
        }

        internal class Page
        {
            public double Width, Height;
            public Section Section;
            public int Number;
            public readonly List<Op> Ops = new List<Op>();
        }

        internal class Result
        {
            public readonly List<Page> PageList = new List<Page>();
            public readonly Dictionary<Node, int> First = new Dictionary<Node, int>();
            public readonly Dictionary<Node, int> Last = new Dictionary<Node, int>();
            public readonly List<KeyValuePair<Paragraph, int>> Headings = new List<KeyValuePair<Paragraph, int>>();
            public int Pages => PageList.Count;

            public int PageOf(Node node, bool start)
            {
                for (var n = node; n != null; n = n.ParentNode)
                {
                    var map = start ? First : Last;
                    if (map.TryGetValue(n, out var p)) return p;
                }
                return 0;
            }
        }

        /// <summary>排版位置：页、纵坐标、可用高度；单元格内容排在不分页的临时区域。</summary>
        private class Flow
        {
            public Result Result;
            public Page Page;
            public List<Op> Ops;
            public double Y, Top, Bottom;
            public bool Paginate;
            public Section Section;

            public void NewPage()
            {
                var ps = Section.PageSetup;
                Page = new Page { Width = ps.PageWidth, Height = ps.PageHeight, Section = Section };
                Result.PageList.Add(Page);
                Ops = Page.Ops;
                Top = ps.TopMargin;
                Bottom = ps.PageHeight - ps.BottomMargin;
                Y = Top;
            }

            public int PageIndex => Paginate ? Result.PageList.Count : 0;
        }

        // ---- fonts ---------------------------------------------------------------------------

        private static readonly object FontLock = new object();
        private static bool _resolverSet;
        private static XGraphics _measure;
        private static readonly Dictionary<string, XFont> FontCache = new Dictionary<string, XFont>();
        internal const string Family = "AsposeStandIn";
        internal const string CjkFamily = "AsposeStandInCjk";

        /// <summary>西文用一个 TrueType 字体，中文用另一个含中文的 TrueType 字体（PDFsharp 读不了 CFF 字体）。</summary>
        private class Resolver : IFontResolver
        {
            private byte[] _latin, _cjk;

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) =>
                new FontResolverInfo(familyName == CjkFamily ? CjkFamily : Family, bold, italic);

            public byte[] GetFont(string faceName) => faceName == CjkFamily
                ? _cjk ?? (_cjk = File.ReadAllBytes(FindCjkFontFile()))
                : _latin ?? (_latin = File.ReadAllBytes(FindLatinFontFile()));
        }

        internal static string FindLatinFontFile()
        {
            foreach (var p in new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf" })
                if (File.Exists(p)) return p;
            var any = Run("fc-match", "-f %{file} sans-serif:fontformat=TrueType").Trim();
            if (File.Exists(any) && any.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase)) return any;
            var win = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf");
            return File.Exists(win) ? win : FindCjkFontFile();
        }

        internal static string FindCjkFontFile()
        {
            foreach (var folder in Aspose.Words.Fonts.FontSettings.DefaultInstance.folders)
                if (Directory.Exists(folder))
                {
                    var f = Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories)
                        .FirstOrDefault(p => Path.GetFileName(p).IndexOf("Fallback", StringComparison.OrdinalIgnoreCase) >= 0 || Path.GetFileName(p).StartsWith("sim", StringComparison.OrdinalIgnoreCase));
                    if (f != null) return f;
                }
            foreach (var p in new[] { "/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf", "/usr/share/fonts/truetype/arphic/uming.ttf" })
                if (File.Exists(p)) return p;
            var list = Run("fc-list", ":lang=zh:fontformat=TrueType file");
            var ttf = list.Split('\n').Select(l => l.Trim().TrimEnd(':')).FirstOrDefault(l => l.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase));
            if (ttf != null) return ttf;
            var any = Run("fc-match", "-f %{file} :fontformat=TrueType").Trim();
            if (File.Exists(any)) return any;
            var win = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "simsun.ttf");
            if (File.Exists(win)) return win;
            throw new InvalidOperationException("No TrueType font was found for PDF output.");
        }

        private static string Run(string file, string args)
        {
            try
            {
                var psi = new ProcessStartInfo(file, args) { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
                using (var p = Process.Start(psi))
                {
                    var s = p.StandardOutput.ReadToEnd();
                    p.WaitForExit(5000);
                    return s;
                }
            }
            catch { return string.Empty; }
        }

        private static void EnsureFonts()
        {
            if (_resolverSet) return;
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new Resolver();
            _measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
            _resolverSet = true;
        }

        internal static XFont GetFont(double size, bool bold, bool italic, bool cjk)
        {
            var key = size + "|" + bold + "|" + italic + "|" + cjk;
            if (!FontCache.TryGetValue(key, out var f))
            {
                var style = (bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
                FontCache[key] = f = new XFont(cjk ? CjkFamily : Family, size, style);
            }
            return f;
        }

        private static double Measure(string text, double size, bool bold)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            return _measure.MeasureString(text, GetFont(size, bold, false, text.Any(IsCjk))).Width;
        }

        // ---- layout -------------------------------------------------------------------------

        internal static Result Layout(Document doc)
        {
            lock (FontLock)
            {
                EnsureFonts();
                Counters.Clear();
                var result = new Result();
                var flow = new Flow { Result = result, Paginate = true };
                foreach (var section in doc.Sections.ToArray())
                {
                    flow.Section = section;
                    var ps = section.PageSetup;
                    if (flow.Page == null || ps.SectionStart != SectionStart.Continuous || flow.Page.Width != ps.PageWidth)
                        flow.NewPage();
                    var width = ps.PageWidth - ps.LeftMargin - ps.RightMargin;
                    if (section.Body != null) LayoutBlocks(section.Body, flow, ps.LeftMargin, width, null);
                }
                if (result.PageList.Count == 0) { flow.Section = doc.FirstSection ?? new Section(doc); flow.NewPage(); }
                NumberPages(result);
                foreach (var page in result.PageList) LayoutHeaderFooter(page, result);
                return result;
            }
        }

        private static void NumberPages(Result r)
        {
            int n = 0;
            Section last = null;
            foreach (var p in r.PageList)
            {
                if (p.Section != last && p.Section.PageSetup.RestartPageNumbering) n = p.Section.PageSetup.PageStartingNumber - 1;
                last = p.Section;
                p.Number = ++n;
            }
        }

        private static void LayoutBlocks(CompositeNode story, Flow flow, double x, double width, PageContext ctx)
        {
            foreach (var block in story.children)
            {
                if (flow.Paginate) flow.Result.First[block] = flow.PageIndex;
                if (block is Paragraph p) LayoutParagraph(p, flow, x, width, ctx);
                else if (block is Table t) LayoutTable(t, flow, x, width, ctx);
                if (flow.Paginate) flow.Result.Last[block] = flow.PageIndex;
            }
        }

        private class PageContext
        {
            public int Page, Pages;
        }

        private class Piece
        {
            public string Text;
            public double Size;
            public bool Bold, Italic, Underline;
            public Color Color;
            public double Width;
            public Shape Image;
            public bool Break, PageBreak;
            public List<Node> Marks;
        }

        private static bool IsCjk(char c) => c >= 0x2E80 && c <= 0x9FFF || c >= 0xF900 && c <= 0xFAFF || c >= 0xFF00 && c <= 0xFFEF || c >= 0x3000 && c <= 0x303F;

        /// <summary>把文字切成可断行的小段：中文逐字，西文按词（连同其后的空格）。</summary>
        private static IEnumerable<string> Tokens(string text)
        {
            var sb = new StringBuilder();
            foreach (var c in text)
            {
                if (IsCjk(c))
                {
                    if (sb.Length > 0) { yield return sb.ToString(); sb.Clear(); }
                    yield return c.ToString();
                }
                else if (c == ' ' || c == '\t')
                {
                    sb.Append(c == '\t' ? "    " : " ");
                    yield return sb.ToString();
                    sb.Clear();
                }
                else sb.Append(c);
            }
            if (sb.Length > 0) yield return sb.ToString();
        }

        private static List<Piece> Pieces(Paragraph p, PageContext ctx)
        {
            var pieces = new List<Piece>();
            var marks = new List<Node>();
            int fieldDepth = 0;
            bool inCode = false;
            var skipResult = new Stack<bool>();
            foreach (var n in p.children)
            {
                switch (n)
                {
                    case FieldStart fs:
                        fieldDepth++;
                        inCode = true;
                        bool replace = ctx != null && (fs.FieldType == FieldType.FieldPage || fs.FieldType == FieldType.FieldNumPages);
                        skipResult.Push(replace);
                        if (replace)
                            pieces.AddRange(TextPieces((fs.FieldType == FieldType.FieldPage ? ctx.Page : ctx.Pages).ToString(), (n.NextSibling as Run)?.Font ?? p.ParagraphBreakFont, marks));
                        continue;
                    case FieldSeparator _:
                        inCode = false;
                        continue;
                    case FieldEnd _:
                        if (fieldDepth > 0) { fieldDepth--; skipResult.Pop(); }
                        inCode = false;
                        continue;
                    case Run r:
                        if (inCode || skipResult.Count > 0 && skipResult.Peek()) continue;
                        if (r.Font.Hidden) continue;
                        var parts = r.Text.Split('\f');
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i > 0) pieces.Add(new Piece { PageBreak = true, Marks = Take(marks) });
                            var lines = parts[i].Split('\v', '\n', '\x000e');
                            for (int j = 0; j < lines.Length; j++)
                            {
                                if (j > 0) pieces.Add(new Piece { Break = true, Marks = Take(marks) });
                                pieces.AddRange(TextPieces(lines[j], r.Font, marks));
                            }
                        }
                        continue;
                    case Shape s when s.HasImage:
                        pieces.Add(new Piece { Image = s, Width = s.Width, Size = s.Height, Marks = Take(marks) });
                        continue;
                    default:
                        marks.Add(n);
                        continue;
                }
            }
            if (marks.Count > 0) pieces.Add(new Piece { Text = string.Empty, Size = p.ParagraphBreakFont.Size, Marks = Take(marks) });
            return pieces;
        }

        private static List<Node> Take(List<Node> marks)
        {
            if (marks.Count == 0) return null;
            var l = marks.ToList();
            marks.Clear();
            return l;
        }

        private static IEnumerable<Piece> TextPieces(string text, Font f, List<Node> marks)
        {
            foreach (var t in Tokens(text))
                yield return new Piece
                {
                    Text = t, Size = f.Size, Bold = f.Bold, Italic = f.Italic, Underline = f.Underline != Underline.None,
                    Color = f.Color, Width = Measure(t, f.Size, f.Bold), Marks = Take(marks)
                };
        }

        private static readonly Dictionary<Lists.List, int[]> Counters = new Dictionary<Lists.List, int[]>();

        private static string ListLabel(Paragraph p)
        {
            var list = p.ListFormat.List;
            if (list == null) return null;
            int level = p.ListFormat.ListLevelNumber;
            if (!Counters.TryGetValue(list, out var c)) Counters[list] = c = new int[9];
            c[level]++;
            for (int i = level + 1; i < 9; i++) c[i] = 0;
            var lvl = list.ListLevels[level];
            if (lvl.NumberStyle == NumberStyle.Bullet) return lvl.NumberFormat + " ";
            var sb = new StringBuilder();
            foreach (var ch in lvl.NumberFormat ?? string.Empty)
                sb.Append(ch < 9 ? (c[ch] == 0 ? list.ListLevels[ch].StartAt : c[ch] + list.ListLevels[ch].StartAt - 1).ToString() : ch.ToString());
            return sb + " ";
        }

        private static void LayoutParagraph(Paragraph p, Flow flow, double x, double width, PageContext ctx)
        {
            var pf = p.ParagraphFormat;
            if (pf.PageBreakBefore && flow.Paginate && flow.Y > flow.Top) flow.NewPage();
            flow.Y += pf.SpaceBefore;
            var pieces = Pieces(p, ctx);
            var label = ctx == null ? ListLabel(p) : null;
            if (label != null) pieces.InsertRange(0, TextPieces(label, p.Runs.ToArray().FirstOrDefault()?.Font ?? p.ParagraphBreakFont, new List<Node>()));
            double left = x + pf.LeftIndent, right = x + width - pf.RightIndent;
            double firstIndent = pf.FirstLineIndent;
            if (pf.CharacterUnitFirstLineIndent > 0) firstIndent = pf.CharacterUnitFirstLineIndent * p.ParagraphBreakFont.Size;
            // 单元格的 FitText：文字按比例缩小到一行放得下单元格宽度。
            double fit = p.ParentNode is Cell fitCell && fitCell.CellFormat.FitText ? (right - left - firstIndent) / pieces.Sum(q => q.Width) : 1;
            if (fit < 1) foreach (var q in pieces) { q.Width *= fit; q.Size *= fit; }

            var line = new List<Piece>();
            double lineWidth = 0;
            bool firstLine = true;

            void Emit(bool last)
            {
                double size = line.Count > 0 ? line.Max(l => l.Image != null ? 0 : l.Size) : p.ParagraphBreakFont.Size;
                if (size <= 0) size = p.ParagraphBreakFont.Size;
                double imageHeight = line.Where(l => l.Image != null).Select(l => l.Size).DefaultIfEmpty(0).Max();
                double natural = Math.Max(size * 1.3, imageHeight);
                double h;
                switch (pf.LineSpacingRule)
                {
                    case LineSpacingRule.Exactly: h = pf.LineSpacing; break;
                    case LineSpacingRule.AtLeast: h = Math.Max(natural, pf.LineSpacing); break;
                    default: h = natural * pf.LineSpacing / 12.0; break;
                }
                if (flow.Paginate && flow.Y + h > flow.Bottom && flow.Y > flow.Top) flow.NewPage();
                double start = left + (firstLine ? firstIndent : 0);
                double avail = right - start;
                double used = line.Sum(l => l.Width);
                if (pf.Alignment == ParagraphAlignment.Center) start += Math.Max(0, (avail - used) / 2);
                else if (pf.Alignment == ParagraphAlignment.Right) start += Math.Max(0, avail - used);
                double cx = start;
                double baseline = flow.Y + Math.Max(size, imageHeight);
                foreach (var piece in line)
                {
                    if (piece.Marks != null && flow.Paginate)
                        foreach (var m in piece.Marks) { flow.Result.First[m] = flow.PageIndex; flow.Result.Last[m] = flow.PageIndex; }
                    if (piece.Image != null)
                        flow.Ops.Add(new Op { Kind = OpKind.Image, X = cx, Y = baseline - piece.Size, W = piece.Width, H = piece.Size, Image = piece.Image.ImageData.ImageBytes });
                    else if (!string.IsNullOrEmpty(piece.Text) && piece.Text.Trim().Length > 0)
                        flow.Ops.Add(new Op
                        {
                            Kind = OpKind.Text, X = cx, Y = baseline, W = piece.Width, Text = piece.Text.TrimEnd(), Size = piece.Size,
                            Bold = piece.Bold, Italic = piece.Italic, Underline = piece.Underline, Color = piece.Color
                        });
                    if (piece.Underline && piece.Width > 0)
                        flow.Ops.Add(new Op { Kind = OpKind.Line, X = cx, Y = baseline + 1.5, W = piece.Width, H = 0, LineWidth = 0.5, Color = piece.Color });
                    cx += piece.Width;
                }
                flow.Y += h;
                line.Clear();
                lineWidth = 0;
                firstLine = false;
            }

            foreach (var piece in pieces)
            {
                if (piece.PageBreak)
                {
                    if (piece.Marks != null) line.Add(new Piece { Text = string.Empty, Marks = piece.Marks });
                    Emit(false);
                    if (flow.Paginate) flow.NewPage();
                    continue;
                }
                if (piece.Break)
                {
                    if (piece.Marks != null) line.Add(new Piece { Text = string.Empty, Marks = piece.Marks });
                    Emit(false);
                    continue;
                }
                double avail = right - left - (firstLine ? firstIndent : 0);
                if (line.Count > 0 && lineWidth + piece.Width > avail && piece.Width > 0) Emit(false);
                if (piece.Image != null && piece.Width > avail && piece.Width > 0)
                {
                    double scale = avail / piece.Width;
                    piece.Width *= scale;
                    piece.Size *= scale;
                }
                line.Add(piece);
                lineWidth += piece.Width;
            }
            Emit(true);
            flow.Y += pf.SpaceAfter;
        }

        private static void LayoutTable(Table t, Flow flow, double x, double width, PageContext ctx)
        {
            var rows = t.Rows.ToArray();
            if (rows.Length == 0) return;
            double[][] widths = rows.Select(r => r.Cells.ToArray().Select(DocxWriter.CellWidth).ToArray()).ToArray();
            double tableWidth = widths.Max(w => w.Sum());
            double scale = tableWidth > width && tableWidth > 0 ? width / tableWidth : 1;
            if (scale < 1) tableWidth = width;
            double tx = x + t.LeftIndent;
            if (t.Alignment == TableAlignment.Center) tx = x + (width - tableWidth) / 2;
            else if (t.Alignment == TableAlignment.Right) tx = x + width - tableWidth;
            bool defaultBorders = !t.Borders.Any() || t.Borders.HasAny;

            for (int ri = 0; ri < rows.Length; ri++)
            {
                var row = rows[ri];
                var cells = row.Cells.ToArray();
                var contents = new List<KeyValuePair<Flow, double>>();
                double rowHeight = 0;
                double cx = tx;
                var boxes = new List<(Cell cell, double x, double w, Flow content)>();
                for (int ci = 0; ci < cells.Length; ci++)
                {
                    var cell = cells[ci];
                    double w = widths[ri][ci] * scale;
                    if (cell.CellFormat.HorizontalMerge == CellMerge.Previous) { cx += w; continue; }
                    int k = ci + 1;
                    while (k < cells.Length && cells[k].CellFormat.HorizontalMerge == CellMerge.Previous) { w += widths[ri][k] * scale; k++; }
                    var cf = cell.CellFormat;
                    var content = new Flow { Result = flow.Result, Ops = new List<Op>(), Y = cf.TopPadding + 2, Paginate = false, Section = flow.Section };
                    if (cf.VerticalMerge != CellMerge.Previous)
                        LayoutBlocks(cell, content, cf.LeftPadding, Math.Max(1, w - cf.LeftPadding - cf.RightPadding), ctx);
                    content.Y += cf.BottomPadding + 2;
                    if (cf.VerticalMerge != CellMerge.First) rowHeight = Math.Max(rowHeight, content.Y);
                    boxes.Add((cell, cx, w, content));
                    cx += widths[ri][ci] * scale;
                }
                if (row.RowFormat.HeightRule == HeightRule.Exactly && row.RowFormat.Height > 0) rowHeight = row.RowFormat.Height;
                else rowHeight = Math.Max(rowHeight, row.RowFormat.Height);
                if (flow.Paginate && flow.Y + rowHeight > flow.Bottom && flow.Y > flow.Top) flow.NewPage();
                if (flow.Paginate) { flow.Result.First[row] = flow.PageIndex; flow.Result.Last[row] = flow.PageIndex; }
                foreach (var (cell, bx, bw, content) in boxes)
                {
                    if (flow.Paginate)
                        foreach (var n in cell.Descendants<Node>())
                        {
                            flow.Result.First[n] = flow.PageIndex;
                            flow.Result.Last[n] = flow.PageIndex;
                        }
                    double dy = 0;
                    if (cell.CellFormat.VerticalAlignment == CellVerticalAlignment.Center) dy = Math.Max(0, (rowHeight - content.Y) / 2);
                    else if (cell.CellFormat.VerticalAlignment == CellVerticalAlignment.Bottom) dy = Math.Max(0, rowHeight - content.Y);
                    foreach (var op in content.Ops) flow.Ops.Add(op.Offset(bx, flow.Y + dy));
                    var shade = cell.CellFormat.Shading.BackgroundPatternColor;
                    if (!shade.IsEmpty && shade.ToArgb() != Color.White.ToArgb())
                        flow.Ops.Insert(0, new Op { Kind = OpKind.Line, X = bx, Y = flow.Y + rowHeight / 2, W = bw, H = 0, LineWidth = rowHeight, Color = shade });
                    var cb = cell.CellFormat.Borders;
                    bool topVisible = cell.CellFormat.VerticalMerge != CellMerge.Previous;
                    void Edge(Border b, Border tb, double x1, double y1, double x2, double y2)
                    {
                        var use = b.LineStyle != LineStyle.None ? b : tb.LineStyle != LineStyle.None ? tb : null;
                        if (use == null && !defaultBorders) return;
                        if (use == null && (cb.HasAny || t.Borders.HasAny)) return;
                        flow.Ops.Add(new Op { Kind = OpKind.Line, X = x1, Y = y1, W = x2 - x1, H = y2 - y1, LineWidth = use != null && use.LineWidth > 0 ? use.LineWidth : 0.5, Color = use?.Color ?? Color.Black });
                    }
                    if (topVisible) Edge(cb.Top, ri == 0 ? t.Borders.Top : t.Borders.Horizontal, bx, flow.Y, bx + bw, flow.Y);
                    Edge(cb.Bottom, ri == rows.Length - 1 ? t.Borders.Bottom : t.Borders.Horizontal, bx, flow.Y + rowHeight, bx + bw, flow.Y + rowHeight);
                    Edge(cb.Left, cell.IsFirstCell ? t.Borders.Left : t.Borders.Vertical, bx, flow.Y, bx, flow.Y + rowHeight);
                    Edge(cb.Right, cell.IsLastCell ? t.Borders.Right : t.Borders.Vertical, bx + bw, flow.Y, bx + bw, flow.Y + rowHeight);
                }
                flow.Y += rowHeight;
            }
        }

        private static void LayoutHeaderFooter(Page page, Result r)
        {
            var s = page.Section;
            var ps = s.PageSetup;
            var ctx = new PageContext { Page = page.Number, Pages = r.Pages };
            var width = ps.PageWidth - ps.LeftMargin - ps.RightMargin;
            // 本节没有的页眉页脚沿用前面的节。
            HeaderFooter Find(HeaderFooterType type)
            {
                for (Node n = s; n != null; n = n.PreviousSibling)
                    if (n is Section sec && sec.HeadersFooters[type] is HeaderFooter hf && hf.children.Count > 0) return hf;
                return null;
            }
            bool first = ps.DifferentFirstPageHeaderFooter && r.PageList.FirstOrDefault(p => p.Section == s) == page;
            var header = (first ? Find(HeaderFooterType.HeaderFirst) : null) ?? Find(HeaderFooterType.HeaderPrimary);
            var footer = (first ? Find(HeaderFooterType.FooterFirst) : null) ?? Find(HeaderFooterType.FooterPrimary);
            if (header != null)
            {
                var f = new Flow { Result = r, Ops = page.Ops, Y = ps.HeaderDistance, Paginate = false, Section = s };
                LayoutBlocks(header, f, ps.LeftMargin, width, ctx);
            }
            if (footer != null)
            {
                var f = new Flow { Result = r, Ops = new List<Op>(), Y = 0, Paginate = false, Section = s };
                LayoutBlocks(footer, f, ps.LeftMargin, width, ctx);
                double top = ps.PageHeight - ps.FooterDistance - f.Y;
                foreach (var op in f.Ops) page.Ops.Add(op.Offset(0, top));
            }
        }

        // ---- output -------------------------------------------------------------------------

        internal static void Save(Document doc, Stream stream, PdfSaveOptions options)
        {
            var layout = Layout(doc);
            lock (FontLock)
            {
                var pdf = new PdfDocument();
                pdf.Info.Title = doc.BuiltInDocumentProperties.Title;
                pdf.Info.Author = doc.BuiltInDocumentProperties.Author;
                var pdfPages = new List<PdfPage>();
                foreach (var page in layout.PageList)
                {
                    var pp = pdf.AddPage();
                    pp.Width = XUnit.FromPoint(page.Width);
                    pp.Height = XUnit.FromPoint(page.Height);
                    pdfPages.Add(pp);
                    using (var g = XGraphics.FromPdfPage(pp))
                        foreach (var op in page.Ops) Draw(g, op);
                }
                int levels = options?.OutlineOptions.HeadingsOutlineLevels ?? 0;
                if (levels > 0)
                    foreach (var p in doc.Descendants<Paragraph>())
                    {
                        var lvl = p.ParagraphFormat.OutlineLevel;
                        if (lvl == OutlineLevel.BodyText || (int)lvl >= levels || p.GetAncestor(NodeType.HeaderFooter) != null) continue;
                        var text = p.GetText().Trim();
                        int pageIndex = layout.PageOf(p, true);
                        if (text.Length == 0 || pageIndex < 1 || pageIndex > pdfPages.Count) continue;
                        pdf.Outlines.Add(text, pdfPages[pageIndex - 1], true);
                    }
                if (options != null)
                    foreach (var kv in options.OutlineOptions.BookmarksOutlineLevels)
                    {
                        var bm = doc.Range.Bookmarks[kv.Key];
                        int pageIndex = bm == null || kv.Value <= 0 ? 0 : layout.PageOf(bm.BookmarkStart, true);
                        if (pageIndex >= 1 && pageIndex <= pdfPages.Count) pdf.Outlines.Add(kv.Key, pdfPages[pageIndex - 1], true);
                    }
                pdf.Save(stream, false);
            }
        }

        private static void Draw(XGraphics g, Op op)
        {
            var color = op.Color.IsEmpty ? XColors.Black : XColor.FromArgb(op.Color.ToArgb());
            switch (op.Kind)
            {
                case OpKind.Text:
                    var font = GetFont(op.Size, op.Bold, op.Italic, op.Text.Any(IsCjk));
                    g.DrawString(op.Text, font, new XSolidBrush(color), op.X, op.Y, XStringFormats.BaseLineLeft);
                    break;
                case OpKind.Line:
                    g.DrawLine(new XPen(color, op.LineWidth), op.X, op.Y, op.X + op.W, op.Y + op.H);
                    break;
                case OpKind.Image:
                    try
                    {
                        using (var img = XImage.FromStream(new MemoryStream(op.Image)))
                            g.DrawImage(img, op.X, op.Y, op.W, op.H);
                    }
                    catch (Exception)
                    {
                        // 读不出的图片留空。
                    }
                    break;
            }
        }

        /// <summary>把一页画成图片（System.Drawing）。</summary>
        internal static void SaveImage(Document doc, Stream stream, ImageSaveOptions options)
        {
            var layout = Layout(doc);
            int index = Math.Max(0, Math.Min(layout.Pages - 1, options.PageSet?.Pages?.FirstOrDefault() ?? options.PageIndex));
            var page = layout.PageList[index];
            double scale = options.Resolution / 72.0;
            using (var bmp = new Bitmap(Math.Max(1, (int)(page.Width * scale)), Math.Max(1, (int)(page.Height * scale))))
            {
                bmp.SetResolution(options.Resolution, options.Resolution);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Point;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    foreach (var op in page.Ops)
                    {
                        var color = op.Color.IsEmpty ? Color.Black : op.Color;
                        switch (op.Kind)
                        {
                            case OpKind.Text:
                                using (var f = new System.Drawing.Font(FontFamily.GenericSansSerif, (float)op.Size, op.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
                                using (var b = new SolidBrush(color))
                                    g.DrawString(op.Text, f, b, (float)op.X, (float)(op.Y - op.Size * 1.05));
                                break;
                            case OpKind.Line:
                                using (var pen = new Pen(color, (float)op.LineWidth))
                                    g.DrawLine(pen, (float)op.X, (float)op.Y, (float)(op.X + op.W), (float)(op.Y + op.H));
                                break;
                            case OpKind.Image:
                                try
                                {
                                    using (var img = Image.FromStream(new MemoryStream(op.Image)))
                                        g.DrawImage(img, (float)op.X, (float)op.Y, (float)op.W, (float)op.H);
                                }
                                catch (Exception)
                                {
                                    // 读不出的图片留空。
                                }
                                break;
                        }
                    }
                }
                var format = options.SaveFormat == SaveFormat.Png ? System.Drawing.Imaging.ImageFormat.Png
                    : options.SaveFormat == SaveFormat.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp
                    : options.SaveFormat == SaveFormat.Tiff ? System.Drawing.Imaging.ImageFormat.Tiff
                    : System.Drawing.Imaging.ImageFormat.Jpeg;
                bmp.Save(stream, format);
            }
        }
    }
}
