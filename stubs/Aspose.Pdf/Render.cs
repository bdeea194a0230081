// Part of the Aspose.Pdf stand-in: draws what was added to the pages (paragraphs, tables, graphs,
// headers and footers, stamps, images, applied redactions) through PDFsharp. Paragraphs flow from
// the top margin down and go on to a new page when the page is full. Text is drawn in one TrueType
// Latin font and one TrueType font that holds Chinese (found with fontconfig), bold simulated.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Aspose.Pdf
{
    internal static class Render
    {
        internal const string Family = "AsposeStandIn";
        internal const string CjkFamily = "AsposeStandInCjk";
        private static readonly object Lock = new object();
        private static bool _ready;

        /// <summary>与 Aspose.Words 替身同样的两种字体（谁先用到谁设置 PDFsharp 的字体解析器）。</summary>
        private class Resolver : IFontResolver
        {
            private byte[] _latin, _cjk;
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) =>
                new FontResolverInfo(familyName == CjkFamily ? CjkFamily : Family, bold, italic);
            public byte[] GetFont(string faceName) => faceName == CjkFamily
                ? _cjk ?? (_cjk = File.ReadAllBytes(FindFont(true)))
                : _latin ?? (_latin = File.ReadAllBytes(FindFont(false)));
        }

        private static string FindFont(bool cjk)
        {
            var known = cjk
                ? new[] { "/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf", "/usr/share/fonts/truetype/arphic/uming.ttf" }
                : new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf" };
            foreach (var p in known) if (File.Exists(p)) return p;
            var list = Run("fc-list", (cjk ? ":lang=zh" : "") + ":fontformat=TrueType file");
            var ttf = list.Split('\n').Select(l => l.Trim().TrimEnd(':')).FirstOrDefault(l => l.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase));
            if (ttf != null) return ttf;
            var win = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), cjk ? "simsun.ttf" : "arial.ttf");
            if (File.Exists(win)) return win;
            throw new InvalidOperationException("No TrueType font was found for PDF output.");
        }

        private static string Run(string file, string args)
        {
            try
            {
                var psi = new ProcessStartInfo(file, args) { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
                using (var p = Process.Start(psi)) { var s = p.StandardOutput.ReadToEnd(); p.WaitForExit(5000); return s; }
            }
            catch { return string.Empty; }
        }

        private static void Ready()
        {
            if (_ready) return;
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new Resolver();
            _ready = true;
        }

        private static bool IsCjk(char c) => c >= 0x2E80 && c <= 0x9FFF || c >= 0xF900 && c <= 0xFAFF || c >= 0xFF00 && c <= 0xFFEF || c >= 0x3000 && c <= 0x303F;

        private static XFont Font(double size, bool bold, bool cjk) =>
            new XFont(cjk ? CjkFamily : Family, size <= 0 ? 12 : size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);

        private static XColor ToX(Color c, XColor fallback) => c == null ? fallback : XColor.FromArgb(c.Value.ToArgb());

        /// <summary>按字形切段：中文与西文分别用各自的字体。</summary>
        private static IEnumerable<string> Runs(string text)
        {
            int start = 0;
            for (int i = 1; i <= text.Length; i++)
                if (i == text.Length || IsCjk(text[i]) != IsCjk(text[i - 1]))
                {
                    yield return text.Substring(start, i - start);
                    start = i;
                }
        }

        private static double Width(XGraphics g, string text, Text.TextState ts) =>
            Runs(text).Sum(r => g.MeasureString(r, Font(ts.FontSize, ts.FontStyle.HasFlag(Text.FontStyles.Bold), r.Length > 0 && IsCjk(r[0]))).Width);

        private static void DrawText(XGraphics g, string text, Text.TextState ts, double x, double baseline)
        {
            var brush = new XSolidBrush(ToX(ts.ForegroundColor, XColors.Black));
            foreach (var r in Runs(text))
            {
                if (r.Length == 0) continue;
                var f = Font(ts.FontSize, ts.FontStyle.HasFlag(Text.FontStyles.Bold), IsCjk(r[0]));
                g.DrawString(r, f, brush, x, baseline, XStringFormats.BaseLineLeft);
                x += g.MeasureString(r, f).Width;
            }
        }

        /// <summary>按宽度断行：中文逐字，西文按词。</summary>
        private static List<string> Wrap(XGraphics g, string text, Text.TextState ts, double width)
        {
            var lines = new List<string>();
            foreach (var para in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                var line = string.Empty;
                var tokens = new List<string>();
                var word = string.Empty;
                foreach (var c in para)
                {
                    if (IsCjk(c) || c == ' ') { if (word.Length > 0) tokens.Add(word); tokens.Add(c.ToString()); word = string.Empty; }
                    else word += c;
                }
                if (word.Length > 0) tokens.Add(word);
                foreach (var t in tokens)
                {
                    if (line.Length > 0 && Width(g, line + t, ts) > width) { lines.Add(line); line = t == " " ? string.Empty : t; }
                    else line += t;
                }
                lines.Add(line);
            }
            return lines;
        }

        private class Cursor
        {
            public Page Page;
            public XGraphics G;
            public double Y, Top, Bottom, Left, Width;
        }

        /// <summary>把各页待画的内容画上去。</summary>
        internal static void Flush(Document doc)
        {
            lock (Lock)
            {
                Ready();
                for (int i = 1; i <= doc.Pages.Count; i++)
                {
                    var page = doc.Pages[i];
                    var paragraphs = page.Paragraphs.TakeAll();
                    bool any = paragraphs.Count > 0 || page.Header != null || page.Footer != null || page.Stamps.Count > 0 || page.Images.Count > 0
                               || page.Annotations.Added.Count > 0 || page.TocInfo != null;
                    if (!any) continue;
                    var cur = Open(page);
                    DrawDecorations(cur);
                    if (page.TocInfo?.Title != null) paragraphs.Insert(0, page.TocInfo.Title);
                    foreach (var p in paragraphs)
                    {
                        if (p.IsInNewPage && cur.Y > cur.Top) cur = NextPage(doc, cur);
                        cur = DrawParagraph(doc, cur, p);
                    }
                    cur.G.Dispose();
                    i = cur.Page.Number;
                }
            }
        }

        private static Cursor Open(Page page)
        {
            var m = page.PageInfo.Margin;
            var g = XGraphics.FromPdfPage(page.PdfPage, XGraphicsPdfPageOptions.Append);
            return new Cursor { Page = page, G = g, Top = m.Top, Y = m.Top, Bottom = page.Rect.Height - m.Bottom, Left = m.Left, Width = page.Rect.Width - m.Left - m.Right };
        }

        private static Cursor NextPage(Document doc, Cursor cur)
        {
            cur.G.Dispose();
            var next = doc.Pages.Insert(cur.Page.Number + 1);
            next.PdfPage.Width = cur.Page.PdfPage.Width;
            next.PdfPage.Height = cur.Page.PdfPage.Height;
            next.PageInfo.Margin = cur.Page.PageInfo.Margin.Clone();
            next.Header = cur.Page.Header;
            next.Footer = cur.Page.Footer;
            var c = Open(next);
            DrawDecorations(c);
            return c;
        }

        /// <summary>页眉页脚、图片、印章和已执行的涂改。</summary>
        private static void DrawDecorations(Cursor cur)
        {
            var page = cur.Page;
            var g = cur.G;
            double h = page.Rect.Height, w = page.Rect.Width;
            foreach (var img in page.Images)
            {
                try
                {
                    using (var x = PdfSharp.Drawing.XImage.FromStream(new MemoryStream(img.Key)))
                        g.DrawImage(x, img.Value.LLX, h - img.Value.URY, img.Value.Width, img.Value.Height);
                }
                catch (Exception) { /* 读不出的图片留空 */ }
            }
            foreach (var a in page.Annotations.Added.OfType<Annotations.RedactionAnnotation>().Where(a => a.Applied))
                g.DrawRectangle(new XSolidBrush(ToX(a.FillColor, XColors.Black)), a.Rect.LLX, h - a.Rect.URY, a.Rect.Width, a.Rect.Height);
            if (page.Header != null)
            {
                var hc = new Cursor { Page = page, G = g, Y = page.Header.Margin.Top, Top = 0, Bottom = h, Left = cur.Left + page.Header.Margin.Left, Width = cur.Width - page.Header.Margin.Left - page.Header.Margin.Right };
                foreach (var p in page.Header.Paragraphs) DrawParagraph(null, hc, p);
            }
            if (page.Footer != null)
            {
                double height = page.Footer.Paragraphs.OfType<TextFragment>().Sum(t => t.TextState.FontSize * 1.3 + t.Margin.Top + t.Margin.Bottom);
                var fc = new Cursor { Page = page, G = g, Y = h - page.Footer.Margin.Bottom - height, Top = 0, Bottom = h, Left = cur.Left + page.Footer.Margin.Left, Width = cur.Width - page.Footer.Margin.Left - page.Footer.Margin.Right };
                foreach (var p in page.Footer.Paragraphs) DrawParagraph(null, fc, p);
            }
            foreach (var s in page.Stamps)
            {
                var state = g.Save();
                double sw = s.Width, sh = s.Height;
                if (s is TextStamp ts) { sw = sw > 0 ? sw : Width(g, ts.Value, ts.TextState); sh = ts.TextState.FontSize; }
                double x = s.HorizontalAlignment == HorizontalAlignment.Center ? (w - sw) / 2 : s.HorizontalAlignment == HorizontalAlignment.Right ? w - sw - s.RightMargin : s.HorizontalAlignment == HorizontalAlignment.Left ? s.LeftMargin : s.XIndent;
                double yTop = s.VerticalAlignment == VerticalAlignment.Center ? (h - sh) / 2 : s.VerticalAlignment == VerticalAlignment.Top ? s.TopMargin : s.VerticalAlignment == VerticalAlignment.Bottom ? h - sh - s.BottomMargin : h - s.YIndent - sh;
                if (s.RotateAngle != 0) g.RotateAtTransform(-s.RotateAngle, new XPoint(x + sw / 2, yTop + sh / 2));
                if (s is TextStamp t)
                {
                    var c = t.TextState.ForegroundColor ?? Color.Black;
                    int alpha = (int)(Math.Max(0, Math.Min(1, s.Opacity)) * 255);
                    var old = t.TextState.ForegroundColor;
                    t.TextState.ForegroundColor = Color.FromArgb(alpha, c.Value.R, c.Value.G, c.Value.B);
                    DrawText(g, t.Value.Replace("#", page.Number.ToString()), t.TextState, x, yTop + sh);
                    t.TextState.ForegroundColor = old;
                }
                else if (s is ImageStamp im)
                {
                    try
                    {
                        using (var x2 = PdfSharp.Drawing.XImage.FromStream(new MemoryStream(im.Image)))
                            g.DrawImage(x2, x, yTop, sw > 0 ? sw : x2.PointWidth, sh > 0 ? sh : x2.PointHeight);
                    }
                    catch (Exception) { /* 读不出的图片留空 */ }
                }
                g.Restore(state);
            }
        }

        private static Cursor DrawParagraph(Document doc, Cursor cur, BaseParagraph p)
        {
            switch (p)
            {
                case TextFragment t:
                    cur.Y += t.Margin.Top;
                    double left = cur.Left + t.Margin.Left, width = cur.Width - t.Margin.Left - t.Margin.Right;
                    double lineHeight = t.TextState.FontSize * 1.3 + t.TextState.LineSpacing;
                    foreach (var line in Wrap(cur.G, t.Text, t.TextState, width))
                    {
                        if (doc != null && cur.Y + lineHeight > cur.Bottom && cur.Y > cur.Top) cur = NextPage(doc, cur);
                        double lw = Width(cur.G, line, t.TextState);
                        double x = t.HorizontalAlignment == HorizontalAlignment.Center ? left + (width - lw) / 2 : t.HorizontalAlignment == HorizontalAlignment.Right ? left + width - lw : left;
                        DrawText(cur.G, line, t.TextState, x, cur.Y + t.TextState.FontSize);
                        if (t.TextState.Underline) cur.G.DrawLine(new XPen(ToX(t.TextState.ForegroundColor, XColors.Black), 0.5), x, cur.Y + t.TextState.FontSize + 1.5, x + lw, cur.Y + t.TextState.FontSize + 1.5);
                        cur.Y += lineHeight;
                    }
                    t.Page = cur.Page;
                    cur.Y += t.Margin.Bottom;
                    break;
                case Drawing.Graph gr:
                    double ox = cur.Left + gr.Left, oy = cur.Y + gr.Height;
                    foreach (var s in gr.Shapes)
                    {
                        var gi = s.GraphInfo ?? gr.GraphInfo;
                        var pen = gi.LineWidth > 0 ? new XPen(ToX(gi.Color, XColors.Black), gi.LineWidth) : null;
                        var brush = gi.FillColor != null ? new XSolidBrush(ToX(gi.FillColor, XColors.White)) : null;
                        if (s is Drawing.Rectangle r)
                        {
                            double rx = ox + r.Left, ry = oy - r.Bottom - r.Height;
                            if (brush != null) cur.G.DrawRectangle(brush, rx, ry, r.Width, r.Height);
                            if (pen != null) cur.G.DrawRectangle(pen, rx, ry, r.Width, r.Height);
                        }
                        else if (s is Drawing.Line l && l.PositionArray != null && pen != null)
                            for (int i = 0; i + 3 < l.PositionArray.Length; i += 2)
                                cur.G.DrawLine(pen, ox + l.PositionArray[i], oy - l.PositionArray[i + 1], ox + l.PositionArray[i + 2], oy - l.PositionArray[i + 3]);
                    }
                    cur.Y += gr.Height;
                    break;
                case Table table:
                    cur = DrawTable(doc, cur, table);
                    break;
            }
            return cur;
        }

        private static double ParseWidth(string w)
        {
            w = w.Trim();
            if (w.EndsWith("cm") && double.TryParse(w.Substring(0, w.Length - 2), out var cm)) return cm * 72 / 2.54;
            if (w.EndsWith("mm") && double.TryParse(w.Substring(0, w.Length - 2), out var mm)) return mm * 72 / 25.4;
            if (w.EndsWith("inch") && double.TryParse(w.Substring(0, w.Length - 4), out var inch)) return inch * 72;
            return double.TryParse(w, out var pt) ? pt : 0;
        }

        private static Cursor DrawTable(Document doc, Cursor cur, Table table)
        {
            var widths = (table.ColumnWidths ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ParseWidth).ToList();
            int cols = Math.Max(widths.Count, table.Rows.Select(r => r.Cells.Sum(c => Math.Max(1, c.ColSpan))).DefaultIfEmpty(1).Max());
            while (widths.Count < cols) widths.Add(table.DefaultColumnWidth > 0 ? table.DefaultColumnWidth : cur.Width / cols);
            double total = widths.Sum();
            if (total > cur.Width && total > 0) { widths = widths.Select(w => w * cur.Width / total).ToList(); total = cur.Width; }
            double tx = table.Alignment == HorizontalAlignment.Center ? cur.Left + (cur.Width - total) / 2 : table.Alignment == HorizontalAlignment.Right ? cur.Left + cur.Width - total : cur.Left;
            cur.Y += table.Margin.Top;
            foreach (var row in table.Rows)
            {
                var pad = row.DefaultCellPadding ?? table.DefaultCellPadding;
                var cells = new List<(Cell cell, double x, double w, List<string> lines, Text.TextState ts)>();
                double x = tx, rowHeight = Math.Max(row.MinRowHeight, row.FixedRowHeight);
                int col = 0;
                foreach (var cell in row.Cells)
                {
                    int span = Math.Max(1, cell.ColSpan);
                    double w = widths.Skip(col).Take(span).Sum();
                    col += span;
                    var frag = cell.Paragraphs.OfType<TextFragment>().ToList();
                    var ts = frag.FirstOrDefault()?.TextState ?? cell.DefaultCellTextState ?? row.DefaultCellTextState ?? table.DefaultCellTextState ?? new Text.TextState();
                    var lines = frag.SelectMany(f => Wrap(cur.G, f.Text, f.TextState, Math.Max(1, w - pad.Left - pad.Right))).ToList();
                    double h = lines.Count * ts.FontSize * 1.3 + pad.Top + pad.Bottom;
                    if (row.FixedRowHeight <= 0) rowHeight = Math.Max(rowHeight, h);
                    cells.Add((cell, x, w, lines, ts));
                    x += w;
                }
                if (doc != null && cur.Y + rowHeight > cur.Bottom && cur.Y > cur.Top) cur = NextPage(doc, cur);
                foreach (var (cell, cx, w, lines, ts) in cells)
                {
                    if (cell.BackgroundColor != null) cur.G.DrawRectangle(new XSolidBrush(ToX(cell.BackgroundColor, XColors.White)), cx, cur.Y, w, rowHeight);
                    double ly = cur.Y + pad.Top;
                    foreach (var line in lines)
                    {
                        double lw = Width(cur.G, line, ts);
                        double lx = cell.Alignment == HorizontalAlignment.Center ? cx + (w - lw) / 2 : cell.Alignment == HorizontalAlignment.Right ? cx + w - pad.Right - lw : cx + pad.Left;
                        DrawText(cur.G, line, ts, lx, ly + ts.FontSize);
                        ly += ts.FontSize * 1.3;
                    }
                    var border = cell.Border ?? row.DefaultCellBorder ?? table.DefaultCellBorder ?? table.Border;
                    if (border != null && border.Side != BorderSide.None)
                    {
                        var pen = new XPen(ToX(border.Color, XColors.Black), Math.Max(0.1, border.Width));
                        if (border.Side.HasFlag(BorderSide.Top)) cur.G.DrawLine(pen, cx, cur.Y, cx + w, cur.Y);
                        if (border.Side.HasFlag(BorderSide.Bottom)) cur.G.DrawLine(pen, cx, cur.Y + rowHeight, cx + w, cur.Y + rowHeight);
                        if (border.Side.HasFlag(BorderSide.Left)) cur.G.DrawLine(pen, cx, cur.Y, cx, cur.Y + rowHeight);
                        if (border.Side.HasFlag(BorderSide.Right)) cur.G.DrawLine(pen, cx + w, cur.Y, cx + w, cur.Y + rowHeight);
                    }
                }
                cur.Y += rowHeight;
            }
            cur.Y += table.Margin.Bottom;
            return cur;
        }
    }
}
