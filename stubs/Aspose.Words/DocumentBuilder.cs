// Stand-in for Aspose.Words (a paid library that is not used here): DocumentBuilder, which writes
// into a document at a cursor. Only the members that the parts call. The cursor is a paragraph and
// the node before which new content goes (null: the end of the paragraph).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    /// <summary>在文档的光标处插入文字、表格、书签等。</summary>
    public class DocumentBuilder
    {
        private Paragraph _para;
        private Node _node;
        private readonly Stack<TableState> _tables = new Stack<TableState>();
        private readonly Stack<int> _editableIds = new Stack<int>();

        private class TableState
        {
            public Table Table;
            public Row Row;
            public Cell Cell;
            public Paragraph After;
        }

        public DocumentBuilder() : this(new Document()) { }

        public DocumentBuilder(Document doc)
        {
            Document = doc ?? throw new ArgumentNullException(nameof(doc));
            Font = new Font();
            CellFormat = new CellFormat();
            RowFormat = new RowFormat();
            MoveToDocumentStart();
        }

        public Document Document { get; }
        public Font Font { get; }
        public CellFormat CellFormat { get; }
        public RowFormat RowFormat { get; }
        public ParagraphFormat ParagraphFormat => CurrentParagraph.ParagraphFormat;
        public ListFormat ListFormat => CurrentParagraph.ListFormat;
        public PageSetup PageSetup => CurrentSection.PageSetup;
        public Paragraph CurrentParagraph => _para;
        public Node CurrentNode => _node;
        public Section CurrentSection => _para?.GetAncestor(NodeType.Section) as Section ?? Document.LastSection;
        public Story CurrentStory => _para?.ParentStory;
        public bool IsAtStartOfParagraph => _para != null && (_node == null ? _para.children.Count == 0 : _para.children.IndexOf(_node) == 0);
        public bool IsAtEndOfParagraph => _node == null;
        public bool Bold { get => Font.Bold; set => Font.Bold = value; }
        public bool Italic { get => Font.Italic; set => Font.Italic = value; }
        public Underline Underline { get => Font.Underline; set => Font.Underline = value; }

        private T InsertInline<T>(T node) where T : Node
        {
            if (_node != null && _node.ParentNode == _para) _para.InsertBefore(node, _node);
            else { _node = null; _para.AppendChild(node); }
            return node;
        }

        private Run NewRun(string text)
        {
            var r = new Run(Document, text);
            r.Font.CopyFrom(Font);
            return r;
        }

        /// <summary>在光标处写入文字；\r、\n 另起段落。</summary>
        public void Write(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            var parts = text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0) InsertParagraph();
                if (parts[i].Length > 0) InsertInline(NewRun(parts[i]));
            }
        }

        public void Writeln(string text) { Write(text); InsertParagraph(); }
        public void Writeln() => InsertParagraph();

        /// <summary>在光标处断开段落；光标进入新段落（新段落沿用当前段落格式）。</summary>
        public Paragraph InsertParagraph()
        {
            var cur = _para;
            var next = (Paragraph)cur.Clone(false);
            next.ParagraphBreakFont.CopyFrom(Font);
            cur.ParentNode.InsertAfter(next, cur);
            if (_node != null && _node.ParentNode == cur)
            {
                int idx = cur.children.IndexOf(_node);
                foreach (var n in cur.children.Skip(idx).ToList()) next.AppendChild(n);
            }
            _para = next;
            _node = next.FirstChild;
            return cur;
        }

        public void InsertBreak(BreakType breakType)
        {
            switch (breakType)
            {
                case BreakType.ParagraphBreak: InsertParagraph(); break;
                case BreakType.LineBreak: InsertInline(NewRun(ControlChar.LineBreak)); break;
                case BreakType.ColumnBreak: InsertInline(NewRun(ControlChar.ColumnBreak)); break;
                case BreakType.PageBreak:
                    InsertInline(NewRun(ControlChar.PageBreak));
                    break;
                default:
                    InsertSectionBreak(breakType);
                    break;
            }
        }

        /// <summary>新起一节：光标后的内容移入新节。</summary>
        private void InsertSectionBreak(BreakType breakType)
        {
            var section = CurrentSection;
            if (_para.ParentNode is Body == false) throw new InvalidOperationException("A section break can only be inserted into the main text.");
            InsertParagraph();
            var moved = _para;
            var newSection = (Section)section.Clone(false);
            newSection.AppendChild(new Body(Document));
            foreach (var hf in section.children.OfType<HeaderFooter>()) newSection.AppendChild(hf.Clone(true));
            Document.InsertAfter(newSection, section);
            foreach (var n in section.Body.children.SkipWhile(n => n != moved).ToList()) newSection.Body.AppendChild(n);
            switch (breakType)
            {
                case BreakType.SectionBreakContinuous: newSection.PageSetup.SectionStart = SectionStart.Continuous; break;
                case BreakType.SectionBreakNewColumn: newSection.PageSetup.SectionStart = SectionStart.NewColumn; break;
                case BreakType.SectionBreakEvenPage: newSection.PageSetup.SectionStart = SectionStart.EvenPage; break;
                case BreakType.SectionBreakOddPage: newSection.PageSetup.SectionStart = SectionStart.OddPage; break;
                default: newSection.PageSetup.SectionStart = SectionStart.NewPage; break;
            }
            _para = moved;
            _node = moved.FirstChild;
        }

        /// <summary>在光标处把段落分开，返回光标前的一半；内容（表格、文档）插在两半之间。</summary>
        private Paragraph SplitForBlock()
        {
            bool atStart = _node != null ? _para.children.IndexOf(_node) == 0 : _para.children.Count == 0;
            if (atStart) return null;
            return InsertParagraph();
        }

        public Table StartTable()
        {
            SplitForBlock();
            var table = new Table(Document);
            _para.ParentNode.InsertBefore(table, _para);
            _tables.Push(new TableState { Table = table, After = _para });
            return table;
        }

        /// <summary>在当前行加一个单元格，光标进入其中。</summary>
        public Cell InsertCell()
        {
            if (_tables.Count == 0) StartTable();
            var st = _tables.Peek();
            CloseCell(st);
            var paraFormatSource = _para;
            if (st.Row == null)
            {
                st.Row = new Row(Document);
                st.Table.AppendChild(st.Row);
                st.Row.RowFormat.CopyFrom(RowFormat);
            }
            var cell = new Cell(Document);
            cell.CellFormat.CopyFrom(CellFormat);
            var p = new Paragraph(Document);
            p.ParagraphFormat.CopyFrom(paraFormatSource.ParagraphFormat);
            cell.AppendChild(p);
            st.Row.AppendChild(cell);
            st.Cell = cell;
            _para = p;
            _node = null;
            return cell;
        }

        private void CloseCell(TableState st)
        {
            if (st.Cell != null) st.Cell.CellFormat.CopyFrom(CellFormat);
            st.Cell = null;
        }

        public Row EndRow()
        {
            if (_tables.Count == 0) throw new InvalidOperationException("Cannot end a row when no table is started.");
            var st = _tables.Peek();
            CloseCell(st);
            var row = st.Row;
            if (row != null) row.RowFormat.CopyFrom(RowFormat);
            st.Row = null;
            return row;
        }

        public Table EndTable()
        {
            if (_tables.Count == 0) throw new InvalidOperationException("Cannot end a table when no table is started.");
            var st = _tables.Pop();
            if (st.Row != null) EndRowOf(st);
            _para = st.After;
            _node = _para.FirstChild;
            return st.Table;
        }

        private void EndRowOf(TableState st)
        {
            CloseCell(st);
            st.Row.RowFormat.CopyFrom(RowFormat);
            st.Row = null;
        }

        public BookmarkStart StartBookmark(string bookmarkName) => InsertInline(new BookmarkStart(Document, bookmarkName));
        public BookmarkEnd EndBookmark(string bookmarkName) => InsertInline(new BookmarkEnd(Document, bookmarkName));

        public EditableRangeStart StartEditableRange()
        {
            var id = Document.NextEditableRangeId();
            _editableIds.Push(id);
            return InsertInline(new EditableRangeStart(Document, id));
        }

        public EditableRangeEnd EndEditableRange()
        {
            if (_editableIds.Count == 0) throw new InvalidOperationException("EndEditableRange needs a StartEditableRange before it.");
            return InsertInline(new EditableRangeEnd(Document, _editableIds.Pop()));
        }

        public EditableRangeEnd EndEditableRange(EditableRangeStart start) => InsertInline(new EditableRangeEnd(Document, start.Id));

        /// <summary>移到节点处：段落则到段末，行内节点则到其前。</summary>
        public void MoveTo(Node node)
        {
            switch (node)
            {
                case Paragraph p: _para = p; _node = null; return;
                case CompositeNode c when !(node.ParentNode is Paragraph):
                    var first = c.Descendants<Paragraph>().FirstOrDefault();
                    if (first == null) throw new ArgumentException("The node has no paragraph to move to.");
                    _para = first; _node = first.FirstChild; return;
            }
            if (node.ParentNode is Paragraph para) { _para = para; _node = node; return; }
            throw new ArgumentException("The node must be a paragraph or a node inside a paragraph.");
        }

        public bool MoveToBookmark(string bookmarkName) => MoveToBookmark(bookmarkName, true, true);

        /// <summary>移到书签开始或结束的前或后；没有该书签时返回 false。</summary>
        public bool MoveToBookmark(string bookmarkName, bool isStart, bool isAfter)
        {
            var bm = Document.Range.Bookmarks[bookmarkName];
            if (bm == null) return false;
            Node target = isStart ? (Node)bm.BookmarkStart : bm.BookmarkEnd;
            if (target == null || !(target.ParentNode is Paragraph p)) return false;
            _para = p;
            _node = isAfter ? target.NextSibling : target;
            return true;
        }

        public void MoveToDocumentStart()
        {
            var body = Document.FirstSection?.Body;
            if (body == null) { Document.FirstSection?.EnsureMinimum(); body = Document.FirstSection.Body; }
            body.EnsureMinimum();
            _para = body.Descendants<Paragraph>().First();
            _node = _para.FirstChild;
        }

        public void MoveToDocumentEnd()
        {
            var body = Document.LastSection.Body;
            body.EnsureMinimum();
            _para = body.LastParagraph ?? body.Descendants<Paragraph>().Last();
            _node = null;
        }

        public void MoveToSection(int sectionIndex)
        {
            var s = Document.Sections[sectionIndex] ?? throw new ArgumentOutOfRangeException(nameof(sectionIndex));
            s.EnsureMinimum();
            _para = s.Body.Descendants<Paragraph>().First();
            _node = _para.FirstChild;
        }

        /// <summary>移到当前节的页眉或页脚开头；没有时新建。</summary>
        public void MoveToHeaderFooter(HeaderFooterType headerFooterType)
        {
            var s = CurrentSection;
            var hf = s.HeadersFooters[headerFooterType];
            if (hf == null)
            {
                hf = new HeaderFooter(Document, headerFooterType);
                s.AppendChild(hf);
            }
            if (hf.FirstParagraph == null) hf.AppendChild(new Paragraph(Document));
            _para = hf.FirstParagraph;
            _node = _para.FirstChild;
        }

        public void MoveToParagraph(int paragraphIndex, int characterIndex)
        {
            var story = CurrentStory ?? (Story)Document.FirstSection.Body;
            var p = story.Paragraphs[paragraphIndex] ?? throw new ArgumentOutOfRangeException(nameof(paragraphIndex));
            _para = p;
            _node = characterIndex == -1 ? null : p.FirstChild;
        }

        public void MoveToCell(int tableIndex, int rowIndex, int columnIndex, int characterIndex)
        {
            var story = CurrentStory ?? (Story)Document.FirstSection.Body;
            var table = story.Tables[tableIndex] ?? throw new ArgumentOutOfRangeException(nameof(tableIndex));
            var cell = table.Rows[rowIndex]?.Cells[columnIndex] ?? throw new ArgumentOutOfRangeException(nameof(rowIndex));
            cell.EnsureMinimum();
            _para = cell.FirstParagraph;
            _node = characterIndex == -1 ? null : _para.FirstChild;
        }

        /// <summary>插入节点：行内节点放在光标处，段落和表格放在当前段落之前。</summary>
        public void InsertNode(Node node)
        {
            if (node is Paragraph || node is Table)
            {
                SplitForBlock();
                _para.ParentNode.InsertBefore(node, _para);
            }
            else InsertInline(node);
        }

        /// <summary>在光标处插入另一文档的正文。</summary>
        public Node InsertDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            var importer = new NodeImporter(srcDoc, Document, importFormatMode);
            var before = SplitForBlock();
            Node first = null;
            foreach (var section in srcDoc.Sections.ToArray())
                foreach (var block in section.Body.children.ToList())
                {
                    var n = importer.ImportNode(block, true);
                    _para.ParentNode.InsertBefore(n, _para);
                    if (first == null) first = n;
                }
            return first;
        }

        public Field InsertField(string fieldCode) => InsertField(fieldCode, null);

        public Field InsertField(string fieldCode, string fieldValue)
        {
            var before = _node != null && _node.ParentNode == _para ? _node : null;
            return Field.Append(_para, fieldCode, fieldValue, before, Font);
        }

        public Field InsertHyperlink(string displayText, string urlOrBookmark, bool isBookmark)
        {
            var code = isBookmark ? "HYPERLINK \\l \"" + urlOrBookmark + "\"" : "HYPERLINK \"" + urlOrBookmark + "\"";
            return InsertField(code, displayText);
        }

        public Field InsertTableOfContents(string switches) => InsertField("TOC " + switches, string.Empty);

        public Shape InsertImage(Image image) => InsertImage(image, -1, -1);
        public Shape InsertImage(string fileName) => InsertImage(File.ReadAllBytes(fileName), -1, -1);
        public Shape InsertImage(Stream stream) { var ms = new MemoryStream(); stream.CopyTo(ms); return InsertImage(ms.ToArray(), -1, -1); }
        public Shape InsertImage(byte[] imageBytes) => InsertImage(imageBytes, -1, -1);
        public Shape InsertImage(string fileName, double width, double height) => InsertImage(File.ReadAllBytes(fileName), width, height);

        public Shape InsertImage(Image image, double width, double height)
        {
            var shape = new Shape(Document, ShapeType.Image);
            if (width > 0) shape.Width = width;
            if (height > 0) shape.Height = height;
            shape.ImageData.SetImage(image);
            return InsertInline(shape);
        }

        public Shape InsertImage(byte[] imageBytes, double width, double height)
        {
            var shape = new Shape(Document, ShapeType.Image);
            if (width > 0) shape.Width = width;
            if (height > 0) shape.Height = height;
            shape.ImageData.SetImage(new MemoryStream(imageBytes));
            return InsertInline(shape);
        }

        /// <summary>
        /// 插入 HTML：标题、段落、换行、列表项和表格照原结构写入，其余标签只取文字（不解析 CSS）。
        /// </summary>
        public void InsertHtml(string html) => InsertHtml(html, false);

        public void InsertHtml(string html, bool useBuilderFormatting)
        {
            if (string.IsNullOrEmpty(html)) return;
            var body = Regex.Match(html, "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (body.Success) html = body.Groups[1].Value;
            html = Regex.Replace(html, "<(script|style|head)[^>]*>.*?</\\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<!--.*?-->", string.Empty, RegexOptions.Singleline);
            var savedFont = new Font();
            savedFont.CopyFrom(Font);
            var savedStyle = ParagraphFormat.StyleName;
            bool boldDepth = false;
            bool pendingBlock = !IsAtStartOfParagraph;
            foreach (Match m in Regex.Matches(html, "<(/?)([a-zA-Z0-9]+)[^>]*>|([^<]+)", RegexOptions.Singleline))
            {
                if (m.Groups[3].Success)
                {
                    var text = WebUtility.HtmlDecode(Regex.Replace(m.Groups[3].Value, "\\s+", " "));
                    if (text.Trim().Length == 0 && IsAtStartOfParagraph) continue;
                    if (pendingBlock) { InsertParagraph(); pendingBlock = false; }
                    Font.Bold = boldDepth || savedFont.Bold;
                    Write(text);
                    continue;
                }
                bool close = m.Groups[1].Value == "/";
                var tag = m.Groups[2].Value.ToLowerInvariant();
                switch (tag)
                {
                    case "br":
                        InsertParagraph();
                        break;
                    case "p":
                    case "div":
                    case "li":
                    case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
                        if (!close)
                        {
                            if (!IsAtStartOfParagraph) InsertParagraph();
                            ParagraphFormat.StyleName = tag[0] == 'h' && tag.Length == 2 ? "Heading " + tag[1] : savedStyle;
                        }
                        else { pendingBlock = true; }
                        break;
                    case "b":
                    case "strong":
                        boldDepth = !close;
                        break;
                    case "table":
                        if (!close) { pendingBlock = false; StartTable(); }
                        else if (_tables.Count > 0) { if (_tables.Peek().Row != null) EndRow(); EndTable(); pendingBlock = false; }
                        break;
                    case "tr":
                        if (close && _tables.Count > 0 && _tables.Peek().Row != null) EndRow();
                        break;
                    case "td":
                    case "th":
                        if (!close && _tables.Count > 0) { InsertCell(); pendingBlock = false; }
                        break;
                }
            }
            Font.CopyFrom(savedFont);
            ParagraphFormat.StyleName = savedStyle;
        }
    }
}
