// Stand-in for Aspose.Words (a paid library that is not used here): the document node tree.
// Only the members that the parts call. A document is a tree of nodes, as the callers walk it:
// Document > Section > Body/HeaderFooter > Paragraph/Table > Row > Cell > Paragraph > Run ...
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
    /// <summary>节点类型。</summary>
    public enum NodeType
    {
        Any, Document, Section, Body, HeaderFooter, Table, Row, Cell, Paragraph,
        BookmarkStart, BookmarkEnd, EditableRangeStart, EditableRangeEnd, GroupShape, Shape,
        Comment, Footnote, Run, FieldStart, FieldSeparator, FieldEnd, SpecialChar
    }

    /// <summary>文档树中的一个节点。</summary>
    public abstract class Node
    {
        private DocumentBase _document;
        internal CompositeNode parent;

        protected Node(DocumentBase doc) { _document = doc; }

        public abstract NodeType NodeType { get; }
        public virtual DocumentBase Document => _document;
        internal void SetDocument(DocumentBase doc)
        {
            _document = doc;
            if (this is CompositeNode c) foreach (var ch in c.children) ch.SetDocument(doc);
        }
        public CompositeNode ParentNode => parent;
        public virtual bool IsComposite => false;
        public Range Range => new Range(this);

        public Node NextSibling
        {
            get
            {
                if (parent == null) return null;
                int i = parent.children.IndexOf(this);
                return i + 1 < parent.children.Count ? parent.children[i + 1] : null;
            }
        }

        public Node PreviousSibling
        {
            get
            {
                if (parent == null) return null;
                int i = parent.children.IndexOf(this);
                return i > 0 ? parent.children[i - 1] : null;
            }
        }

        /// <summary>本节点的文本，含段落、单元格、行的结束符。</summary>
        public virtual string GetText() => string.Empty;

        public override string ToString() => GetText();
        public string ToString(SaveFormat saveFormat) => saveFormat == SaveFormat.Text ? GetText().Replace("\r", "\r\n").Replace("\a", "").TrimEnd('\f') : GetText();

        /// <summary>从父节点中移除本节点。</summary>
        public void Remove() { parent?.RemoveChild(this); }

        public Node Clone(bool isCloneChildren)
        {
            var n = CloneCore();
            n.parent = null;
            if (isCloneChildren && this is CompositeNode c && n is CompositeNode nc)
                foreach (var ch in c.children) nc.AppendChild(ch.Clone(true));
            return n;
        }

        /// <summary>复制本节点自身的属性（不含子节点）。</summary>
        internal abstract Node CloneCore();

        public CompositeNode GetAncestor(NodeType ancestorType)
        {
            for (var p = parent; p != null; p = p.parent)
                if (p.NodeType == ancestorType) return p;
            return null;
        }

        public CompositeNode GetAncestor(Type ancestorType)
        {
            for (var p = parent; p != null; p = p.parent)
                if (ancestorType.IsInstanceOfType(p)) return p;
            return null;
        }

        /// <summary>先序遍历的下一个节点，不超出 rootNode。</summary>
        public Node NextPreOrder(Node rootNode)
        {
            if (this is CompositeNode c && c.children.Count > 0) return c.children[0];
            for (Node n = this; n != null && n != rootNode; n = n.parent)
            {
                var next = n.NextSibling;
                if (next != null) return next;
            }
            return null;
        }

        /// <summary>先序遍历的上一个节点，不超出 rootNode。</summary>
        public Node PreviousPreOrder(Node rootNode)
        {
            if (this == rootNode) return null;
            var prev = PreviousSibling;
            if (prev == null) return parent;
            while (prev is CompositeNode pc && pc.children.Count > 0) prev = pc.children[pc.children.Count - 1];
            return prev;
        }

        internal void Touch() { (Document as Document)?.Touch(); }
    }

    /// <summary>可含子节点的节点。</summary>
    public abstract class CompositeNode : Node, IEnumerable<Node>
    {
        internal readonly List<Node> children = new List<Node>();

        protected CompositeNode(DocumentBase doc) : base(doc) { }

        public override bool IsComposite => true;
        public NodeCollection ChildNodes => new NodeCollection(this, NodeType.Any, false);
        public Node FirstChild => children.Count > 0 ? children[0] : null;
        public Node LastChild => children.Count > 0 ? children[children.Count - 1] : null;
        public bool HasChildNodes => children.Count > 0;
        public int Count => children.Count;

        public override string GetText()
        {
            var sb = new StringBuilder();
            foreach (var c in children) sb.Append(c.GetText());
            return sb.ToString();
        }

        public T AppendChild<T>(T newChild) where T : Node => InsertAt(children.Count, newChild);

        public T PrependChild<T>(T newChild) where T : Node => InsertAt(0, newChild);

        public T InsertAfter<T>(T newChild, Node refChild) where T : Node
        {
            if (refChild == null) return PrependChild(newChild);
            return InsertAt(IndexOfChecked(refChild) + 1, newChild);
        }

        public T InsertBefore<T>(T newChild, Node refChild) where T : Node
        {
            if (refChild == null) return AppendChild(newChild);
            return InsertAt(IndexOfChecked(refChild), newChild);
        }

        private int IndexOfChecked(Node refChild)
        {
            int i = children.IndexOf(refChild);
            if (i < 0) throw new ArgumentException("The reference node is not a child of this node.");
            return i;
        }

        private T InsertAt<T>(int index, T newChild) where T : Node
        {
            if (newChild == null) throw new ArgumentNullException(nameof(newChild));
            if (newChild is DocumentBase) throw new ArgumentException("A document cannot be inserted as a child node.");
            if (newChild.Document != null && Document != null && newChild.Document != Document)
                throw new ArgumentException("The newChild was created from a different document than the one that created this node.");
            if (newChild.parent != null)
            {
                if (newChild.parent == this && children.IndexOf(newChild) < index) index--;
                newChild.parent.children.Remove(newChild);
            }
            children.Insert(index, newChild);
            newChild.parent = this;
            if (newChild.Document == null) newChild.SetDocument(Document);
            Touch();
            return newChild;
        }

        public Node RemoveChild(Node oldChild)
        {
            if (oldChild == null || !children.Remove(oldChild)) throw new ArgumentException("The node is not a child of this node.");
            oldChild.parent = null;
            Touch();
            return oldChild;
        }

        public void RemoveAllChildren()
        {
            foreach (var c in children) c.parent = null;
            children.Clear();
            Touch();
        }

        public int IndexOf(Node child) => children.IndexOf(child);

        public Node GetChild(NodeType nodeType, int index, bool isDeep)
        {
            var list = Collect(nodeType, isDeep);
            if (index < 0) index += list.Count;
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep) => new NodeCollection(this, nodeType, isDeep);

        internal List<Node> Collect(NodeType type, bool deep)
        {
            var list = new List<Node>();
            Collect(this, type, deep, list);
            return list;
        }

        private static void Collect(CompositeNode node, NodeType type, bool deep, List<Node> list)
        {
            foreach (var c in node.children)
            {
                if (type == NodeType.Any || c.NodeType == type) list.Add(c);
                if (deep && c is CompositeNode cc) Collect(cc, type, true, list);
            }
        }

        internal IEnumerable<T> Descendants<T>() where T : Node
        {
            foreach (var c in children)
            {
                if (c is T t) yield return t;
                if (c is CompositeNode cc) foreach (var d in cc.Descendants<T>()) yield return d;
            }
        }

        public IEnumerator<Node> GetEnumerator() => children.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>某节点下指定类型的节点集合；每次读取都反映文档当前内容。</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly CompositeNode _container;
        private readonly NodeType _type;
        private readonly bool _deep;

        internal NodeCollection(CompositeNode container, NodeType type, bool deep)
        {
            _container = container;
            _type = type;
            _deep = deep;
        }

        internal List<Node> Items => _container.Collect(_type, _deep);

        public int Count => Items.Count;

        public Node this[int index]
        {
            get
            {
                var items = Items;
                if (index < 0) index += items.Count;
                return index >= 0 && index < items.Count ? items[index] : null;
            }
        }

        public int IndexOf(Node node) => Items.IndexOf(node);
        public bool Contains(Node node) => Items.Contains(node);
        public void Remove(Node node) => node.Remove();
        public void RemoveAt(int index) => this[index]?.Remove();
        public void Clear() { foreach (var n in Items) n.Remove(); }
        public void Add(Node node) => _container.AppendChild(node);
        public void Insert(int index, Node node)
        {
            var items = Items;
            if (index < items.Count) items[index].ParentNode.InsertBefore(node, items[index]);
            else _container.AppendChild(node);
        }
        public Node[] ToArray() => Items.ToArray();

        public IEnumerator<Node> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>类型化的节点集合。</summary>
    public class NodeCollection<T> : NodeCollection, IEnumerable<T> where T : Node
    {
        internal NodeCollection(CompositeNode container, NodeType type, bool deep) : base(container, type, deep) { }
        public new T this[int index] => (T)base[index];
        public new T[] ToArray() => Items.Cast<T>().ToArray();
        public new IEnumerator<T> GetEnumerator() => Items.Cast<T>().GetEnumerator();
    }

    public class SectionCollection : NodeCollection<Section> { internal SectionCollection(CompositeNode c) : base(c, NodeType.Section, false) { } }
    public class ParagraphCollection : NodeCollection<Paragraph> { internal ParagraphCollection(CompositeNode c) : base(c, NodeType.Paragraph, false) { } }
    public class RunCollection : NodeCollection<Run> { internal RunCollection(CompositeNode c) : base(c, NodeType.Run, false) { } }
    public class HeaderFooterCollection : NodeCollection<HeaderFooter>
    {
        internal HeaderFooterCollection(CompositeNode c) : base(c, NodeType.HeaderFooter, false) { }
        public HeaderFooter this[HeaderFooterType type] => ToArray().FirstOrDefault(h => h.HeaderFooterType == type);

        /// <summary>沿用前一节的页眉页脚：本节自己的页眉页脚被移除。</summary>
        public void LinkToPrevious(bool isLinkToPrevious)
        {
            if (!isLinkToPrevious) return;
            foreach (var h in ToArray()) h.Remove();
        }
    }

    /// <summary>Document 的基类。</summary>
    public abstract class DocumentBase : CompositeNode
    {
        protected DocumentBase() : base(null) { }
        public override DocumentBase Document => this;

        /// <summary>把另一文档的节点复制进本文档。</summary>
        public Node ImportNode(Node srcNode, bool isImportChildren) => ImportNode(srcNode, isImportChildren, ImportFormatMode.UseDestinationStyles);

        public Node ImportNode(Node srcNode, bool isImportChildren, ImportFormatMode importFormatMode)
        {
            var n = srcNode.Clone(isImportChildren);
            n.SetDocument(this);
            return n;
        }
    }

    /// <summary>正文或页眉页脚这类含段落和表格的区域。</summary>
    public abstract class Story : CompositeNode
    {
        protected Story(DocumentBase doc) : base(doc) { }
        public ParagraphCollection Paragraphs => new ParagraphCollection(this);
        public Tables.TableCollection Tables => new Tables.TableCollection(this);
        public Paragraph FirstParagraph => children.OfType<Paragraph>().FirstOrDefault();
        public Paragraph LastParagraph => children.OfType<Paragraph>().LastOrDefault();
        public void DeleteShapes() { foreach (var s in Descendants<Drawing.Shape>().ToList()) s.Remove(); }
    }

    /// <summary>节的正文。</summary>
    public class Body : Story
    {
        public Body(DocumentBase doc) : base(doc) { }
        public override NodeType NodeType => NodeType.Body;
        public Section ParentSection => parent as Section;
        internal override Node CloneCore() => new Body(Document);

        /// <summary>正文为空时补一个空段落。</summary>
        public void EnsureMinimum() { if (LastParagraph == null) AppendChild(new Paragraph(Document)); }
    }

    /// <summary>页眉页脚的类型。</summary>
    public enum HeaderFooterType { HeaderEven, HeaderPrimary, FooterEven, FooterPrimary, HeaderFirst, FooterFirst }

    /// <summary>页眉或页脚。</summary>
    public class HeaderFooter : Story
    {
        public HeaderFooter(DocumentBase doc, HeaderFooterType headerFooterType) : base(doc) { HeaderFooterType = headerFooterType; }
        public override NodeType NodeType => NodeType.HeaderFooter;
        public HeaderFooterType HeaderFooterType { get; }
        public bool IsHeader => HeaderFooterType == HeaderFooterType.HeaderPrimary || HeaderFooterType == HeaderFooterType.HeaderEven || HeaderFooterType == HeaderFooterType.HeaderFirst;
        public bool IsLinkedToPrevious { get; set; }
        internal override Node CloneCore() => new HeaderFooter(Document, HeaderFooterType) { IsLinkedToPrevious = IsLinkedToPrevious };
    }

    /// <summary>节：正文、页眉页脚和页面设置。</summary>
    public class Section : CompositeNode
    {
        public Section(DocumentBase doc) : base(doc) { PageSetup = new PageSetup(); }
        public override NodeType NodeType => NodeType.Section;
        public PageSetup PageSetup { get; private set; }
        public Body Body => children.OfType<Body>().FirstOrDefault();
        public HeaderFooterCollection HeadersFooters => new HeaderFooterCollection(this);
        public bool ProtectedForForms { get; set; }
        public override string GetText() => base.GetText() + ControlChar.SectionBreak;

        internal override Node CloneCore() => new Section(Document) { PageSetup = PageSetup.Clone() };

        public void ClearHeadersFooters() { foreach (var h in children.OfType<HeaderFooter>().ToList()) h.Remove(); }
        public void ClearContent() { Body?.RemoveAllChildren(); Body?.EnsureMinimum(); }

        /// <summary>补齐正文和一个空段落。</summary>
        public void EnsureMinimum()
        {
            if (Body == null) AppendChild(new Body(Document));
            Body.EnsureMinimum();
        }

        public void AppendContent(Section sourceSection)
        {
            foreach (var c in sourceSection.Body.children.ToList()) Body.AppendChild(Document.ImportNode(c, true));
        }

        public void PrependContent(Section sourceSection)
        {
            var first = Body.FirstChild;
            foreach (var c in sourceSection.Body.children.ToList()) Body.InsertBefore(Document.ImportNode(c, true), first);
        }
    }

    /// <summary>段落。</summary>
    public class Paragraph : CompositeNode
    {
        public Paragraph(DocumentBase doc) : base(doc)
        {
            ParagraphFormat = new ParagraphFormat(this);
            ParagraphBreakFont = new Font(() => ParagraphFormat.Style?.Font);
            ListFormat = new ListFormat(this);
        }

        public override NodeType NodeType => NodeType.Paragraph;
        public ParagraphFormat ParagraphFormat { get; private set; }
        public Font ParagraphBreakFont { get; private set; }
        public ListFormat ListFormat { get; private set; }
        public RunCollection Runs => new RunCollection(this);
        public bool IsInCell => parent is Tables.Cell;
        public bool IsEndOfSection => parent is Body && parent.LastChild == this;
        public bool IsEndOfCell => parent is Tables.Cell && parent.LastChild == this;
        public Story ParentStory => GetAncestor(typeof(Story)) as Story;
        public Section ParentSection => GetAncestor(NodeType.Section) as Section;

        public override string GetText()
        {
            var sb = new StringBuilder();
            foreach (var c in children) sb.Append(c.GetText());
            sb.Append(IsEndOfCell ? ControlChar.Cell : ControlChar.ParagraphBreak);
            return sb.ToString();
        }

        internal override Node CloneCore()
        {
            var p = new Paragraph(Document);
            p.ParagraphFormat.CopyFrom(ParagraphFormat);
            p.ParagraphBreakFont.CopyFrom(ParagraphBreakFont);
            p.ListFormat.CopyFrom(ListFormat);
            return p;
        }

        public Fields.Field AppendField(string fieldCode) => Fields.Field.Append(this, fieldCode, null);
    }

    /// <summary>一段同格式的文字。</summary>
    public class Run : Node
    {
        public Run(DocumentBase doc) : this(doc, string.Empty) { }
        public Run(DocumentBase doc, string text) : base(doc) { Text = text ?? string.Empty; Font = new Font(() => ParentParagraph?.ParagraphFormat.Style?.Font); }
        public override NodeType NodeType => NodeType.Run;
        public string Text { get; set; }
        public Font Font { get; private set; }
        public Paragraph ParentParagraph => parent as Paragraph;
        public override string GetText() => Text;
        internal override Node CloneCore()
        {
            var r = new Run(Document, Text);
            r.Font.CopyFrom(Font);
            return r;
        }
    }

    /// <summary>特殊字符（分页符等）。</summary>
    public class SpecialChar : Node
    {
        internal SpecialChar(DocumentBase doc, string ch) : base(doc) { Char = ch; }
        internal string Char { get; }
        public override NodeType NodeType => NodeType.SpecialChar;
        public override string GetText() => Char;
        internal override Node CloneCore() => new SpecialChar(Document, Char);
    }

    /// <summary>书签开始。</summary>
    public class BookmarkStart : Node
    {
        public BookmarkStart(DocumentBase doc, string name) : base(doc) { Name = name; }
        public override NodeType NodeType => NodeType.BookmarkStart;
        public string Name { get; set; }
        public Bookmark Bookmark => new Bookmark(this);
        internal override Node CloneCore() => new BookmarkStart(Document, Name);
    }

    /// <summary>书签结束。</summary>
    public class BookmarkEnd : Node
    {
        public BookmarkEnd(DocumentBase doc, string name) : base(doc) { Name = name; }
        public override NodeType NodeType => NodeType.BookmarkEnd;
        public string Name { get; set; }
        internal override Node CloneCore() => new BookmarkEnd(Document, Name);
    }

    /// <summary>可编辑区域（文档受保护时仍可编辑）。</summary>
    public class EditableRange
    {
        private readonly EditableRangeStart _start;
        internal EditableRange(EditableRangeStart start) { _start = start; }
        public int Id => _start.Id;
        public EditorType EditorGroup { get => _start.EditorGroup; set => _start.EditorGroup = value; }
        public string SingleUser { get => _start.SingleUser; set => _start.SingleUser = value; }
        public EditableRangeStart EditableRangeStart => _start;
        public EditableRangeEnd EditableRangeEnd =>
            (_start.Document as CompositeNode)?.Descendants<EditableRangeEnd>().FirstOrDefault(e => e.Id == _start.Id);
        public void Remove() { EditableRangeEnd?.Remove(); _start.Remove(); }
    }

    /// <summary>可编辑区域开始。</summary>
    public class EditableRangeStart : Node
    {
        internal EditableRangeStart(DocumentBase doc, int id) : base(doc) { Id = id; }
        public override NodeType NodeType => NodeType.EditableRangeStart;
        public int Id { get; }
        internal EditorType EditorGroup { get; set; } = EditorType.Unspecified;
        internal string SingleUser { get; set; } = string.Empty;
        public EditableRange EditableRange => new EditableRange(this);
        internal override Node CloneCore() => new EditableRangeStart(Document, Id) { EditorGroup = EditorGroup, SingleUser = SingleUser };
    }

    /// <summary>可编辑区域结束。</summary>
    public class EditableRangeEnd : Node
    {
        internal EditableRangeEnd(DocumentBase doc, int id) : base(doc) { Id = id; }
        public override NodeType NodeType => NodeType.EditableRangeEnd;
        public int Id { get; }
        internal override Node CloneCore() => new EditableRangeEnd(Document, Id);
    }

    /// <summary>可编辑区域的编辑者组。</summary>
    public enum EditorType { Unspecified, Administrators, Contributors, Current, Editors, Everyone, None, Owners, Default = Unspecified }

    /// <summary>批注。</summary>
    public class Comment : CompositeNode
    {
        public Comment(DocumentBase doc) : base(doc) { }
        public Comment(DocumentBase doc, string author, string initial, DateTime dateTime) : base(doc) { Author = author; Initial = initial; DateTime = dateTime; }
        public override NodeType NodeType => NodeType.Comment;
        public string Author { get; set; }
        public string Initial { get; set; }
        public DateTime DateTime { get; set; }
        public override string GetText() => string.Empty;
        internal override Node CloneCore() => new Comment(Document, Author, Initial, DateTime);
    }

    /// <summary>Word 的控制字符。</summary>
    public static class ControlChar
    {
        public const string Cell = "\a";
        public const string Tab = "\t";
        public const string Lf = "\n";
        public const string Cr = "\r";
        public const string CrLf = "\r\n";
        public const string LineBreak = "\v";
        public const string ParagraphBreak = "\r";
        public const string SectionBreak = "\f";
        public const string PageBreak = "\f";
        public const string ColumnBreak = "\x000e";
        public const string NonBreakingSpace = "\x00a0";
        public const char CellChar = '\a';
        public const char ParagraphBreakChar = '\r';
        public const char PageBreakChar = '\f';
        public const char LineBreakChar = '\v';
    }
}
