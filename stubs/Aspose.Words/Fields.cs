// Stand-in for Aspose.Words (a paid library that is not used here): fields. Only the members that
// the parts call. A field is FieldStart, code runs, FieldSeparator, result runs, FieldEnd, as in
// Word. Field results are not recalculated (no served package lays out Word pages); PAGE and
// NUMPAGES are filled in when the document is written as PDF.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Words.Fields
{
    public enum FieldType
    {
        FieldNone = 0, FieldRef = 3, FieldIndexEntry = 4, FieldSequence = 12, FieldTOC = 13, FieldDocVariable = 64,
        FieldDate = 31, FieldTime = 32, FieldPage = 33, FieldNumPages = 26, FieldPageRef = 37, FieldIf = 7,
        FieldMergeField = 59, FieldHyperlink = 88, FieldFormCheckBox = 71, FieldFormTextInput = 70, FieldUnknown = 1000
    }

    /// <summary>域字符（开始、分隔、结束）的基类。</summary>
    public abstract class FieldChar : Node
    {
        protected FieldChar(DocumentBase doc, FieldType fieldType) : base(doc) { FieldType = fieldType; }
        public FieldType FieldType { get; internal set; }
        public bool IsDirty { get; set; }
        public bool IsLocked { get; set; }

        /// <summary>本域字符所属的域。</summary>
        public Field GetField()
        {
            var start = this as FieldStart ?? FindStart();
            return start == null ? null : Field.Create(start);
        }

        private FieldStart FindStart()
        {
            int depth = 0;
            for (var n = PreviousPreOrder(Document); n != null; n = n.PreviousPreOrder(Document))
            {
                if (n is FieldEnd) depth++;
                else if (n is FieldStart fs) { if (depth == 0) return fs; depth--; }
            }
            return null;
        }
    }

    public class FieldStart : FieldChar
    {
        internal FieldStart(DocumentBase doc, FieldType type) : base(doc, type) { }
        public override NodeType NodeType => NodeType.FieldStart;
        public override string GetText() => "\x0013";
        internal override Node CloneCore() => new FieldStart(Document, FieldType);
    }

    public class FieldSeparator : FieldChar
    {
        internal FieldSeparator(DocumentBase doc, FieldType type) : base(doc, type) { }
        public override NodeType NodeType => NodeType.FieldSeparator;
        public override string GetText() => "\x0014";
        internal override Node CloneCore() => new FieldSeparator(Document, FieldType);
    }

    public class FieldEnd : FieldChar
    {
        internal FieldEnd(DocumentBase doc, FieldType type) : base(doc, type) { }
        public override NodeType NodeType => NodeType.FieldEnd;
        public bool HasSeparator => true;
        public override string GetText() => "\x0015";
        internal override Node CloneCore() => new FieldEnd(Document, FieldType);
    }

    /// <summary>一个域。</summary>
    public class Field
    {
        internal Field() { }

        public FieldStart Start { get; private set; }
        public FieldSeparator Separator { get; private set; }
        public FieldEnd End { get; private set; }
        public FieldType Type => Start.FieldType;

        internal static Field Create(FieldStart start)
        {
            Field f = start.FieldType == FieldType.FieldHyperlink ? new FieldHyperlink()
                : start.FieldType == FieldType.FieldTOC ? new FieldToc() : new Field();
            f.Start = start;
            int depth = 0;
            for (var n = start.NextPreOrder(start.Document); n != null; n = n.NextPreOrder(start.Document))
            {
                if (n is FieldStart) depth++;
                else if (n is FieldSeparator sep && depth == 0 && f.Separator == null) f.Separator = sep;
                else if (n is FieldEnd e) { if (depth == 0) { f.End = e; break; } depth--; }
            }
            return f;
        }

        private IEnumerable<Node> Span(Node from, Node to)
        {
            if (from == null || to == null) yield break;
            for (var n = from.NextPreOrder(from.Document); n != null && n != to; n = n.NextPreOrder(from.Document)) yield return n;
        }

        public string GetFieldCode() => string.Concat(Span(Start, (Node)Separator ?? End).OfType<Run>().Select(r => r.Text));

        /// <summary>域结果文字。</summary>
        public string Result
        {
            get => Separator == null ? string.Empty : string.Concat(Span(Separator, End).OfType<Run>().Select(r => r.Text));
            set
            {
                if (Separator == null) return;
                var runs = Span(Separator, End).OfType<Run>().ToList();
                foreach (var r in runs.Skip(1)) r.Remove();
                if (runs.Count > 0) runs[0].Text = value ?? string.Empty;
                else End.ParentNode.InsertBefore(new Run(End.Document, value ?? string.Empty), End);
            }
        }

        public string DisplayResult => Result;

        /// <summary>域结果不重算（见文件头）。</summary>
        public void Update() { }

        /// <summary>移除整个域。</summary>
        public Node Remove()
        {
            var after = End?.NextSibling;
            var nodes = new List<Node> { Start };
            nodes.AddRange(Span(Start, End).Where(n => !(n is CompositeNode)));
            if (End != null) nodes.Add(End);
            foreach (var n in nodes) n.Remove();
            return after;
        }

        /// <summary>把域换成其结果文字。</summary>
        public bool Unlink()
        {
            var nodes = new List<Node> { Start };
            nodes.AddRange(Span(Start, (Node)Separator ?? End).Where(n => !(n is CompositeNode)));
            if (Separator != null) nodes.Add(Separator);
            if (End != null) nodes.Add(End);
            foreach (var n in nodes) n.Remove();
            return true;
        }

        internal static FieldType TypeOf(string code)
        {
            var word = (code ?? string.Empty).Trim().Split(' ', '\t').FirstOrDefault()?.ToUpperInvariant() ?? string.Empty;
            switch (word)
            {
                case "HYPERLINK": return FieldType.FieldHyperlink;
                case "PAGE": return FieldType.FieldPage;
                case "NUMPAGES": return FieldType.FieldNumPages;
                case "PAGEREF": return FieldType.FieldPageRef;
                case "TOC": return FieldType.FieldTOC;
                case "REF": return FieldType.FieldRef;
                case "DOCVARIABLE": return FieldType.FieldDocVariable;
                case "MERGEFIELD": return FieldType.FieldMergeField;
                case "SEQ": return FieldType.FieldSequence;
                case "DATE": return FieldType.FieldDate;
                case "TIME": return FieldType.FieldTime;
                case "IF": return FieldType.FieldIf;
                default: return FieldType.FieldUnknown;
            }
        }

        /// <summary>在段落末尾（或 before 之前）插入一个域。</summary>
        internal static Field Append(Paragraph para, string code, string result, Node before = null, Font font = null)
        {
            var doc = para.Document;
            var type = TypeOf(code);
            if (result == null) result = InitialResult(doc as Document, type, code);
            var nodes = new List<Node>
            {
                new FieldStart(doc, type), new Run(doc, " " + code.Trim() + " "), new FieldSeparator(doc, type),
                new Run(doc, result), new FieldEnd(doc, type)
            };
            foreach (var n in nodes)
            {
                if (font != null && n is Run r) r.Font.CopyFrom(font);
                if (before != null) para.InsertBefore(n, before); else para.AppendChild(n);
            }
            return Create((FieldStart)nodes[0]);
        }

        private static string InitialResult(Document doc, FieldType type, string code)
        {
            switch (type)
            {
                case FieldType.FieldPage: return "1";
                case FieldType.FieldDocVariable:
                    var name = code.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).FirstOrDefault()?.Trim('"');
                    return name != null ? doc?.Variables[name] ?? string.Empty : string.Empty;
                case FieldType.FieldDate: return DateTime.Now.ToShortDateString();
                default: return string.Empty;
            }
        }
    }

    /// <summary>超链接域。</summary>
    /// <summary>目录域（结果同样不重算）。</summary>
    public class FieldToc : Field
    {
    }

    public class FieldHyperlink : Field
    {
        private string Arg(string key)
        {
            var code = GetFieldCode();
            if (key == null)
            {
                var m = Regex.Match(code, "^\\s*HYPERLINK\\s+\"([^\"]*)\"", RegexOptions.IgnoreCase);
                if (m.Success) return m.Groups[1].Value;
                m = Regex.Match(code, "^\\s*HYPERLINK\\s+([^\\s\\\\]+)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value : null;
            }
            var k = Regex.Match(code, "\\\\" + key + "\\s+\"([^\"]*)\"");
            return k.Success ? k.Groups[1].Value : null;
        }

        public string Address => Arg(null);
        public string SubAddress => Arg("l");
        public string ScreenTip => Arg("o");
        public string Target => Arg("t");
    }

    /// <summary>某区域中的域。</summary>
    public class FieldCollection : IEnumerable<Field>
    {
        private readonly Node _node;
        internal FieldCollection(Node node) { _node = node; }
        private List<Field> Items => (_node as CompositeNode)?.Descendants<FieldStart>().Select(Field.Create).ToList() ?? new List<Field>();
        public int Count => Items.Count;
        public Field this[int index] => Items[index];
        public void Remove(Field field) { field.Remove(); }
        public void RemoveAt(int index) { Items[index].Remove(); }
        public void Clear() { foreach (var f in Items) f.Remove(); }
        public IEnumerator<Field> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
