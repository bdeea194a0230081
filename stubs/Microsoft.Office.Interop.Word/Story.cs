// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): Word's character positions laid over
// a story (the main text, or one header or footer) of the Aspose.Words stand-in's document tree, and the
// edits that Word's ranges make through them: insert text, delete a span, split runs, add bookmarks and
// editable ranges. A paragraph ends in "\r" ("\a" at the end of a table cell), a table row in "\a";
// bookmark and editable-range marks take no place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Aspose.Words;
using AW = Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    internal enum PieceKind { Text, Inline, ParagraphEnd, RowEnd, Mark }

    /// <summary>故事中的一个节点及其位置。</summary>
    internal sealed class Piece
    {
        public Node Node;
        public int Start;
        public int Length;
        public PieceKind Kind;
        public int End => Start + Length;
    }

    /// <summary>段落、单元格、行或表格所占的位置。</summary>
    internal sealed class Span
    {
        public CompositeNode Node;
        public int Start;
        public int End;
    }

    internal sealed class Story
    {
        private readonly Func<IEnumerable<CompositeNode>> _containers;
        private int _builtVersion = -1;
        private readonly List<Piece> _pieces = new List<Piece>();
        private readonly List<Span> _paragraphs = new List<Span>();
        private readonly List<Span> _tables = new List<Span>();
        private readonly Dictionary<Node, Span> _spans = new Dictionary<Node, Span>();
        private string _text = string.Empty;

        internal Story(DocumentObject owner, Func<IEnumerable<CompositeNode>> containers)
        {
            Owner = owner;
            _containers = containers;
        }

        internal DocumentObject Owner { get; }
        internal AW.Document Doc => Owner.Doc;

        internal string Text { get { Build(); return _text; } }
        internal int Length => Text.Length;
        internal List<Piece> Pieces { get { Build(); return _pieces; } }
        internal List<Span> Paragraphs { get { Build(); return _paragraphs; } }
        internal List<Span> Tables { get { Build(); return _tables; } }

        internal Span SpanOf(Node node)
        {
            Build();
            return _spans.TryGetValue(node, out Span s) ? s : null;
        }

        internal int Clamp(int pos) => Math.Max(0, Math.Min(pos, Length));

        internal string GetText(int start, int end)
        {
            start = Clamp(start);
            end = Clamp(end);
            return end > start ? Text.Substring(start, end - start) : string.Empty;
        }

        #region 建立位置表

        private void Build()
        {
            if (_builtVersion == Owner.Version)
                return;
            _pieces.Clear();
            _paragraphs.Clear();
            _tables.Clear();
            _spans.Clear();
            StringBuilder sb = new StringBuilder();
            foreach (CompositeNode container in _containers())
                WalkBlocks(container, sb);
            _text = sb.ToString();
            _builtVersion = Owner.Version;
        }

        private void Add(StringBuilder sb, Node node, PieceKind kind, string text)
        {
            _pieces.Add(new Piece { Node = node, Start = sb.Length, Length = text.Length, Kind = kind });
            sb.Append(text);
        }

        private void WalkBlocks(CompositeNode container, StringBuilder sb)
        {
            foreach (Node block in container.ToList())
            {
                if (block is AW.Paragraph p)
                {
                    Span span = new Span { Node = p, Start = sb.Length };
                    foreach (Node inline in p.ToList())
                    {
                        if (inline is Run r)
                        {
                            if (r.Text.Length > 0)
                                Add(sb, r, PieceKind.Text, r.Text);
                            continue;
                        }
                        string t = inline is AW.Drawing.Shape ? string.Empty : inline.GetText();
                        Add(sb, inline, t.Length > 0 ? PieceKind.Inline : PieceKind.Mark, t);
                    }
                    Add(sb, p, PieceKind.ParagraphEnd, p.IsEndOfCell ? "\a" : "\r");
                    span.End = sb.Length;
                    _paragraphs.Add(span);
                    _spans[p] = span;
                }
                else if (block is AW.Tables.Table table)
                {
                    Span tspan = new Span { Node = table, Start = sb.Length };
                    foreach (AW.Tables.Row row in table.Rows)
                    {
                        Span rspan = new Span { Node = row, Start = sb.Length };
                        foreach (AW.Tables.Cell cell in row.Cells)
                        {
                            Span cspan = new Span { Node = cell, Start = sb.Length };
                            WalkBlocks(cell, sb);
                            cspan.End = sb.Length;
                            _spans[cell] = cspan;
                        }
                        Add(sb, row, PieceKind.RowEnd, "\a");
                        rspan.End = sb.Length;
                        _spans[row] = rspan;
                    }
                    tspan.End = sb.Length;
                    _tables.Add(tspan);
                    _spans[table] = tspan;
                }
                else if (block is CompositeNode c)
                    WalkBlocks(c, sb);
            }
        }

        #endregion

        #region 查找位置

        /// <summary>位置所在的段落。</summary>
        internal Span ParagraphAt(int pos)
        {
            List<Span> paras = Paragraphs;
            foreach (Span s in paras)
                if (pos < s.End)
                    return s;
            return paras.Count > 0 ? paras[paras.Count - 1] : null;
        }

        /// <summary>与 [start, end] 相交的段落（空区域取其所在的段落）。</summary>
        internal List<Span> ParagraphsIn(int start, int end)
        {
            List<Span> list = Paragraphs.Where(s => s.Start < end && s.End > start).ToList();
            if (list.Count == 0 && ParagraphAt(start) != null)
                list.Add(ParagraphAt(start));
            return list;
        }

        /// <summary>把跨过 pos 的文字段拆成两段，使 pos 落在节点边界上。</summary>
        internal void SplitAt(int pos)
        {
            Piece piece = Pieces.FirstOrDefault(p => p.Kind == PieceKind.Text && p.Start < pos && pos < p.End);
            if (piece == null)
                return;
            Run run = (Run)piece.Node;
            int k = pos - piece.Start;
            Run tail = (Run)run.Clone(false);
            tail.Text = run.Text.Substring(k);
            run.Text = run.Text.Substring(0, k);
            run.ParentNode.InsertAfter(tail, run);
            Owner.Touch();
        }

        /// <summary>
        /// 在 pos 处插入内容的位置：段落，及新内容放在其前的节点（为 null 时放在段末）。
        /// 同一位置上的书签标记都在新内容之前，可编辑区域的结束标记在其后。
        /// </summary>
        internal void InsertPoint(int pos, out AW.Paragraph para, out Node before)
        {
            SplitAt(pos);
            foreach (Piece p in Pieces)
            {
                if (p.Start < pos)
                    continue;
                if (p.Length == 0)
                {
                    // 可编辑区域结束之前：在可编辑区域末尾输入的文字仍在区域内。
                    if (p.Start == pos && p.Node is EditableRangeEnd)
                    {
                        para = (AW.Paragraph)p.Node.ParentNode;
                        before = p.Node;
                        return;
                    }
                    continue;
                }
                switch (p.Kind)
                {
                    case PieceKind.Text:
                    case PieceKind.Inline:
                        para = (AW.Paragraph)p.Node.ParentNode;
                        before = p.Node;
                        return;
                    case PieceKind.ParagraphEnd:
                        para = (AW.Paragraph)p.Node;
                        before = null;
                        return;
                    case PieceKind.RowEnd:
                        para = ((AW.Tables.Row)p.Node).LastCell.LastParagraph;
                        before = null;
                        return;
                }
            }
            para = (AW.Paragraph)Paragraphs.Last().Node;
            before = null;
        }

        /// <summary>在 pos 处、同一位置的标记之前放入节点（书签结束等）。</summary>
        private void MarkPointBefore(int pos, out AW.Paragraph para, out Node before)
        {
            SplitAt(pos);
            Piece last = Pieces.LastOrDefault(p => p.Length > 0 && p.End == pos);
            if (last == null)
            {
                AW.Paragraph first = (AW.Paragraph)Paragraphs.First().Node;
                para = first;
                before = first.FirstChild;
                return;
            }
            if (last.Kind == PieceKind.Text || last.Kind == PieceKind.Inline)
            {
                para = (AW.Paragraph)last.Node.ParentNode;
                before = last.Node.NextSibling;
                return;
            }
            // 段落（或行）结束之后：下一段的开头；其后没有段落时放在最后一段的末尾。
            InsertPoint(pos, out para, out before);
            Span span = SpanOf(para);
            before = span != null && span.Start >= pos ? para.FirstChild : null;
        }

        private static void Place(Node node, AW.Paragraph para, Node before)
        {
            if (before != null && before.ParentNode == para)
                para.InsertBefore(node, before);
            else
                para.AppendChild(node);
        }

        private static void PlaceBuilder(DocumentBuilder builder, AW.Paragraph para, Node before)
        {
            if (before != null && before.ParentNode == para)
                builder.MoveTo(before);
            else
                builder.MoveTo(para);
        }

        #endregion

        #region 编辑

        /// <summary>在 pos 处插入文字（"\r" 另起段落），返回插入的字符数。新文字沿用前面文字的格式。</summary>
        internal int Insert(int pos, string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            text = text.Replace("\r\n", "\r").Replace('\n', '\r');
            pos = Clamp(pos);
            Owner.CheckEditable(this, pos, pos);
            InsertPoint(pos, out AW.Paragraph para, out Node before);
            Run template = FormatSource(para, before);
            string[] parts = text.Split('\r');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    para = SplitParagraph(para, before);
                if (parts[i].Length == 0)
                    continue;
                Run run = template != null ? (Run)template.Clone(false) : new Run(Doc);
                run.Text = parts[i];
                Place(run, para, before);
            }
            Owner.Touch();
            Owner.Shift(this, pos, text.Length);
            return text.Length;
        }

        /// <summary>新文字的格式来源：插入点前的文字，没有时取其后的文字。</summary>
        private static Run FormatSource(AW.Paragraph para, Node before)
        {
            Node n = before != null ? before.PreviousSibling : para.LastChild;
            for (; n != null; n = n.PreviousSibling)
                if (n is Run r) return r;
            for (n = before; n != null; n = n.NextSibling)
                if (n is Run r) return r;
            return null;
        }

        /// <summary>在 before 处把段落断成两段，返回后一段（沿用本段格式）。</summary>
        private AW.Paragraph SplitParagraph(AW.Paragraph para, Node before)
        {
            AW.Paragraph next = (AW.Paragraph)para.Clone(false);
            para.ParentNode.InsertAfter(next, para);
            if (before != null && before.ParentNode == para)
            {
                List<Node> moved = new List<Node>();
                for (Node n = before; n != null; n = n.NextSibling)
                    moved.Add(n);
                foreach (Node n in moved)
                    next.AppendChild(n);
            }
            return next;
        }

        /// <summary>
        /// 删除 [start, end)。整个落在其中的书签随之删除（可编辑区域保留，成为空区域）；整个落在其中的表格删除；
        /// 跨过的段落标记使前后两段合并（合并后的段落沿用后一段的格式）。故事最后的段落标记、
        /// 单元格和行的结束标记不删除。返回删除的字符数。
        /// </summary>
        internal int Delete(int start, int end)
        {
            start = Clamp(start);
            end = Clamp(end);
            if (end <= start)
                return 0;
            Owner.CheckEditable(this, start, end);
            int before = Length;
            SplitAt(start);
            SplitAt(end);

            // 整个落在区域内的书签、可编辑区域
            Dictionary<string, Piece> bmStart = new Dictionary<string, Piece>();
            List<Node> marks = new List<Node>();
            foreach (Piece p in Pieces.Where(p => p.Kind == PieceKind.Mark))
            {
                if (p.Node is BookmarkStart bs)
                    bmStart[bs.Name] = p;
                else if (p.Node is BookmarkEnd be && bmStart.TryGetValue(be.Name, out Piece bsp) && Inside(bsp.Start, p.Start, start, end))
                    marks.AddRange(new[] { bsp.Node, be });
            }

            List<Span> tables = Tables.Where(t => t.Start >= start && t.End <= end).ToList();
            List<Node> removed = new List<Node>();
            List<AW.Paragraph> merge = new List<AW.Paragraph>();
            Span lastPara = Paragraphs.Last();
            foreach (Piece p in Pieces)
            {
                if (p.Length == 0 || p.Start < start || p.End > end)
                    continue;
                if (tables.Any(t => p.Start >= t.Start && p.End <= t.End))
                    continue;
                switch (p.Kind)
                {
                    case PieceKind.Text:
                    case PieceKind.Inline:
                        removed.Add(p.Node);
                        break;
                    case PieceKind.ParagraphEnd:
                        AW.Paragraph para = (AW.Paragraph)p.Node;
                        if (para != lastPara.Node && !para.IsEndOfCell && para.NextSibling != null)
                            merge.Add(para);
                        break;
                }
            }
            foreach (Node n in marks.Concat(removed))
                n.Remove();
            foreach (Span t in tables)
                t.Node.Remove();
            for (int i = merge.Count - 1; i >= 0; i--)
            {
                AW.Paragraph para = merge[i];
                if (para.NextSibling is AW.Paragraph next)
                {
                    Node first = next.FirstChild;
                    foreach (Node n in para.ToList())
                        next.InsertBefore(n, first);
                    para.Remove();
                }
            }
            Owner.Touch();
            int deleted = before - Length;
            Owner.Shift(this, start, -deleted);
            return deleted;
        }

        private static bool Inside(int markStart, int markEnd, int start, int end)
        {
            if (markStart < start || markEnd > end)
                return false;
            // 区域边界上的空书签不算在内。
            return markStart != markEnd || (markStart > start && markEnd < end);
        }

        /// <summary>把 [start, end) 放进书签 name；已有同名书签时先删除。</summary>
        internal void AddBookmark(string name, int start, int end)
        {
            start = Clamp(start);
            end = Clamp(Math.Max(start, end));
            Owner.RemoveBookmark(name);
            BookmarkStart bs = new BookmarkStart(Doc, name);
            BookmarkEnd be = new BookmarkEnd(Doc, name);
            InsertPoint(start, out AW.Paragraph p1, out Node b1);
            Place(bs, p1, b1);
            if (end == start)
                p1.InsertAfter(be, bs);
            else
            {
                Owner.Touch();
                MarkPointBefore(end, out AW.Paragraph p2, out Node b2);
                Place(be, p2, b2);
            }
            Owner.Touch();
        }

        /// <summary>为 [start, end) 建立可编辑区域（编辑者组 group）。</summary>
        internal EditableRangeStart AddEditableRange(int start, int end, EditorType group)
        {
            start = Clamp(start);
            end = Clamp(Math.Max(start, end));
            DocumentBuilder builder = new DocumentBuilder(Doc);
            InsertPoint(start, out AW.Paragraph p1, out Node b1);
            PlaceBuilder(builder, p1, b1);
            EditableRangeStart ers = builder.StartEditableRange();
            ers.EditableRange.EditorGroup = group;
            Owner.Touch();
            if (end == start)
            {
                Node after = ers.NextSibling;
                if (after != null) builder.MoveTo(after); else builder.MoveTo(ers.ParentNode);
            }
            else
            {
                MarkPointBefore(end, out AW.Paragraph p2, out Node b2);
                PlaceBuilder(builder, p2, b2);
            }
            builder.EndEditableRange(ers);
            Owner.Touch();
            return ers;
        }

        /// <summary>书签：名称、开始节点、起止位置（按文档顺序）。</summary>
        internal List<Tuple<string, int, int>> Bookmarks()
        {
            Dictionary<string, int> starts = new Dictionary<string, int>();
            List<string> order = new List<string>();
            Dictionary<string, int> ends = new Dictionary<string, int>();
            foreach (Piece p in Pieces.Where(p => p.Kind == PieceKind.Mark))
            {
                if (p.Node is BookmarkStart bs && !starts.ContainsKey(bs.Name))
                {
                    starts[bs.Name] = p.Start;
                    order.Add(bs.Name);
                }
                else if (p.Node is BookmarkEnd be && starts.ContainsKey(be.Name) && !ends.ContainsKey(be.Name))
                    ends[be.Name] = p.Start;
            }
            return order.Where(ends.ContainsKey).Select(n => Tuple.Create(n, starts[n], ends[n])).ToList();
        }

        /// <summary>可编辑区域：开始节点、起止位置。</summary>
        internal List<Tuple<EditableRangeStart, int, int>> EditableRanges()
        {
            List<Tuple<EditableRangeStart, int, int>> list = new List<Tuple<EditableRangeStart, int, int>>();
            foreach (Piece p in Pieces.Where(p => p.Node is EditableRangeStart))
            {
                EditableRangeStart s = (EditableRangeStart)p.Node;
                Piece e = Pieces.FirstOrDefault(x => x.Node is EditableRangeEnd ee && ee.Id == s.Id);
                if (e != null)
                    list.Add(Tuple.Create(s, p.Start, e.Start));
            }
            return list;
        }

        /// <summary>[start, end) 中的文字段（边界先拆开）。</summary>
        internal List<Run> RunsIn(int start, int end)
        {
            SplitAt(start);
            SplitAt(end);
            List<Run> runs = Pieces.Where(p => p.Kind == PieceKind.Text && p.Start >= start && p.End <= end).Select(p => (Run)p.Node).ToList();
            if (runs.Count == 0)
            {
                // 空区域：取所在位置前面的文字段（其格式即插入文字将用的格式）。
                Piece prev = Pieces.LastOrDefault(p => p.Kind == PieceKind.Text && p.End <= start);
                if (prev != null)
                    runs.Add((Run)prev.Node);
            }
            return runs;
        }

        #endregion
    }

    internal static class ComErrors
    {
        /// <summary>Word 以 COMException 报告的错误。</summary>
        internal static COMException Error(string message) => new COMException(message, unchecked((int)0x800A11FD));
    }
}
