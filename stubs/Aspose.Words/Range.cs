// Stand-in for Aspose.Words (a paid library that is not used here): ranges, bookmarks and
// find/replace. Only the members that the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Replacing;

namespace Aspose.Words
{
    /// <summary>书签：一对 BookmarkStart / BookmarkEnd 之间的内容。</summary>
    public class Bookmark
    {
        internal Bookmark(BookmarkStart start) { BookmarkStart = start; }

        public BookmarkStart BookmarkStart { get; }

        public BookmarkEnd BookmarkEnd =>
            (BookmarkStart.Document as CompositeNode)?.Descendants<BookmarkEnd>().FirstOrDefault(e => e.Name == BookmarkStart.Name);

        /// <summary>书签名；改名时一并改结束节点。</summary>
        public string Name
        {
            get => BookmarkStart.Name;
            set
            {
                var end = BookmarkEnd;
                BookmarkStart.Name = value;
                if (end != null) end.Name = value;
            }
        }

        /// <summary>书签内的文字；设置时替换书签内的全部内容。</summary>
        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var n in Between(true)) if (!(n is CompositeNode)) sb.Append(n.GetText());
                return sb.ToString();
            }
            set => SetText(value ?? string.Empty);
        }

        public bool IsColumn => false;

        /// <summary>移除书签，保留其中内容。</summary>
        public void Remove()
        {
            BookmarkEnd?.Remove();
            BookmarkStart.Remove();
        }

        /// <summary>Start 与 End 之间按文档顺序的节点；withParagraphMarks 时在段落之间记入段落结束。</summary>
        internal IEnumerable<Node> Between(bool withParagraphMarks)
        {
            var end = BookmarkEnd;
            if (end == null) yield break;
            var root = BookmarkStart.Document;
            for (var n = BookmarkStart.NextPreOrder(root); n != null && n != end; n = n.NextPreOrder(root))
            {
                if (withParagraphMarks && n is Paragraph && n != BookmarkStart.ParentNode)
                    yield return new SpecialChar(null, ControlChar.ParagraphBreak);
                yield return n;
            }
        }

        private void SetText(string text)
        {
            var start = BookmarkStart;
            var end = BookmarkEnd;
            if (end == null) throw new InvalidOperationException("The bookmark has no end.");
            var startPara = start.ParentNode;
            Run template = Between(false).OfType<Run>().FirstOrDefault()
                           ?? start.PreviousSibling as Run ?? startPara.children.OfType<Run>().FirstOrDefault();

            var toRemove = new List<Node>();
            var root = start.Document;
            for (var n = start.NextPreOrder(root); n != null && n != end; n = n.NextPreOrder(root))
                if (!(n is CompositeNode) || !IsAncestorOf(n, end)) toRemove.Add(n);
            foreach (var n in toRemove)
                if (n.ParentNode != null && !toRemove.Contains(n.ParentNode)) n.Remove();

            // 起止在不同段落时，把结束段落的剩余内容并入起始段落。
            var endPara = end.ParentNode;
            if (endPara != startPara && endPara is Paragraph && startPara is Paragraph)
            {
                foreach (var c in endPara.children.ToList()) startPara.AppendChild(c);
                endPara.Remove();
            }

            var run = new Run(start.Document, text);
            if (template != null) run.Font.CopyFrom(template.Font);
            startPara.InsertAfter(run, start);
        }

        private static bool IsAncestorOf(Node a, Node n)
        {
            for (var p = n.ParentNode; p != null; p = p.ParentNode) if (p == a) return true;
            return false;
        }
    }

    /// <summary>书签集合。</summary>
    public class BookmarkCollection : IEnumerable<Bookmark>
    {
        private readonly Node _node;
        internal BookmarkCollection(Node node) { _node = node; }

        private List<Bookmark> Items
        {
            get
            {
                IEnumerable<BookmarkStart> starts = _node is CompositeNode c ? c.Descendants<BookmarkStart>() : (_node is BookmarkStart s ? new[] { s } : Enumerable.Empty<BookmarkStart>());
                return starts.Select(s => new Bookmark(s)).ToList();
            }
        }

        public int Count => Items.Count;
        public Bookmark this[int index] => Items[index];

        /// <summary>按名称取书签（不分大小写）；没有时为 null。</summary>
        public Bookmark this[string bookmarkName] => Items.FirstOrDefault(b => string.Equals(b.Name, bookmarkName, StringComparison.OrdinalIgnoreCase));

        public void Remove(Bookmark bookmark) { bookmark?.Remove(); }
        public void Remove(string bookmarkName) { this[bookmarkName]?.Remove(); }
        public void RemoveAt(int index) { Items[index].Remove(); }
        public void Clear() { foreach (var b in Items) b.Remove(); }
        public IEnumerator<Bookmark> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>文档中的一段区域（某个节点的全部内容）。</summary>
    public class Range
    {
        private readonly Node _node;
        internal Range(Node node) { _node = node; }

        public string Text => _node.GetText();
        public BookmarkCollection Bookmarks => new BookmarkCollection(_node);
        public Fields.FieldCollection Fields => new Fields.FieldCollection(_node);

        /// <summary>删除区域内的全部内容。</summary>
        public void Delete()
        {
            if (_node is CompositeNode c) c.RemoveAllChildren();
            else _node.Remove();
        }

        public void UpdateFields() { }
        public void NormalizeFieldTypes() { }
        public void Unlink() { foreach (var f in Fields.ToList()) f.Unlink(); }

        public int Replace(string pattern, string replacement) => Replace(pattern, replacement, new FindReplaceOptions());

        public int Replace(string pattern, string replacement, FindReplaceOptions options)
        {
            if (string.IsNullOrEmpty(pattern)) throw new ArgumentException("The pattern must not be empty.");
            options = options ?? new FindReplaceOptions();
            var rx = Regex.Escape(pattern);
            if (options.FindWholeWordsOnly) rx = @"\b" + rx + @"\b";
            return Replace(new Regex(rx, options.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase), replacement, options, false);
        }

        public int Replace(Regex pattern, string replacement) => Replace(pattern, replacement, new FindReplaceOptions());

        public int Replace(Regex pattern, string replacement, FindReplaceOptions options) => Replace(pattern, replacement, options ?? new FindReplaceOptions(), options?.UseSubstitutions ?? false);

        /// <summary>逐段落查找（可跨文字段），把匹配的文字换成 replacement，返回替换次数。</summary>
        private int Replace(Regex regex, string replacement, FindReplaceOptions options, bool substitutions)
        {
            replacement = replacement ?? string.Empty;
            var paragraphs = _node is Paragraph p0 ? new List<Paragraph> { p0 }
                : _node is CompositeNode c ? c.Descendants<Paragraph>().ToList()
                : new List<Paragraph>();
            int count = 0;
            foreach (var para in paragraphs)
            {
                var runs = para.children.OfType<Run>().ToList();
                if (runs.Count == 0) continue;
                var text = string.Concat(runs.Select(r => r.Text));
                var matches = regex.Matches(text).Cast<Match>().Where(m => m.Length > 0).ToList();
                if (options.Direction == FindReplaceDirection.Backward) matches.Reverse();
                var accepted = new List<KeyValuePair<Match, string>>();
                foreach (var m in matches)
                {
                    var rep = substitutions ? m.Result(replacement) : replacement;
                    if (options.ReplacingCallback != null)
                    {
                        var args = new ReplacingArgs(m, rep, para);
                        var action = options.ReplacingCallback.Replacing(args);
                        if (action == ReplaceAction.Stop) break;
                        if (action == ReplaceAction.Skip) continue;
                        rep = args.Replacement;
                    }
                    accepted.Add(new KeyValuePair<Match, string>(m, rep));
                }
                foreach (var kv in accepted.OrderByDescending(a => a.Key.Index))
                {
                    Splice(runs, kv.Key.Index, kv.Key.Length, kv.Value);
                    count++;
                }
            }
            return count;
        }

        /// <summary>在若干相邻文字段上把 [index, index+length) 换成 text，格式取第一个文字段的。</summary>
        private static void Splice(List<Run> runs, int index, int length, string text)
        {
            int pos = 0, end = index + length;
            bool placed = false;
            foreach (var r in runs)
            {
                int rs = pos, re = pos + r.Text.Length;
                pos = re;
                if (re <= index || rs >= end) continue;
                int s = Math.Max(index, rs) - rs, e = Math.Min(end, re) - rs;
                r.Text = r.Text.Substring(0, s) + (placed ? string.Empty : text) + r.Text.Substring(e);
                placed = true;
            }
        }
    }
}

namespace Aspose.Words.Replacing
{
    public enum FindReplaceDirection { Forward, Backward }
    public enum ReplaceAction { Replace, Skip, Stop }

    /// <summary>替换时的回调。</summary>
    public interface IReplacingCallback
    {
        ReplaceAction Replacing(ReplacingArgs args);
    }

    /// <summary>一次匹配的信息。</summary>
    public class ReplacingArgs
    {
        internal ReplacingArgs(Match match, string replacement, Node node) { Match = match; Replacement = replacement; MatchNode = node; }
        public Match Match { get; }
        public string Replacement { get; set; }
        public Node MatchNode { get; }
        public int MatchOffset => Match.Index;
    }

    /// <summary>查找替换选项。</summary>
    public class FindReplaceOptions
    {
        public FindReplaceOptions() { }
        public FindReplaceOptions(FindReplaceDirection direction) { Direction = direction; }
        public FindReplaceOptions(IReplacingCallback replacingCallback) { ReplacingCallback = replacingCallback; }
        public FindReplaceOptions(FindReplaceDirection direction, IReplacingCallback replacingCallback) { Direction = direction; ReplacingCallback = replacingCallback; }
        public bool MatchCase { get; set; }
        public bool FindWholeWordsOnly { get; set; }
        public bool UseSubstitutions { get; set; }
        public FindReplaceDirection Direction { get; set; }
        public IReplacingCallback ReplacingCallback { get; set; }
    }
}
