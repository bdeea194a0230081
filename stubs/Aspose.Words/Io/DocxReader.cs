// Part of the Aspose.Words stand-in: reads a .docx through NPOI's XWPF into the node tree.
// Sections and their page setup, styles, paragraphs and runs with their formatting, tables (with
// merged cells), bookmarks, editable ranges, fields, pictures, the headers and footers of the
// document, document properties and variables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Tables;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace Aspose.Words.Io
{
    internal class DocxReader
    {
        private readonly Document _doc;
        private XWPFDocument _x;
        private readonly Dictionary<string, string> _styleNames = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _bookmarkNames = new Dictionary<string, string>();
        private readonly Dictionary<string, int> _permIds = new Dictionary<string, int>();
        private Section _section;

        private DocxReader(Document doc) { _doc = doc; }

        internal static void Read(Document doc, byte[] bytes)
        {
            XWPFDocument x;
            try { x = new XWPFDocument(new MemoryStream(bytes)); }
            catch (Exception ex) { throw new FileCorruptedException("The document appears to be corrupted and cannot be loaded.", ex); }
            var r = new DocxReader(doc) { _x = x };
            r.ReadAll();
        }

        private void ReadAll()
        {
            ReadStyles();
            _section = _doc.AppendChild(new Section(_doc));
            _section.AppendChild(new Body(_doc));
            var body = _x.Document.body;
            ReadBlocks(body.Items, _section.Body, true);
            if (body.sectPr != null) ReadSectPr(body.sectPr, _section.PageSetup);
            _section.Body.EnsureMinimum();
            ReadHeadersFooters();
            FixFieldTypes();
            ReadProperties();
            _doc.Protect(ProtectionFromSettings());
        }

        private ProtectionType ProtectionFromSettings()
        {
            // A package without its settings part (optional in the format; NPOI then throws) has no protection.
            try
            {
                if (_x.IsEnforcedReadonlyProtection()) return ProtectionType.ReadOnly;
                if (_x.IsEnforcedFillingFormsProtection()) return ProtectionType.AllowOnlyFormFields;
                if (_x.IsEnforcedCommentsProtection()) return ProtectionType.AllowOnlyComments;
                if (_x.IsEnforcedTrackedChangesProtection()) return ProtectionType.AllowOnlyRevisions;
            }
            catch (NullReferenceException) { }
            return ProtectionType.NoProtection;
        }

        private void ReadStyles()
        {
            CT_Styles cts;
            try { cts = _x.GetCTStyle(); } catch { return; }
            if (cts?.style == null) return;
            foreach (var st in cts.style)
            {
                var name = st.name?.val ?? st.styleId;
                if (string.IsNullOrEmpty(name)) continue;
                if (name.Equals("heading " + name.LastOrDefault(), StringComparison.OrdinalIgnoreCase)) name = "Heading " + name.Last();
                if (name.Equals("normal", StringComparison.OrdinalIgnoreCase)) name = "Normal";
                if (st.styleId != null) _styleNames[st.styleId] = name;
                if (st.type != ST_StyleType.paragraph && st.type != ST_StyleType.character) continue;
                var style = _doc.Styles[name];
                if (style == null)
                {
                    style = _doc.Styles.Add(st.type == ST_StyleType.character ? StyleType.Character : StyleType.Paragraph, name);
                    style.BaseStyleName = null;
                }
                if (st.pPr != null) ReadParagraphFormat(st.pPr, style.ParagraphFormat, false);
                if (st.rPr != null) ReadFont(st.rPr, style.Font);
            }
            foreach (var st in cts.style)
            {
                var name = st.styleId != null && _styleNames.TryGetValue(st.styleId, out var n) ? n : null;
                var style = name != null ? _doc.Styles[name] : null;
                if (style != null && st.basedOn?.val != null && _styleNames.TryGetValue(st.basedOn.val, out var bn)) style.BaseStyleName = bn;
            }
        }

        private static double Twips(string v) => double.TryParse(v, out var d) ? d / 20.0 : 0;

        private void ReadParagraphFormat(CT_PPrBase ppr, ParagraphFormat f, bool withStyle)
        {
            if (withStyle && ppr.pStyle?.val != null) f.StyleName = _styleNames.TryGetValue(ppr.pStyle.val, out var sn) ? sn : ppr.pStyle.val;
            if (ppr.jc != null)
            {
                switch (ppr.jc.val)
                {
                    case ST_Jc.center: f.Alignment = ParagraphAlignment.Center; break;
                    case ST_Jc.right: f.Alignment = ParagraphAlignment.Right; break;
                    case ST_Jc.both: f.Alignment = ParagraphAlignment.Justify; break;
                    case ST_Jc.distribute: f.Alignment = ParagraphAlignment.Distributed; break;
                    default: f.Alignment = ParagraphAlignment.Left; break;
                }
            }
            if (ppr.outlineLvl?.val != null && int.TryParse(ppr.outlineLvl.val, out var lvl)) f.OutlineLevel = lvl >= 0 && lvl <= 8 ? (OutlineLevel)lvl : OutlineLevel.BodyText;
            if (ppr.keepNext != null) f.KeepWithNext = ppr.keepNext.val;
            if (ppr.keepLines != null) f.KeepTogether = ppr.keepLines.val;
            if (ppr.pageBreakBefore != null) f.PageBreakBefore = ppr.pageBreakBefore.val;
            if (ppr.spacing != null)
            {
                if (ppr.spacing.before.HasValue) f.SpaceBefore = ppr.spacing.before.Value / 20.0;
                if (ppr.spacing.after.HasValue) f.SpaceAfter = ppr.spacing.after.Value / 20.0;
                if (ppr.spacing.line != null && double.TryParse(ppr.spacing.line, out var line))
                {
                    if (ppr.spacing.lineRule == ST_LineSpacingRule.exact) { f.LineSpacingRule = LineSpacingRule.Exactly; f.LineSpacing = line / 20.0; }
                    else if (ppr.spacing.lineRule == ST_LineSpacingRule.atLeast) { f.LineSpacingRule = LineSpacingRule.AtLeast; f.LineSpacing = line / 20.0; }
                    else { f.LineSpacingRule = LineSpacingRule.Multiple; f.LineSpacing = line / 240.0 * 12; }
                }
            }
            if (ppr.ind != null)
            {
                if (ppr.ind.left != null) f.LeftIndent = Twips(ppr.ind.left);
                if (ppr.ind.right != null) f.RightIndent = Twips(ppr.ind.right);
                if (ppr.ind.firstLineSpecified) f.FirstLineIndent = ppr.ind.firstLine / 20.0;
                if (ppr.ind.hangingSpecified) f.FirstLineIndent = -(ppr.ind.hanging / 20.0);
            }
        }

        private static void ReadFont(CT_RPr rpr, Font f)
        {
            if (rpr.rFonts != null)
            {
                var ascii = rpr.rFonts.ascii ?? rpr.rFonts.hAnsi;
                var east = rpr.rFonts.eastAsia;
                if (ascii != null) f.NameAscii = ascii;
                if (east != null) f.NameFarEast = east;
                if (ascii != null && !f.IsSet("Name")) f.Set("Name", ascii);
                else if (east != null && !f.IsSet("Name")) f.Set("Name", east);
            }
            if (rpr.sz != null) f.Size = rpr.sz.val / 2.0;
            if (rpr.b != null) f.Bold = rpr.b.val;
            if (rpr.i != null) f.Italic = rpr.i.val;
            if (rpr.strike != null) f.StrikeThrough = rpr.strike.val;
            if (rpr.vanish != null) f.Hidden = rpr.vanish.val;
            if (rpr.u != null) f.Underline = rpr.u.val == ST_Underline.none ? Underline.None : rpr.u.val == ST_Underline.@double ? Underline.Double : Underline.Single;
            if (rpr.color?.val != null && rpr.color.val != "auto")
            {
                try { f.Color = ColorTranslator.FromHtml("#" + rpr.color.val); } catch { }
            }
            if (rpr.spacing != null) f.Spacing = Twips(rpr.spacing.val);
        }

        private void ReadBlocks(IEnumerable items, CompositeNode container, bool mainBody)
        {
            if (items == null) return;
            foreach (var item in items)
            {
                switch (item)
                {
                    case CT_P p:
                        var para = ReadParagraph(p);
                        container.AppendChild(para);
                        if (mainBody && p.pPr?.sectPr != null)
                        {
                            ReadSectPr(p.pPr.sectPr, _section.PageSetup);
                            _section = _doc.AppendChild(new Section(_doc));
                            _section.AppendChild(new Body(_doc));
                            container = _section.Body;
                        }
                        break;
                    case CT_Tbl t:
                        container.AppendChild(ReadTable(t));
                        break;
                    case CT_SdtBlock sdt:
                        ReadBlocks(sdt.sdtContent?.Items, container, mainBody);
                        break;
                }
            }
        }

        private Paragraph ReadParagraph(CT_P p)
        {
            var para = new Paragraph(_doc);
            if (p.pPr != null)
            {
                ReadParagraphFormat(p.pPr, para.ParagraphFormat, true);
                if (p.pPr.rPr != null) ReadParaFont(p.pPr.rPr, para.ParagraphBreakFont);
            }
            ReadInlines(p.Items, para);
            return para;
        }

        private static void ReadParaFont(CT_ParaRPr rpr, Font f)
        {
            if (rpr.sz != null) f.Size = rpr.sz.val / 2.0;
            if (rpr.b != null) f.Bold = rpr.b.val;
        }

        private void ReadInlines(IEnumerable items, Paragraph para)
        {
            if (items == null) return;
            foreach (var item in items)
            {
                switch (item)
                {
                    case CT_R r:
                        ReadRun(r, para);
                        break;
                    case CT_Bookmark bs:
                        if (bs.id != null) _bookmarkNames[bs.id] = bs.name;
                        if (bs.name != "_GoBack") para.AppendChild(new BookmarkStart(_doc, bs.name));
                        break;
                    case CT_MarkupRange be when be.GetType() == typeof(CT_MarkupRange):
                        if (be.id != null && _bookmarkNames.TryGetValue(be.id, out var name) && name != "_GoBack")
                            para.AppendChild(new BookmarkEnd(_doc, name));
                        break;
                    case CT_PermStart ps:
                        var id = _doc.NextEditableRangeId();
                        if (ps.id != null) _permIds[ps.id] = id;
                        var ers = new EditableRangeStart(_doc, id);
                        if (ps.edGrpSpecified) ers.EditorGroup = ps.edGrp == ST_EdGrp.everyone ? EditorType.Everyone : ps.edGrp == ST_EdGrp.administrators ? EditorType.Administrators : EditorType.Unspecified;
                        if (!string.IsNullOrEmpty(ps.ed)) ers.SingleUser = ps.ed;
                        para.AppendChild(ers);
                        break;
                    case CT_Perm pe:
                        if (pe.id != null && _permIds.TryGetValue(pe.id, out var pid)) para.AppendChild(new EditableRangeEnd(_doc, pid));
                        break;
                    case CT_Hyperlink1 h:
                        if (h.anchor != null || h.id != null)
                        {
                            var code = h.anchor != null ? "HYPERLINK \\l \"" + h.anchor + "\"" : "HYPERLINK \"" + (Relation(h.id) ?? string.Empty) + "\"";
                            para.AppendChild(new FieldStart(_doc, FieldType.FieldHyperlink));
                            para.AppendChild(new Run(_doc, " " + code + " "));
                            para.AppendChild(new FieldSeparator(_doc, FieldType.FieldHyperlink));
                            ReadInlines(h.Items, para);
                            para.AppendChild(new FieldEnd(_doc, FieldType.FieldHyperlink));
                        }
                        else ReadInlines(h.Items, para);
                        break;
                    case CT_SimpleField sf:
                        var ft = Field.TypeOf(sf.instr);
                        para.AppendChild(new FieldStart(_doc, ft));
                        para.AppendChild(new Run(_doc, sf.instr ?? string.Empty));
                        para.AppendChild(new FieldSeparator(_doc, ft));
                        ReadInlines(sf.Items, para);
                        para.AppendChild(new FieldEnd(_doc, ft));
                        break;
                    case CT_SdtRun sdt:
                        ReadInlines(sdt.sdtContent?.Items, para);
                        break;
                    case CT_SmartTagRun st:
                        ReadInlines(st.Items, para);
                        break;
                    case CT_RunTrackChange ins:
                        ReadInlines(ins.Items, para);
                        break;
                }
            }
        }

        private string Relation(string id)
        {
            try { return _x.GetPackagePart().GetRelationship(id)?.TargetUri?.OriginalString; } catch { return null; }
        }

        private void ReadRun(CT_R r, Paragraph para)
        {
            var sb = new StringBuilder();
            bool code = false;
            void Flush()
            {
                if (sb.Length == 0) return;
                var run = new Run(_doc, sb.ToString());
                if (r.rPr != null) ReadFont(r.rPr, run.Font);
                para.AppendChild(run);
                sb.Clear();
            }
            for (int i = 0; i < (r.Items?.Count ?? 0); i++)
            {
                var item = r.Items[i];
                var kind = i < r.ItemsElementName.Count ? r.ItemsElementName[i] : RunItemsChoiceType.t;
                switch (item)
                {
                    case CT_Text t:
                        if (kind == RunItemsChoiceType.instrText) { Flush(); code = true; sb.Append(t.Value); Flush(); code = false; }
                        else if (kind == RunItemsChoiceType.t) sb.Append(t.Value);
                        break;
                    case CT_Br br:
                        sb.Append(br.type == ST_BrType.page ? ControlChar.PageBreak : br.type == ST_BrType.column ? ControlChar.ColumnBreak : ControlChar.LineBreak);
                        break;
                    case CT_FldChar fc:
                        Flush();
                        if (fc.fldCharType == ST_FldCharType.begin) para.AppendChild(new FieldStart(_doc, FieldType.FieldNone));
                        else if (fc.fldCharType == ST_FldCharType.separate) para.AppendChild(new FieldSeparator(_doc, FieldType.FieldNone));
                        else para.AppendChild(new FieldEnd(_doc, FieldType.FieldNone));
                        break;
                    case NPOI.OpenXmlFormats.Dml.WordProcessing.CT_Drawing d:
                        Flush();
                        var shape = ReadDrawing(d);
                        if (shape != null) para.AppendChild(shape);
                        break;
                    case CT_Empty _:
                        if (kind == RunItemsChoiceType.tab) sb.Append(ControlChar.Tab);
                        else if (kind == RunItemsChoiceType.cr) sb.Append(ControlChar.LineBreak);
                        break;
                }
            }
            Flush();
        }

        private Shape ReadDrawing(NPOI.OpenXmlFormats.Dml.WordProcessing.CT_Drawing d)
        {
            var inline = d.inline?.FirstOrDefault();
            var anchor = d.anchor?.FirstOrDefault();
            var graphic = inline?.graphic ?? anchor?.graphic;
            var extent = inline?.extent ?? anchor?.extent;
            string embed = null;
            var xml = string.Concat(graphic?.graphicData?.Any ?? new List<string>());
            var m = System.Text.RegularExpressions.Regex.Match(xml, "embed=\"([^\"]+)\"");
            if (m.Success) embed = m.Groups[1].Value;
            if (embed == null) return null;
            var data = _x.GetPictureDataByID(embed);
            if (data == null) return null;
            var shape = new Shape(_doc, ShapeType.Image);
            if (extent != null) { shape.Width = extent.cx / 12700.0; shape.Height = extent.cy / 12700.0; }
            shape.ImageData.ImageBytes = data.Data;
            if (anchor != null) shape.WrapType = WrapType.None;
            return shape;
        }

        private Table ReadTable(CT_Tbl t)
        {
            var table = new Table(_doc);
            var pr = t.tblPr;
            if (pr?.jc != null) table.Alignment = pr.jc.val == ST_Jc.center ? TableAlignment.Center : pr.jc.val == ST_Jc.right ? TableAlignment.Right : TableAlignment.Left;
            if (pr?.tblW != null && double.TryParse(pr.tblW.w, out var tw))
            {
                if (pr.tblW.type == ST_TblWidth.dxa) table.PreferredWidth = PreferredWidth.FromPoints(tw / 20);
                else if (pr.tblW.type == ST_TblWidth.pct) table.PreferredWidth = PreferredWidth.FromPercent(tw / 50);
            }
            if (pr?.tblLayout != null && pr.tblLayout.type == ST_TblLayoutType.@fixed) table.AllowAutoFit = false;
            if (pr?.tblBorders != null)
            {
                ReadBorder(pr.tblBorders.top, table.Borders.Top);
                ReadBorder(pr.tblBorders.bottom, table.Borders.Bottom);
                ReadBorder(pr.tblBorders.left, table.Borders.Left);
                ReadBorder(pr.tblBorders.right, table.Borders.Right);
                ReadBorder(pr.tblBorders.insideH, table.Borders.Horizontal);
                ReadBorder(pr.tblBorders.insideV, table.Borders.Vertical);
            }
            var grid = t.tblGrid?.gridCol?.Select(g => g.w / 20.0).ToList() ?? new List<double>();
            foreach (var tr in t.GetTrList())
            {
                var row = new Row(_doc);
                table.AppendChild(row);
                var h = tr.trPr?.GetTrHeightList()?.FirstOrDefault();
                if (h != null)
                {
                    row.RowFormat.Height = h.val / 20.0;
                    row.RowFormat.HeightRule = h.hRule == ST_HeightRule.exact ? HeightRule.Exactly : HeightRule.AtLeast;
                }
                if (tr.trPr?.GetTblHeaderList()?.Count > 0) row.RowFormat.HeadingFormat = true;
                int col = 0;
                foreach (var tc in tr.GetTcList())
                {
                    var tcPr = tc.tcPr;
                    int span = tcPr?.gridSpan?.val != null && int.TryParse(tcPr.gridSpan.val, out var gs) ? Math.Max(1, gs) : 1;
                    double width = 0;
                    if (tcPr?.tcW != null && tcPr.tcW.type == ST_TblWidth.dxa && double.TryParse(tcPr.tcW.w, out var cw)) width = cw / 20 / span;
                    for (int k = 0; k < span; k++)
                    {
                        var cell = new Cell(_doc);
                        row.AppendChild(cell);
                        var cf = cell.CellFormat;
                        cf.Width = width > 0 ? width : (col + k < grid.Count ? grid[col + k] : 0);
                        if (span > 1) cf.HorizontalMerge = k == 0 ? CellMerge.First : CellMerge.Previous;
                        if (tcPr?.vMerge != null) cf.VerticalMerge = tcPr.vMerge.val == ST_Merge.restart ? CellMerge.First : CellMerge.Previous;
                        if (tcPr?.vAlign != null) cf.VerticalAlignment = tcPr.vAlign.val == ST_VerticalJc.center ? CellVerticalAlignment.Center : tcPr.vAlign.val == ST_VerticalJc.bottom ? CellVerticalAlignment.Bottom : CellVerticalAlignment.Top;
                        if (tcPr?.tcBorders != null)
                        {
                            ReadBorder(tcPr.tcBorders.top, cf.Borders.Top);
                            ReadBorder(tcPr.tcBorders.bottom, cf.Borders.Bottom);
                            ReadBorder(tcPr.tcBorders.left, cf.Borders.Left);
                            ReadBorder(tcPr.tcBorders.right, cf.Borders.Right);
                        }
                        if (k == 0) ReadBlocks(tc.Items, cell, false);
                        cell.EnsureMinimum();
                    }
                    col += span;
                }
            }
            return table;
        }

        private static void ReadBorder(CT_Border b, Border target)
        {
            if (b == null) return;
            switch (b.val)
            {
                case ST_Border.none:
                case ST_Border.nil: target.LineStyle = LineStyle.None; return;
                case ST_Border.@double: target.LineStyle = LineStyle.Double; break;
                case ST_Border.dotted: target.LineStyle = LineStyle.Dot; break;
                case ST_Border.thick: target.LineStyle = LineStyle.Thick; break;
                default: target.LineStyle = LineStyle.Single; break;
            }
            target.LineWidth = (b.sz ?? 4) / 8.0;
            if (b.color != null && b.color != "auto")
            {
                try { target.Color = ColorTranslator.FromHtml("#" + b.color); } catch { }
            }
        }

        private static void ReadSectPr(CT_SectPr sp, PageSetup ps)
        {
            if (sp.pgSz != null)
            {
                if (sp.pgSz.w > 0) ps.PageWidth = sp.pgSz.w / 20.0;
                if (sp.pgSz.h > 0) ps.PageHeight = sp.pgSz.h / 20.0;
            }
            if (sp.pgMar != null)
            {
                ps.TopMargin = sp.pgMar.top / 20.0;
                ps.BottomMargin = sp.pgMar.bottom / 20.0;
                ps.LeftMargin = sp.pgMar.left / 20.0;
                ps.RightMargin = sp.pgMar.right / 20.0;
                ps.HeaderDistance = sp.pgMar.header / 20.0;
                ps.FooterDistance = sp.pgMar.footer / 20.0;
            }
            if (sp.type != null)
            {
                switch (sp.type.val)
                {
                    case ST_SectionMark.continuous: ps.SectionStart = SectionStart.Continuous; break;
                    case ST_SectionMark.evenPage: ps.SectionStart = SectionStart.EvenPage; break;
                    case ST_SectionMark.oddPage: ps.SectionStart = SectionStart.OddPage; break;
                    case ST_SectionMark.nextColumn: ps.SectionStart = SectionStart.NewColumn; break;
                    default: ps.SectionStart = SectionStart.NewPage; break;
                }
            }
            if (sp.pgNumType?.start != null && int.TryParse(sp.pgNumType.start, out var start))
            {
                ps.RestartPageNumbering = true;
                ps.PageStartingNumber = start;
            }
        }

        private void ReadHeadersFooters()
        {
            var policy = _x.GetHeaderFooterPolicy();
            if (policy == null) return;
            var first = _doc.FirstSection;
            void Add(XWPFHeaderFooter part, HeaderFooterType type)
            {
                if (part == null) return;
                var hf = new HeaderFooter(_doc, type);
                ReadBlocks(part._getHdrFtr().Items, hf, false);
                first.AppendChild(hf);
            }
            Add(policy.GetDefaultHeader(), HeaderFooterType.HeaderPrimary);
            Add(policy.GetFirstPageHeader(), HeaderFooterType.HeaderFirst);
            Add(policy.GetEvenPageHeader(), HeaderFooterType.HeaderEven);
            Add(policy.GetDefaultFooter(), HeaderFooterType.FooterPrimary);
            Add(policy.GetFirstPageFooter(), HeaderFooterType.FooterFirst);
            Add(policy.GetEvenPageFooter(), HeaderFooterType.FooterEven);
        }

        /// <summary>读入时域类型未知，按域代码补上。</summary>
        private void FixFieldTypes()
        {
            foreach (var fs in _doc.Descendants<FieldStart>().ToList())
            {
                var f = Field.Create(fs);
                if (fs.FieldType != FieldType.FieldNone) continue;
                var type = Field.TypeOf(f.GetFieldCode());
                fs.FieldType = type;
                if (f.Separator != null) f.Separator.FieldType = type;
                if (f.End != null) f.End.FieldType = type;
            }
        }

        /// <summary>NPOI 对部分核心属性的读取未实现，读不出时当作空。</summary>
        private static string Safe(Func<string> get)
        {
            try { return get() ?? string.Empty; } catch (NotImplementedException) { return string.Empty; }
        }

        private void ReadProperties()
        {
            var props = _x.GetProperties();
            var core = props.CoreProperties;
            var b = _doc.BuiltInDocumentProperties;
            b.Author = Safe(() => core.Creator);
            b.LastSavedBy = Safe(() => core.LastModifiedByUser);
            b.Title = Safe(() => core.Title);
            b.Subject = Safe(() => core.Subject);
            b.Keywords = Safe(() => core.Keywords);
            b.Comments = Safe(() => core.Description);
            b.Category = Safe(() => core.Category);
            var list = props.CustomProperties?.GetUnderlyingProperties()?.GetPropertyList();
            if (list != null)
                foreach (var p in list)
                {
                    var v = p.Item;
                    if (v is string || v is int || v is bool || v is double || v is DateTime) _doc.CustomDocumentProperties.SetValue(p.name, v);
                    else if (v != null) _doc.CustomDocumentProperties.SetValue(p.name, Convert.ToString(v));
                }
            var vars = DocxWriter.Settings(_x)?.docVars?.docVar;
            if (vars != null) foreach (var v in vars) _doc.Variables.Add(v.name, v.val);
        }
    }
}
