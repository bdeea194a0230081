// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): the collections of a document or a
// range and their items (bookmarks, paragraphs, editors, fields, sections with headers and footers,
// tables with rows, columns and cells, styles, shapes ...), read from and written to the Aspose.Words
// stand-in's document tree. Indexes start at 1, as in Word.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Aspose.Words;
using Microsoft.Office.Core;
using AW = Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    internal static class Items
    {
        internal static T At<T>(IList<T> list, object index)
        {
            int i = Convert.ToInt32(index);
            if (i < 1 || i > list.Count)
                throw ComErrors.Error("The requested member of the collection does not exist.");
            return list[i - 1];
        }
    }

    #region 书签

    internal sealed class BookmarkObject : Bookmark
    {
        private readonly DocumentObject _doc;

        internal BookmarkObject(DocumentObject doc, string name)
        {
            _doc = doc;
            Name = name;
        }

        public string Name { get; }

        private Tuple<string, int, int> Where =>
            _doc.MainStory.Bookmarks().FirstOrDefault(b => b.Item1 == Name)
            ?? throw ComErrors.Error("Object has been deleted.");

        public int Start => Where.Item2;
        public int End
        {
            get { return Where.Item3; }
            set { int start = Start; _doc.RemoveBookmark(Name); _doc.MainStory.AddBookmark(Name, start, value); }
        }
        public Range Range => _doc.NewRange(Start, End);
        public void Select() => ((RangeObject)Range).Select();
        public void Delete() => _doc.RemoveBookmark(Name);
    }

    /// <summary>文档的书签；区域的书签为区域之内或包含区域的书签。</summary>
    internal sealed class BookmarksObject : Bookmarks
    {
        private static readonly Regex ValidName = new Regex(@"^[\p{L}_][\p{L}\p{N}_]{0,39}$");
        private readonly DocumentObject _doc;
        private readonly RangeBase _range;

        internal BookmarksObject(DocumentObject doc, RangeBase range)
        {
            _doc = doc;
            _range = range;
        }

        private List<BookmarkObject> List
        {
            get
            {
                IEnumerable<Tuple<string, int, int>> all = _doc.MainStory.Bookmarks();
                if (_range != null)
                {
                    int s = _range.StartPos, e = _range.EndPos;
                    all = all.Where(b => (b.Item2 >= s && b.Item3 <= e) || (b.Item2 <= s && b.Item3 >= e));
                }
                return all.Select(b => new BookmarkObject(_doc, b.Item1)).ToList();
            }
        }

        public int Count => List.Count;

        public bool Exists(string Name) => List.Any(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase));

        public Bookmark Add(string Name)
        {
            object range = null;
            return Add(Name, ref range);
        }

        /// <summary>在区域上建立书签（未给区域时取本集合的区域或选区）；同名书签移到新区域。</summary>
        public Bookmark Add(string Name, ref object Range)
        {
            if (Name == null || !ValidName.IsMatch(Name))
                throw ComErrors.Error("Bad bookmark name.");
            RangeBase r = Range as RangeBase ?? _range ?? _doc.SelectionObject;
            if (r.Story != _doc.MainStory)
                throw ComErrors.Error("Bookmarks are kept in the main text only.");
            _doc.MainStory.AddBookmark(Name, r.StartPos, r.EndPos);
            return new BookmarkObject(_doc, Name);
        }

        public IEnumerator GetEnumerator() => List.GetEnumerator();

    }

    #endregion

    #region 段落

    internal sealed class ParagraphObject : Paragraph
    {
        private readonly Story _story;
        private readonly AW.Paragraph _para;

        internal ParagraphObject(Story story, AW.Paragraph para)
        {
            _story = story;
            _para = para;
        }

        private Span Span => _story.SpanOf(_para) ?? throw ComErrors.Error("Object has been deleted.");

        public Range Range => new RangeObject(_story, Span.Start, Span.End);
        public object Style => new StyleObject(_story.Owner, _para.ParagraphFormat.Style);
        public WdOutlineLevel OutlineLevel => LevelOf(_para);

        /// <summary>段落（或其样式）的大纲级别。</summary>
        internal static WdOutlineLevel LevelOf(AW.Paragraph p)
        {
            AW.OutlineLevel level = p.ParagraphFormat.OutlineLevel;
            return level == AW.OutlineLevel.BodyText ? WdOutlineLevel.wdOutlineLevelBodyText : (WdOutlineLevel)((int)level + 1);
        }

        /// <summary>前面第 Count 个段落，没有时为 null。</summary>
        public Paragraph Previous(ref object Count)
        {
            List<Span> paras = _story.Paragraphs;
            int i = paras.FindIndex(p => p.Node == _para) - (Arg.IsMissing(Count) ? 1 : Convert.ToInt32(Count));
            return i >= 0 && i < paras.Count ? new ParagraphObject(_story, (AW.Paragraph)paras[i].Node) : null;
        }
    }

    internal sealed class ParagraphsObject : Paragraphs
    {
        private readonly Story _story;
        private readonly int _start, _end;

        internal ParagraphsObject(Story story, int start, int end)
        {
            _story = story;
            _start = start;
            _end = end;
        }

        private List<ParagraphObject> List =>
            _story.ParagraphsIn(_start, Math.Min(_end, _story.Length)).Select(s => new ParagraphObject(_story, (AW.Paragraph)s.Node)).ToList();

        public int Count => List.Count;
        public Paragraph this[int Index] => Items.At(List, Index);
        public Paragraph First => List.FirstOrDefault();
        public Paragraph Last => List.LastOrDefault();
    }

    #endregion

    #region 可编辑者（受保护文档中可编辑的区域）

    internal sealed class EditorObject : Editor
    {
        private readonly Story _story;
        private readonly EditableRangeStart _start;

        internal EditorObject(Story story, EditableRangeStart start)
        {
            _story = story;
            _start = start;
        }

        private Tuple<EditableRangeStart, int, int> Where =>
            _story.EditableRanges().FirstOrDefault(e => e.Item1 == _start) ?? throw ComErrors.Error("Object has been deleted.");

        public Range Range => new RangeObject(_story, Where.Item2, Where.Item3);

        public void Delete()
        {
            _start.EditableRange.Remove();
            _story.Owner.Touch();
        }

        internal static EditorType FromWd(int type)
        {
            switch ((WdEditorType)type)
            {
                case WdEditorType.wdEditorOwners: return EditorType.Owners;
                case WdEditorType.wdEditorEditors: return EditorType.Editors;
                case WdEditorType.wdEditorCurrent: return EditorType.Current;
                default: return EditorType.Everyone;
            }
        }
    }

    /// <summary>与区域相交（空区域：包含它）的可编辑区域。</summary>
    internal sealed class EditorsObject : Editors
    {
        private readonly RangeBase _range;

        internal EditorsObject(RangeBase range) { _range = range; }

        private List<Tuple<EditableRangeStart, int, int>> Ranges
        {
            get
            {
                int s = _range.StartPos, e = _range.EndPos;
                return _range.Story.EditableRanges().Where(x => s == e ? x.Item2 <= s && s <= x.Item3 : x.Item2 < e && x.Item3 > s).ToList();
            }
        }

        public int Count => Ranges.Count;

        public Editor Add(ref object EditorID)
        {
            EditableRangeStart start;
            if (EditorID is string user)
            {
                start = _range.Story.AddEditableRange(_range.StartPos, _range.EndPos, EditorType.Unspecified);
                start.EditableRange.SingleUser = user;
            }
            else
                start = _range.Story.AddEditableRange(_range.StartPos, _range.EndPos, EditorObject.FromWd(Convert.ToInt32(EditorID)));
            return new EditorObject(_range.Story, start);
        }

        /// <summary>按序号（从 1 起）、可编辑者类型（WdEditorType）或用户名取。</summary>
        public Editor Item(ref object Index)
        {
            List<Tuple<EditableRangeStart, int, int>> ranges = Ranges;
            Tuple<EditableRangeStart, int, int> found;
            if (Index is string user)
                found = ranges.FirstOrDefault(r => r.Item1.EditableRange.SingleUser == user);
            else
            {
                int i = Convert.ToInt32(Index);
                found = i > 0 ? ranges.ElementAtOrDefault(i - 1)
                    : ranges.FirstOrDefault(r => r.Item1.EditableRange.EditorGroup == EditorObject.FromWd(i));
            }
            if (found == null)
                throw ComErrors.Error("The requested member of the collection does not exist.");
            return new EditorObject(_range.Story, found.Item1);
        }

    }

    #endregion

    #region 域

    /// <summary>插入的域。</summary>
    internal sealed class FieldObject : Field
    {
    }

    internal sealed class FieldsObject : Fields
    {
        private readonly Story _story;

        internal FieldsObject(Story story) { _story = story; }

        /// <summary>更新域：结果不重算，返回 0（没有出错的域）。</summary>
        public int Update()
        {
            _story.Doc.UpdateFields();
            return 0;
        }

        /// <summary>以 Text 为域代码，在区域处插入域（替换区域内容）。</summary>
        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
        {
            RangeBase r = (RangeBase)Range;
            string code = Arg.IsMissing(Text) ? string.Empty : Convert.ToString(Text);
            if (!Arg.IsMissing(PreserveFormatting) && Convert.ToBoolean(PreserveFormatting) && !code.Contains("\\* MERGEFORMAT"))
                code += " \\* MERGEFORMAT";
            int start = r.StartPos;
            r.Story.Delete(r.StartPos, r.EndPos);
            int n = InsertField(r.Story, start, code, null);
            r.SetBounds(start, start + n);
            return new FieldObject();
        }

        /// <summary>在 pos 处插入域，返回增加的字符数。</summary>
        internal static int InsertField(Story story, int pos, string code, string result)
        {
            story.Owner.CheckEditable(story, pos, pos);
            int length = story.Length;
            story.InsertPoint(pos, out AW.Paragraph para, out Node before);
            DocumentBuilder builder = new DocumentBuilder(story.Doc);
            if (before != null) builder.MoveTo(before); else builder.MoveTo(para);
            builder.InsertField(code, result);
            story.Owner.Touch();
            int added = story.Length - length;
            story.Owner.Shift(story, pos, added);
            return added;
        }
    }

    #endregion

    #region 样式

    internal sealed class StylesObject : Styles
    {
        private readonly DocumentObject _doc;

        internal StylesObject(DocumentObject doc) { _doc = doc; }

        public Style get_Item(ref object Index) => new StyleObject(_doc, Resolve(_doc, Index));

        /// <summary>样式对象、内置样式（WdBuiltinStyle，负数）、序号（从 1 起）或样式名所指的样式。</summary>
        internal static AW.Style Resolve(DocumentObject doc, object index)
        {
            AW.Style style = null;
            if (index is StyleObject so)
                style = so.Inner;
            else if (index is string name)
                style = doc.Doc.Styles[name];
            else
            {
                int i = Convert.ToInt32(index);
                if (i == (int)WdBuiltinStyle.wdStyleNormal)
                    style = doc.Doc.Styles[StyleIdentifier.Normal];
                else if (i <= (int)WdBuiltinStyle.wdStyleHeading1 && i >= (int)WdBuiltinStyle.wdStyleHeading9)
                    style = doc.Doc.Styles[StyleIdentifier.Heading1 + ((int)WdBuiltinStyle.wdStyleHeading1 - i)];
                else if (i >= 1 && i <= doc.Doc.Styles.Count)
                    style = doc.Doc.Styles[i - 1];
            }
            return style ?? throw ComErrors.Error("The requested member of the collection does not exist.");
        }
    }

    #endregion

    #region 节、页眉页脚

    internal sealed class SectionObject : Section
    {
        private readonly DocumentObject _doc;
        private readonly AW.Section _section;

        internal SectionObject(DocumentObject doc, AW.Section section)
        {
            _doc = doc;
            _section = section;
        }

        /// <summary>节的正文（从其第一段到最后一段）。</summary>
        public Range Range
        {
            get
            {
                List<Span> spans = _doc.MainStory.Paragraphs.Where(p => p.Node.GetAncestor(NodeType.Section) == _section).ToList();
                return spans.Count == 0 ? _doc.NewRange(0, 0) : _doc.NewRange(spans[0].Start, spans[spans.Count - 1].End);
            }
        }

        public HeadersFooters Headers => new HeadersFootersObject(_doc, _section, true);
        public HeadersFooters Footers => new HeadersFootersObject(_doc, _section, false);
    }

    internal sealed class SectionsObject : Sections
    {
        private readonly DocumentObject _doc;

        internal SectionsObject(DocumentObject doc) { _doc = doc; }

        public int Count => _doc.Doc.Sections.Count;

        public Section this[int Index] => new SectionObject(_doc, Items.At(_doc.Doc.Sections.ToArray(), Index));

        public IEnumerator GetEnumerator() => _doc.Doc.Sections.ToArray().Select(s => new SectionObject(_doc, s)).ToList().GetEnumerator();
    }

    internal sealed class HeaderFooterObject : HeaderFooter
    {
        private readonly DocumentObject _doc;
        private readonly AW.Section _section;
        private readonly HeaderFooterType _type;

        internal HeaderFooterObject(DocumentObject doc, AW.Section section, HeaderFooterType type)
        {
            _doc = doc;
            _section = section;
            _type = type;
        }

        /// <summary>页眉或页脚的全部内容；还没有时建立一个空的。</summary>
        public Range Range
        {
            get
            {
                AW.HeaderFooter hf = _section.HeadersFooters[_type];
                if (hf == null)
                {
                    hf = new AW.HeaderFooter(_doc.Doc, _type);
                    hf.AppendChild(new AW.Paragraph(_doc.Doc));
                    _section.AppendChild(hf);
                    _doc.Touch();
                }
                Story story = _doc.HeaderFooterStory(hf);
                return new RangeObject(story, 0, story.Length);
            }
        }
    }

    internal sealed class HeadersFootersObject : HeadersFooters
    {
        private readonly DocumentObject _doc;
        private readonly AW.Section _section;
        private readonly bool _headers;

        internal HeadersFootersObject(DocumentObject doc, AW.Section section, bool headers)
        {
            _doc = doc;
            _section = section;
            _headers = headers;
        }

        public HeaderFooter this[WdHeaderFooterIndex Index]
        {
            get
            {
                HeaderFooterType type;
                switch (Index)
                {
                    case WdHeaderFooterIndex.wdHeaderFooterFirstPage: type = _headers ? HeaderFooterType.HeaderFirst : HeaderFooterType.FooterFirst; break;
                    case WdHeaderFooterIndex.wdHeaderFooterEvenPages: type = _headers ? HeaderFooterType.HeaderEven : HeaderFooterType.FooterEven; break;
                    default: type = _headers ? HeaderFooterType.HeaderPrimary : HeaderFooterType.FooterPrimary; break;
                }
                return new HeaderFooterObject(_doc, _section, type);
            }
        }
    }

    #endregion

    #region 字符、词、图形、目录及其他

    internal sealed class CharactersObject : Characters
    {
        private readonly Story _story;

        internal CharactersObject(Story story) { _story = story; }

        public int Count => _story.Length;
    }

    internal sealed class WordsObject : Words
    {
        internal WordsObject(DocumentObject doc) { Document = doc; }

        public Document Document { get; }
    }

    internal sealed class ShapeObject : Shape
    {
        private readonly AW.Drawing.Shape _shape;

        internal ShapeObject(AW.Drawing.Shape shape) { _shape = shape; }

        public MsoShapeType Type =>
            _shape.IsImage ? MsoShapeType.msoPicture : _shape.ShapeType == AW.Drawing.ShapeType.TextBox ? MsoShapeType.msoTextBox : MsoShapeType.msoAutoShape;
    }

    /// <summary>浮动图形（不随文字排列的）。</summary>
    internal sealed class ShapesObject : Shapes
    {
        private readonly DocumentObject _doc;

        internal ShapesObject(DocumentObject doc) { _doc = doc; }

        public IEnumerator GetEnumerator() => _doc.Doc.GetChildNodes(NodeType.Shape, true).Cast<AW.Drawing.Shape>()
            .Where(s => s.WrapType != AW.Drawing.WrapType.Inline).Select(s => new ShapeObject(s)).ToList().GetEnumerator();
    }

    /// <summary>嵌入文字中的图形。</summary>
    internal sealed class InlineShapesObject : InlineShapes
    {
    }

    /// <summary>目录（TOC 域）。</summary>
    internal sealed class TableOfContentsObject : TableOfContents
    {
        private readonly DocumentObject _doc;
        private readonly AW.Fields.Field _field;

        internal TableOfContentsObject(DocumentObject doc, AW.Fields.Field field)
        {
            _doc = doc;
            _field = field;
        }

        public Range Range
        {
            get
            {
                List<Piece> pieces = _doc.MainStory.Pieces;
                Piece s = pieces.First(p => p.Node == _field.Start);
                Piece e = pieces.FirstOrDefault(p => p.Node == _field.End) ?? s;
                return _doc.NewRange(s.Start, e.End);
            }
        }

        /// <summary>目录不重新生成（Aspose.Words 替身不重算域）。</summary>
        public void Update() { }
    }

    internal sealed class TablesOfContentsObject : TablesOfContents
    {
        private readonly DocumentObject _doc;

        internal TablesOfContentsObject(DocumentObject doc) { _doc = doc; }

        private List<TableOfContentsObject> List => _doc.Doc.Range.Fields.Where(f => f.Type == AW.Fields.FieldType.FieldTOC)
            .Select(f => new TableOfContentsObject(_doc, f)).ToList();

        public int Count => List.Count;
        public TableOfContents this[int Index] => Items.At(List, Index);
    }

    /// <summary>
    /// 内容控件：文档打开期间保存在内存中（Aspose.Words 替身不读写内容控件），其区域随编辑移动；
    /// 锁定内容（LockContents）的控件中的文字不能改动，锁定控件（LockContentControl）的控件不能删除。
    /// </summary>
    internal sealed class ContentControlObject : ContentControl
    {
        private readonly DocumentObject _doc;
        private readonly ContentControlListEntriesObject _entries = new ContentControlListEntriesObject();

        internal ContentControlObject(DocumentObject doc, RangeBase range)
        {
            _doc = doc;
            Place = new RangeObject(range.Story, range.StartPos, range.EndPos);
        }

        internal RangeObject Place { get; }
        public string Tag { get; set; }
        public string Title { get; set; }
        public Range Range => new RangeObject(Place.Story, Place.StartPos, Place.EndPos);
        public bool LockContents { get; set; }
        public bool LockContentControl { get; set; }
        public bool Checked { get; set; }
        public ContentControlListEntries DropdownListEntries => _entries;

        /// <summary>文字在控件中（插入点在控件内部，或删除的部分与控件重叠）。</summary>
        internal bool Covers(Story story, int start, int end) =>
            Place.Story == story && (start == end ? Place.StartPos < start && start < Place.EndPos : start < Place.EndPos && end > Place.StartPos);

        public void Delete(bool DeleteContents = false)
        {
            if (LockContentControl)
                throw ComErrors.Error("The content control cannot be deleted because it is locked.");
            if (DeleteContents)
            {
                if (LockContents)
                    throw ComErrors.Error("The contents of the content control cannot be deleted because they are locked.");
                Place.Story.Delete(Place.StartPos, Place.EndPos);
            }
            _doc.ContentControlList.Remove(this);
        }
    }

    internal sealed class ContentControlListEntryObject : ContentControlListEntry
    {
        internal string Text;
        internal string Value;
    }

    /// <summary>下拉列表的项，按 Index（从 1 起，0 为末尾）插入。</summary>
    internal sealed class ContentControlListEntriesObject : ContentControlListEntries
    {
        private readonly List<ContentControlListEntryObject> _items = new List<ContentControlListEntryObject>();

        public ContentControlListEntry Add(string Text, string Value = "", int Index = 0)
        {
            ContentControlListEntryObject entry = new ContentControlListEntryObject { Text = Text, Value = string.IsNullOrEmpty(Value) ? Text : Value };
            _items.Insert(Index < 1 || Index > _items.Count ? _items.Count : Index - 1, entry);
            return entry;
        }
    }

    /// <summary>文档的内容控件；选区的内容控件为选区之内的。</summary>
    internal sealed class ContentControlsObject : ContentControls
    {
        private readonly DocumentObject _doc;
        private readonly RangeBase _range;

        internal ContentControlsObject(DocumentObject doc, RangeBase range)
        {
            _doc = doc;
            _range = range;
        }

        private List<ContentControlObject> List => _doc.ContentControlList
            .Where(c => _range == null || (c.Place.Story == _range.Story && c.Place.StartPos >= _range.StartPos && c.Place.EndPos <= _range.EndPos))
            .OrderBy(c => c.Place.StartPos).ToList();

        public int Count => List.Count;

        /// <summary>在区域上建立内容控件（未给区域时取选区）。</summary>
        public ContentControl Add([Optional] WdContentControlType Type, [Optional] ref object Range)
        {
            RangeBase r = Range as RangeBase ?? _range ?? _doc.SelectionObject;
            ContentControlObject control = new ContentControlObject(_doc, r);
            _doc.ContentControlList.Add(control);
            return control;
        }

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>文档变量，保存在 Aspose.Words 替身文档的变量中（随 .docx 保存）。</summary>
    internal sealed class VariableObject : Variable
    {
        private readonly DocumentObject _doc;

        internal VariableObject(DocumentObject doc, string name)
        {
            _doc = doc;
            Name = name;
        }

        public string Name { get; }

        public string Value
        {
            get { return _doc.Doc.Variables[Name] ?? throw ComErrors.Error("Object has been deleted."); }
            set { _doc.Doc.Variables[Name] = value ?? string.Empty; _doc.Touch(); }
        }

        public void Delete()
        {
            _doc.Doc.Variables.Remove(Name);
            _doc.Touch();
        }
    }

    internal sealed class VariablesObject : Variables
    {
        private readonly DocumentObject _doc;

        internal VariablesObject(DocumentObject doc) { _doc = doc; }

        public int Count => _doc.Doc.Variables.Count;

        public Variable Add(string Name, ref object Value)
        {
            if (string.IsNullOrEmpty(Name) || _doc.Doc.Variables.Contains(Name))
                throw ComErrors.Error("This object already exists.");
            _doc.Doc.Variables.Add(Name, Arg.IsMissing(Value) ? string.Empty : Convert.ToString(Value));
            _doc.Touch();
            return new VariableObject(_doc, Name);
        }

        public IEnumerator GetEnumerator() =>
            _doc.Doc.Variables.Cast<DictionaryEntry>().Select(e => new VariableObject(_doc, (string)e.Key)).ToList().GetEnumerator();
    }

    /// <summary>文档的电子邮件设置（没有邮件程序，无成员）。</summary>
    internal sealed class EmailObject : Email
    {
    }

    #endregion
}
