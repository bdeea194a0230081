// Part of the Aspose.Words stand-in: writes the node tree as .docx through NPOI's XWPF.
// Paragraphs with their style, alignment, spacing and runs (font, size, bold, italic, underline,
// colour), tables with cell widths, merges and borders, bookmarks, editable ranges, fields,
// pictures, page setup, the headers and footers of the first section, document properties and
// variables. List numbering is not written (the text stays).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Tables;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace Aspose.Words.Io
{
    internal class DocxWriter
    {
        private readonly Document _doc;
        private readonly XWPFDocument _x = new XWPFDocument();
        private readonly Dictionary<string, int> _bookmarkIds = new Dictionary<string, int>();
        private int _nextBookmarkId;

        private DocxWriter(Document doc) { _doc = doc; }

        internal static void Write(Document doc, Stream stream)
        {
            var w = new DocxWriter(doc);
            w.WriteAll();
            var ms = new MemoryStream();
            w._x.Write(ms);
            var bytes = ms.ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        internal static string StyleId(string name) => new string((name ?? "Normal").Where(char.IsLetterOrDigit).ToArray()) is var s && s.Length > 0 ? s : "S" + Math.Abs((name ?? "").GetHashCode());

        private void WriteAll()
        {
            WriteStyles();
            var body = _x.Document.body;
            var sections = _doc.Sections.ToArray();
            for (int i = 0; i < sections.Length; i++)
            {
                var s = sections[i];
                CT_P last = null;
                foreach (var block in s.Body.children)
                {
                    if (block is Paragraph p) last = WriteParagraph(p, body.AddNewP());
                    else if (block is Table t) WriteTable(t, body.AddNewTbl());
                }
                if (i < sections.Length - 1)
                {
                    if (last == null) last = body.AddNewP();
                    if (last.pPr == null) last.AddNewPPr();
                    last.pPr.sectPr = new CT_SectPr();
                    WriteSectPr(s, last.pPr.sectPr);
                }
            }
            if (body.sectPr == null) body.sectPr = new CT_SectPr();
            WriteSectPr(sections.LastOrDefault() ?? new Section(_doc), body.sectPr);
            WriteHeadersFooters(sections.FirstOrDefault());
            WriteProperties();
            if (_doc.ProtectionType == ProtectionType.ReadOnly) _x.EnforceReadonlyProtection();
            else if (_doc.ProtectionType == ProtectionType.AllowOnlyFormFields) _x.EnforceFillingFormsProtection();
            else if (_doc.ProtectionType == ProtectionType.AllowOnlyComments) _x.EnforceCommentsProtection();
            else if (_doc.ProtectionType == ProtectionType.AllowOnlyRevisions) _x.EnforceTrackedChangesProtection();
        }

        private void WriteStyles()
        {
            var styles = _x.CreateStyles();
            foreach (var s in _doc.Styles)
            {
                if (s.Type != StyleType.Paragraph && s.Type != StyleType.Character) continue;
                var ct = new CT_Style
                {
                    styleId = StyleId(s.Name),
                    type = s.Type == StyleType.Character ? ST_StyleType.character : ST_StyleType.paragraph,
                    name = new CT_String { val = s.Name }
                };
                if (s.Name == "Normal") { ct.@default = ST_OnOff.on; ct.defaultSpecified = true; }
                if (!string.IsNullOrEmpty(s.BaseStyleName) && s.BaseStyleName != s.Name) ct.basedOn = new CT_String { val = StyleId(s.BaseStyleName) };
                ct.pPr = new CT_PPr();
                WriteParagraphFormat(s.ParagraphFormat, ct.pPr, false);
                ct.rPr = new CT_RPr();
                WriteFont(s.Font, ct.rPr);
                styles.AddStyle(new XWPFStyle(ct));
            }
        }

        private static void WriteParagraphFormat(ParagraphFormat f, CT_PPr ppr, bool withStyle)
        {
            if (withStyle && f.IsSet("StyleName") && f.StyleName != "Normal") ppr.pStyle = new CT_String { val = StyleId(f.StyleName) };
            if (f.IsSet("Alignment"))
            {
                ST_Jc jc;
                switch (f.Alignment)
                {
                    case ParagraphAlignment.Center: jc = ST_Jc.center; break;
                    case ParagraphAlignment.Right: jc = ST_Jc.right; break;
                    case ParagraphAlignment.Justify: jc = ST_Jc.both; break;
                    case ParagraphAlignment.Distributed: jc = ST_Jc.distribute; break;
                    default: jc = ST_Jc.left; break;
                }
                ppr.jc = new CT_Jc { val = jc };
            }
            if (f.IsSet("OutlineLevel") && f.OutlineLevel != OutlineLevel.BodyText) ppr.outlineLvl = new CT_DecimalNumber { val = ((int)f.OutlineLevel).ToString() };
            if (f.IsSet("KeepWithNext") && f.KeepWithNext) ppr.keepNext = new CT_OnOff { val = true };
            if (f.IsSet("KeepTogether") && f.KeepTogether) ppr.keepLines = new CT_OnOff { val = true };
            if (f.IsSet("PageBreakBefore") && f.PageBreakBefore) ppr.pageBreakBefore = new CT_OnOff { val = true };
            if (f.IsSet("SpaceBefore") || f.IsSet("SpaceAfter") || f.IsSet("LineSpacing"))
            {
                var sp = new CT_Spacing();
                if (f.IsSet("SpaceBefore")) sp.before = (ulong)Math.Round(f.SpaceBefore * 20);
                if (f.IsSet("SpaceAfter")) sp.after = (ulong)Math.Round(f.SpaceAfter * 20);
                if (f.IsSet("LineSpacing"))
                {
                    switch (f.LineSpacingRule)
                    {
                        case LineSpacingRule.Exactly: sp.line = ((long)Math.Round(f.LineSpacing * 20)).ToString(); sp.lineRule = ST_LineSpacingRule.exact; break;
                        case LineSpacingRule.AtLeast: sp.line = ((long)Math.Round(f.LineSpacing * 20)).ToString(); sp.lineRule = ST_LineSpacingRule.atLeast; break;
                        default: sp.line = ((long)Math.Round(f.LineSpacing / 12.0 * 240)).ToString(); sp.lineRule = ST_LineSpacingRule.auto; break;
                    }
                }
                ppr.spacing = sp;
            }
            if (f.IsSet("FirstLineIndent") || f.IsSet("LeftIndent") || f.IsSet("RightIndent"))
            {
                var ind = new CT_Ind();
                if (f.IsSet("LeftIndent")) ind.left = ((long)Math.Round(f.LeftIndent * 20)).ToString();
                if (f.IsSet("RightIndent")) ind.right = ((long)Math.Round(f.RightIndent * 20)).ToString();
                if (f.IsSet("FirstLineIndent"))
                {
                    if (f.FirstLineIndent >= 0) { ind.firstLine = (long)Math.Round(f.FirstLineIndent * 20); ind.firstLineSpecified = true; }
                    else { ind.hanging = (ulong)Math.Round(-f.FirstLineIndent * 20); ind.hangingSpecified = true; }
                }
                ppr.ind = ind;
            }
        }

        private static void WriteFont(Font f, CT_RPr rpr)
        {
            if (f.IsSet("NameAscii") || f.IsSet("NameFarEast"))
                rpr.rFonts = new CT_Fonts { ascii = f.NameAscii, hAnsi = f.NameAscii, eastAsia = f.NameFarEast, cs = f.NameOther };
            if (f.IsSet("Size")) { rpr.sz = new CT_HpsMeasure { val = (ulong)Math.Round(f.Size * 2) }; rpr.szCs = new CT_HpsMeasure { val = (ulong)Math.Round(f.Size * 2) }; }
            if (f.IsSet("Bold")) rpr.b = new CT_OnOff { val = f.Bold };
            if (f.IsSet("Italic")) rpr.i = new CT_OnOff { val = f.Italic };
            if (f.IsSet("StrikeThrough")) rpr.strike = new CT_OnOff { val = f.StrikeThrough };
            if (f.IsSet("Hidden")) rpr.vanish = new CT_OnOff { val = f.Hidden };
            if (f.IsSet("Underline")) rpr.u = new CT_Underline { val = f.Underline == Underline.None ? ST_Underline.none : f.Underline == Underline.Double ? ST_Underline.@double : ST_Underline.single };
            if (f.IsSet("Color") && !f.Color.IsEmpty) rpr.color = new CT_Color { val = ColorTranslator.ToHtml(Color.FromArgb(f.Color.ToArgb())).TrimStart('#') is var c && c.Length == 6 ? c : "000000" };
            if (f.IsSet("Spacing")) rpr.spacing = new CT_SignedTwipsMeasure { val = ((long)Math.Round(f.Spacing * 20)).ToString() };
            if (f.IsSet("Superscript") && f.Superscript) rpr.vertAlign = new CT_VerticalAlignRun { val = ST_VerticalAlignRun.superscript };
            if (f.IsSet("Subscript") && f.Subscript) rpr.vertAlign = new CT_VerticalAlignRun { val = ST_VerticalAlignRun.subscript };
        }

        private CT_P WriteParagraph(Paragraph p, CT_P ctp)
        {
            var ppr = ctp.AddNewPPr();
            WriteParagraphFormat(p.ParagraphFormat, ppr, true);
            var xp = new XWPFParagraph(ctp, _x);
            foreach (var n in p.children) WriteInline(n, ctp, xp);
            return ctp;
        }

        private void WriteInline(Node n, CT_P ctp, XWPFParagraph xp)
        {
            switch (n)
            {
                case Run r:
                    WriteRun(r.Text, r.Font, ctp.AddNewR());
                    break;
                case SpecialChar sc:
                    WriteRun(sc.Char, null, ctp.AddNewR());
                    break;
                case BookmarkStart bs:
                    if (!_bookmarkIds.TryGetValue(bs.Name, out var id)) _bookmarkIds[bs.Name] = id = _nextBookmarkId++;
                    var b = ctp.AddNewBookmarkStart();
                    b.name = bs.Name;
                    b.id = id.ToString();
                    break;
                case BookmarkEnd be:
                    if (!_bookmarkIds.TryGetValue(be.Name, out var eid)) _bookmarkIds[be.Name] = eid = _nextBookmarkId++;
                    ctp.AddNewBookmarkEnd().id = eid.ToString();
                    break;
                case EditableRangeStart es:
                    var ps = ctp.AddNewPermStart();
                    ps.id = es.Id.ToString();
                    if (es.EditorGroup == EditorType.Everyone) { ps.edGrp = ST_EdGrp.everyone; ps.edGrpSpecified = true; }
                    else if (es.EditorGroup == EditorType.Administrators) { ps.edGrp = ST_EdGrp.administrators; ps.edGrpSpecified = true; }
                    else if (!string.IsNullOrEmpty(es.SingleUser)) ps.ed = es.SingleUser;
                    break;
                case EditableRangeEnd ee:
                    ctp.AddNewPermEnd().id = ee.Id.ToString();
                    break;
                case FieldStart _:
                    ctp.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.begin;
                    _inFieldCode = true;
                    break;
                case FieldSeparator _:
                    ctp.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.separate;
                    _inFieldCode = false;
                    break;
                case FieldEnd _:
                    ctp.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.end;
                    _inFieldCode = false;
                    break;
                case Shape shape when shape.HasImage:
                    var run = xp.CreateRun();
                    using (var ms = new MemoryStream(shape.ImageData.ImageBytes))
                        run.AddPicture(ms, (int)PictureTypeOf(shape.ImageData.ImageBytes), "image", (int)(shape.Width * 12700), (int)(shape.Height * 12700));
                    break;
            }
        }

        private static PictureType PictureTypeOf(byte[] b)
        {
            if (b.Length > 3 && b[0] == 0xFF && b[1] == 0xD8) return PictureType.JPEG;
            if (b.Length > 3 && b[0] == 'G' && b[1] == 'I') return PictureType.GIF;
            if (b.Length > 3 && b[0] == 'B' && b[1] == 'M') return PictureType.BMP;
            return PictureType.PNG;
        }

        /// <summary>写一段文字；\t、\v、\f 写成制表、换行、分页。域代码段（在 FieldStart 与 FieldSeparator 之间）写成 instrText。</summary>
        private void WriteRun(string text, Font font, CT_R r)
        {
            if (font != null)
            {
                var rpr = r.AddNewRPr();
                WriteFont(font, rpr);
            }
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : '\0';
                if (i < text.Length && c != '\t' && c != '\v' && c != '\f' && c != '\x000e') continue;
                if (i > start) AddText(r, text.Substring(start, i - start));
                if (c == '\t') r.AddNewTab();
                else if (c == '\v') r.AddNewBr();
                else if (c == '\f') r.AddNewBr().type = ST_BrType.page;
                else if (c == '\x000e') r.AddNewBr().type = ST_BrType.column;
                start = i + 1;
            }
        }

        private bool _inFieldCode;

        private void AddText(CT_R r, string s)
        {
            var t = _inFieldCode ? r.AddNewInstrText() : r.AddNewT();
            t.Value = s;
            t.space = "preserve";
        }

        private void WriteTable(Table t, CT_Tbl ct)
        {
            var tblPr = ct.AddNewTblPr();
            if (t.Alignment != TableAlignment.Left)
                tblPr.jc = new CT_Jc { val = t.Alignment == TableAlignment.Center ? ST_Jc.center : ST_Jc.right };
            if (t.PreferredWidth.Type == PreferredWidthType.Points)
                tblPr.tblW = new CT_TblWidth { type = ST_TblWidth.dxa, w = ((long)Math.Round(t.PreferredWidth.Value * 20)).ToString() };
            else if (t.PreferredWidth.Type == PreferredWidthType.Percent)
                tblPr.tblW = new CT_TblWidth { type = ST_TblWidth.pct, w = ((long)Math.Round(t.PreferredWidth.Value * 50)).ToString() };
            if (!t.AllowAutoFit) tblPr.tblLayout = new CT_TblLayoutType { type = ST_TblLayoutType.@fixed };
            if (t.Borders.HasAny)
            {
                tblPr.tblBorders = new CT_TblBorders
                {
                    top = Border(t.Borders.Top), bottom = Border(t.Borders.Bottom), left = Border(t.Borders.Left), right = Border(t.Borders.Right),
                    insideH = Border(t.Borders.Horizontal), insideV = Border(t.Borders.Vertical)
                };
            }
            var grid = ct.AddNewTblGrid();
            var firstRow = t.FirstRow;
            if (firstRow != null)
                foreach (var c in firstRow.Cells.ToArray())
                    grid.AddNewGridCol().w = (ulong)Math.Round(CellWidth(c) * 20);

            foreach (var row in t.Rows.ToArray())
            {
                var tr = ct.AddNewTr();
                if (row.RowFormat.Height > 0 || row.RowFormat.HeadingFormat)
                {
                    var trPr = tr.AddNewTrPr();
                    if (row.RowFormat.Height > 0)
                    {
                        var h = trPr.AddNewTrHeight();
                        h.val = (ulong)Math.Round(row.RowFormat.Height * 20);
                        h.hRule = row.RowFormat.HeightRule == HeightRule.Exactly ? ST_HeightRule.exact : ST_HeightRule.atLeast;
                    }
                    if (row.RowFormat.HeadingFormat) trPr.AddNewTblHeader();
                }
                var cells = row.Cells.ToArray();
                for (int i = 0; i < cells.Length; i++)
                {
                    var cell = cells[i];
                    var cf = cell.CellFormat;
                    if (cf.HorizontalMerge == CellMerge.Previous) continue;
                    int span = 1;
                    double width = CellWidth(cell);
                    while (i + span < cells.Length && cells[i + span].CellFormat.HorizontalMerge == CellMerge.Previous)
                    {
                        width += CellWidth(cells[i + span]);
                        span++;
                    }
                    var tc = tr.AddNewTc();
                    var tcPr = tc.AddNewTcPr();
                    tcPr.tcW = new CT_TblWidth { type = ST_TblWidth.dxa, w = ((long)Math.Round(width * 20)).ToString() };
                    if (span > 1) tcPr.gridSpan = new CT_DecimalNumber { val = span.ToString() };
                    if (cf.VerticalMerge == CellMerge.First) tcPr.vMerge = new CT_VMerge { val = ST_Merge.restart };
                    else if (cf.VerticalMerge == CellMerge.Previous) tcPr.vMerge = new CT_VMerge { val = ST_Merge.@continue };
                    if (cf.VerticalAlignment != CellVerticalAlignment.Top)
                        tcPr.vAlign = new CT_VerticalJc { val = cf.VerticalAlignment == CellVerticalAlignment.Center ? ST_VerticalJc.center : ST_VerticalJc.bottom };
                    if (cf.Borders.HasAny)
                        tcPr.tcBorders = new CT_TcBorders { top = Border(cf.Borders.Top), bottom = Border(cf.Borders.Bottom), left = Border(cf.Borders.Left), right = Border(cf.Borders.Right) };
                    if (!cf.Shading.BackgroundPatternColor.IsEmpty)
                        tcPr.shd = new CT_Shd { val = ST_Shd.clear, fill = ColorTranslator.ToHtml(Color.FromArgb(cf.Shading.BackgroundPatternColor.ToArgb())).TrimStart('#') };
                    bool any = false;
                    foreach (var block in cell.children)
                    {
                        if (block is Paragraph cp) { WriteParagraph(cp, tc.AddNewP()); any = true; }
                        else if (block is Table nt) WriteTable(nt, tc.AddNewTbl());
                    }
                    if (!any) tc.AddNewP();
                }
            }
        }

        internal static double CellWidth(Cell c)
        {
            var cf = c.CellFormat;
            if (cf.PreferredWidth.Type == PreferredWidthType.Points && cf.PreferredWidth.Value > 0) return cf.PreferredWidth.Value;
            if (cf.Width > 0) return cf.Width;
            var row = c.ParentRow;
            var table = row?.ParentTable;
            int n = Math.Max(1, row?.Cells.Count ?? 1);
            var sec = c.GetAncestor(NodeType.Section) as Section;
            double avail = sec != null ? sec.PageSetup.PageWidth - sec.PageSetup.LeftMargin - sec.PageSetup.RightMargin : 415;
            if (table != null && table.PreferredWidth.Type == PreferredWidthType.Points) avail = table.PreferredWidth.Value;
            return avail / n;
        }

        private static CT_Border Border(Border b)
        {
            if (!b.IsVisible) return new CT_Border { val = ST_Border.none };
            ST_Border v;
            switch (b.LineStyle)
            {
                case LineStyle.Double: v = ST_Border.@double; break;
                case LineStyle.Dot: v = ST_Border.dotted; break;
                case LineStyle.Thick: v = ST_Border.thick; break;
                default: v = ST_Border.single; break;
            }
            return new CT_Border
            {
                val = v,
                sz = (ulong)Math.Max(2, Math.Round((b.LineWidth > 0 ? b.LineWidth : 0.5) * 8)),
                color = b.Color.IsEmpty ? "auto" : ColorTranslator.ToHtml(Color.FromArgb(b.Color.ToArgb())).TrimStart('#')
            };
        }

        private static void WriteSectPr(Section s, CT_SectPr sp)
        {
            var ps = s.PageSetup;
            sp.pgSz = new CT_PageSz
            {
                w = (ulong)Math.Round(ps.PageWidth * 20),
                h = (ulong)Math.Round(ps.PageHeight * 20),
                orient = ps.Orientation == Orientation.Landscape ? ST_PageOrientation.landscape : ST_PageOrientation.portrait,
                orientSpecified = true
            };
            sp.pgMar = new CT_PageMar
            {
                top = (ulong)Math.Round(ps.TopMargin * 20),
                bottom = (ulong)Math.Round(ps.BottomMargin * 20),
                left = (ulong)Math.Round(ps.LeftMargin * 20),
                right = (ulong)Math.Round(ps.RightMargin * 20),
                header = (ulong)Math.Round(ps.HeaderDistance * 20),
                footer = (ulong)Math.Round(ps.FooterDistance * 20)
            };
            ST_SectionMark mark;
            switch (ps.SectionStart)
            {
                case SectionStart.Continuous: mark = ST_SectionMark.continuous; break;
                case SectionStart.EvenPage: mark = ST_SectionMark.evenPage; break;
                case SectionStart.OddPage: mark = ST_SectionMark.oddPage; break;
                case SectionStart.NewColumn: mark = ST_SectionMark.nextColumn; break;
                default: mark = ST_SectionMark.nextPage; break;
            }
            sp.type = new CT_SectType { val = mark };
            if (ps.RestartPageNumbering) sp.pgNumType = new CT_PageNumber { start = ps.PageStartingNumber.ToString() };
        }

        private void WriteHeadersFooters(Section s)
        {
            if (s == null) return;
            var hfs = s.HeadersFooters.ToArray().Where(h => h.children.Count > 0).ToList();
            if (hfs.Count == 0) return;
            var policy = _x.CreateHeaderFooterPolicy();
            foreach (var hf in hfs)
            {
                ST_HdrFtr type = hf.HeaderFooterType == HeaderFooterType.HeaderFirst || hf.HeaderFooterType == HeaderFooterType.FooterFirst ? ST_HdrFtr.first
                    : hf.HeaderFooterType == HeaderFooterType.HeaderEven || hf.HeaderFooterType == HeaderFooterType.FooterEven ? ST_HdrFtr.even : ST_HdrFtr.@default;
                XWPFHeaderFooter part = hf.IsHeader ? (XWPFHeaderFooter)policy.CreateHeader(type) : policy.CreateFooter(type);
                var ct = part._getHdrFtr();
                ct.Items?.Clear();
                ct.ItemsElementName?.Clear();
                foreach (var block in hf.children)
                {
                    if (block is Paragraph p) WriteParagraph(p, ct.AddNewP());
                    else if (block is Table t) WriteTable(t, ct.AddNewTbl());
                }
            }
        }

        private void WriteProperties()
        {
            var props = _x.GetProperties();
            var core = props.CoreProperties;
            var b = _doc.BuiltInDocumentProperties;
            if (b.Author.Length > 0) core.Creator = b.Author;
            if (b.LastSavedBy.Length > 0) core.LastModifiedByUser = b.LastSavedBy;
            if (b.Title.Length > 0) core.Title = b.Title;
            if (b.Subject.Length > 0) core.Subject = b.Subject;
            if (b.Keywords.Length > 0) core.Keywords = b.Keywords;
            if (b.Comments.Length > 0) core.Description = b.Comments;
            if (b.Category.Length > 0) core.Category = b.Category;
            var custom = props.CustomProperties;
            foreach (var p in _doc.CustomDocumentProperties)
            {
                switch (p.Value)
                {
                    case int i: custom.AddProperty(p.Name, i); break;
                    case bool bo: custom.AddProperty(p.Name, bo); break;
                    case double d: custom.AddProperty(p.Name, d); break;
                    default: custom.AddProperty(p.Name, p.Value?.ToString() ?? string.Empty); break;
                }
            }
            if (_doc.Variables.Count > 0)
            {
                var settings = Settings(_x);
                if (settings != null)
                {
                    settings.docVars = new CT_DocVars();
                    foreach (var kv in _doc.Variables.items) settings.docVars.docVar.Add(new CT_DocVar { name = kv.Key, val = kv.Value });
                }
            }
        }

        /// <summary>NPOI 不公开 settings 部件的内容；文档变量要经它读写。</summary>
        internal static CT_Settings Settings(XWPFDocument x)
        {
            var part = typeof(XWPFDocument).GetField("settings", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(x);
            return part?.GetType().GetField("ctSettings", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(part) as CT_Settings;
        }
    }
}
