// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): ranges and the selection over a story
// (see Story.cs), with their font, paragraph format, style and find/replace. A range keeps its place
// when text is inserted or deleted before it, as Word's ranges do.
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words;
using AW = Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>区域与选区的共同部分：所在故事及起止位置。</summary>
    internal abstract class RangeBase
    {
        protected RangeBase(Story story, int start, int end)
        {
            Story = story;
            StartPos = start;
            EndPos = end;
            story.Owner.Register(this);
        }

        internal Story Story { get; }
        internal int StartPos { get; private set; }
        internal int EndPos { get; private set; }
        internal DocumentObject Owner => Story.Owner;

        internal void SetBounds(int start, int end)
        {
            start = Story.Clamp(start);
            end = Story.Clamp(end);
            StartPos = Math.Min(start, end);
            EndPos = Math.Max(start, end);
        }

        public Application Application => Owner.App;
        public Document Document => Owner;

        public int Start
        {
            get => StartPos;
            set => SetBounds(value, Math.Max(value, EndPos));
        }

        public int End
        {
            get => EndPos;
            set => SetBounds(Math.Min(StartPos, value), value);
        }

        /// <summary>区域文字；赋值时替换区域内容，区域随后覆盖新文字。</summary>
        public string Text
        {
            get => Story.GetText(StartPos, EndPos);
            set
            {
                int start = StartPos;
                Story.Delete(StartPos, EndPos);
                int n = Story.Insert(start, value ?? string.Empty);
                SetBounds(start, start + n);
            }
        }

        public object Style
        {
            get
            {
                Span p = Story.ParagraphAt(StartPos);
                return p == null ? null : new StyleObject(Owner, ((AW.Paragraph)p.Node).ParagraphFormat.Style);
            }
        }

        /// <summary>为区域中的段落设置样式：内置样式（WdBuiltinStyle）、样式名或样式对象。</summary>
        public void set_Style(ref object Style)
        {
            AW.Style style = StylesObject.Resolve(Owner, Style);
            foreach (Span p in Story.ParagraphsIn(StartPos, EndPos))
                ((AW.Paragraph)p.Node).ParagraphFormat.StyleName = style.Name;
            Owner.Touch();
        }

        public Font Font => new FontObject(this);
        public ParagraphFormat ParagraphFormat => new ParagraphFormatObject(this);
        public Paragraphs Paragraphs => new ParagraphsObject(Story, StartPos, EndPos);
        public Bookmarks Bookmarks => new BookmarksObject(Owner, this);
        public Editors Editors => new EditorsObject(this);
        public Fields Fields => new FieldsObject(Story);
        public Tables Tables => new TablesObject(Story, StartPos, EndPos);

        public void InsertAfter(string Text)
        {
            int start = StartPos, end = EndPos;
            int n = Story.Insert(end, Text);
            SetBounds(start, end + n);
        }

        public void InsertParagraphAfter() => InsertAfter("\r");

        /// <summary>在区域前另起一段，区域随后包含新的段落标记。</summary>
        public void InsertParagraphBefore()
        {
            int start = StartPos, end = EndPos;
            int n = Story.Insert(start, "\r");
            SetBounds(start, end + n);
        }

        /// <summary>复制区域的文字到剪贴板（只有文字，没有格式）。</summary>
        public void Copy()
        {
            string text = Text;
            if (!string.IsNullOrEmpty(text))
                System.Windows.Forms.Clipboard.SetText(text);
        }

        /// <summary>删除区域；空区域删除其后的 Count 个字符。返回删除的单位数。</summary>
        public int Delete(ref object Unit, ref object Count)
        {
            if (EndPos > StartPos)
            {
                Story.Delete(StartPos, EndPos);
                SetBounds(StartPos, StartPos);
                return 1;
            }
            int count = Arg.IsMissing(Count) ? 1 : Convert.ToInt32(Count);
            return count > 0 ? Story.Delete(StartPos, StartPos + count) : Story.Delete(StartPos + count, StartPos);
        }
    }

    internal sealed class RangeObject : RangeBase, Range
    {
        internal RangeObject(Story story, int start, int end) : base(story, start, end) { }

        public Find Find => new FindObject(this, null);

        public void Select()
        {
            if (Story != Owner.MainStory)
                return;
            Owner.SelectionObject.SetBounds(StartPos, EndPos);
            Owner.SelectionObject.Changed();
        }
    }

    /// <summary>文档窗口中的选区。</summary>
    internal sealed class SelectionObject : RangeBase, Selection
    {
        private FindObject _find;

        internal SelectionObject(DocumentObject owner) : base(owner.MainStory, 0, 0) { }

        public Range Range => new RangeObject(Story, StartPos, EndPos);
        public Find Find => _find ?? (_find = new FindObject(null, this));
        public ContentControls ContentControls => new ContentControlsObject(Owner, this);

        /// <summary>选区改变：通知应用程序的 WindowSelectionChange。</summary>
        internal void Changed() => Owner.App.RaiseSelectionChange(this);

        private void MoveTo(int start, int end)
        {
            SetBounds(start, end);
            Changed();
        }

        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name)
        {
            int what = Arg.IsMissing(What) ? 1 : Convert.ToInt32(What);
            if (what == (int)WdGoToItem.wdGoToBookmark)
            {
                string name = Convert.ToString(Name);
                Tuple<string, int, int> bm = Story.Bookmarks().FirstOrDefault(b => string.Equals(b.Item1, name, StringComparison.OrdinalIgnoreCase));
                if (bm == null)
                    throw ComErrors.Error("The requested member of the collection does not exist.");
                MoveTo(bm.Item2, bm.Item3);
                return Range;
            }
            if (what == (int)WdGoToItem.wdGoToHeading)
            {
                List<int> headings = Owner.HeadingParagraphs().Select(p => p.Start).ToList();
                int which = Arg.IsMissing(Which) ? (int)WdGoToDirection.wdGoToNext : Convert.ToInt32(Which);
                int count = Arg.IsMissing(Count) ? 1 : Math.Max(1, Convert.ToInt32(Count));
                int? target = null;
                if (headings.Count > 0)
                {
                    switch (which)
                    {
                        case (int)WdGoToDirection.wdGoToFirst: target = headings[0]; break;
                        case (int)WdGoToDirection.wdGoToLast: target = headings[headings.Count - 1]; break;
                        case (int)WdGoToDirection.wdGoToPrevious:
                            List<int> before = headings.Where(h => h < StartPos).ToList();
                            if (before.Count > 0) target = before[Math.Max(0, before.Count - count)];
                            break;
                        default:
                            List<int> after = headings.Where(h => h > StartPos).ToList();
                            if (after.Count > 0) target = after[Math.Min(after.Count, count) - 1];
                            break;
                    }
                }
                if (target.HasValue)
                    MoveTo(target.Value, target.Value);
                return Range;
            }
            return Range;
        }

        public int HomeKey(ref object Unit, ref object Extend)
        {
            int target = IsStory(Unit) ? 0 : Story.ParagraphAt(StartPos).Start;
            return Jump(target, Extend, true);
        }

        public int EndKey(ref object Unit, ref object Extend)
        {
            int target = IsStory(Unit) ? Math.Max(0, Story.Length - 1) : Math.Max(0, Story.ParagraphAt(EndPos).End - 1);
            return Jump(target, Extend, false);
        }

        private static bool IsStory(object unit) => !Arg.IsMissing(unit) && Convert.ToInt32(unit) == (int)WdUnits.wdStory;

        private int Jump(int target, object extend, bool home)
        {
            int old = home ? StartPos : EndPos;
            bool ext = !Arg.IsMissing(extend) && Convert.ToInt32(extend) == (int)WdMovementType.wdExtend;
            if (ext) MoveTo(home ? target : StartPos, home ? EndPos : target);
            else MoveTo(target, target);
            return Math.Abs(old - target);
        }

        public int MoveLeft(ref object Unit, ref object Count, ref object Extend) => Move(-(Arg.IsMissing(Count) ? 1 : Convert.ToInt32(Count)), Extend);

        public int MoveRight(ref object Unit, ref object Count, ref object Extend) => Move(Arg.IsMissing(Count) ? 1 : Convert.ToInt32(Count), Extend);

        /// <summary>按字符移动光标；有选中内容时先折叠到其一端（算作一步）。</summary>
        private int Move(int count, object extend)
        {
            bool ext = !Arg.IsMissing(extend) && Convert.ToInt32(extend) == (int)WdMovementType.wdExtend;
            if (ext)
            {
                MoveTo(StartPos, EndPos + count);
                return Math.Abs(count);
            }
            int pos = count < 0 ? StartPos : EndPos;
            int steps = Math.Abs(count);
            if (EndPos > StartPos)
                steps--;
            int target = Story.Clamp(pos + Math.Sign(count) * steps);
            MoveTo(target, target);
            return Math.Abs(count);
        }

        public new int Delete(ref object Unit, ref object Count)
        {
            int n = base.Delete(ref Unit, ref Count);
            Changed();
            return n;
        }

        public void WholeStory() => MoveTo(0, Story.Length);

        /// <summary>在光标处另起一段（替换选中内容），光标移到新段开头。</summary>
        public void TypeParagraph()
        {
            Text = "\r";
            SetBounds(EndPos, EndPos);
        }

        /// <summary>清除选中文字的格式（光标处没有文字，不改动已有文字）。</summary>
        public void ClearFormatting()
        {
            if (EndPos == StartPos)
                return;
            foreach (AW.Run r in Story.RunsIn(StartPos, EndPos))
                r.Font.ClearFormatting();
            Owner.Touch();
        }

        /// <summary>在光标处插入另一文档的正文，光标移到其后。</summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            AW.Document src = new AW.Document(FileName);
            InsertWithBuilder(builder => builder.InsertDocument(src, ImportFormatMode.KeepSourceFormatting));
        }

        /// <summary>以剪贴板上的文字替换选中内容，光标移到其后。</summary>
        public void PasteAndFormat(WdRecoveryType Type)
        {
            Text = System.Windows.Forms.Clipboard.GetText();
            MoveTo(EndPos, EndPos);
        }

        /// <summary>在光标处插入分节符（连续）或分页符，光标移到其后。</summary>
        public void InsertBreak(ref object Type)
        {
            bool continuous = !Arg.IsMissing(Type) && Convert.ToInt32(Type) == (int)WdBreakType.wdSectionBreakContinuous;
            InsertWithBuilder(builder => builder.InsertBreak(continuous ? BreakType.SectionBreakContinuous : BreakType.PageBreak));
        }

        private void InsertWithBuilder(Action<DocumentBuilder> insert)
        {
            Story.Delete(StartPos, EndPos);
            int start = StartPos, length = Story.Length;
            Owner.CheckEditable(Story, start, start);
            Story.InsertPoint(start, out AW.Paragraph para, out Node before);
            DocumentBuilder builder = new DocumentBuilder(Owner.Doc);
            if (before != null) builder.MoveTo(before); else builder.MoveTo(para);
            insert(builder);
            Owner.Touch();
            int added = Story.Length - length;
            Owner.Shift(Story, start, added);
            SetBounds(start + added, start + added);
        }

        /// <summary>
        /// 插入交叉引用：引用标题时在标题文字上加一个隐藏书签（_Ref...），插入引用它的 REF 域，
        /// 域结果是标题文字。
        /// </summary>
        public void InsertCrossReference(ref object ReferenceType, WdReferenceKind ReferenceKind, ref object ReferenceItem,
            ref object InsertAsHyperlink, ref object IncludePosition, ref object SeparateNumbers, ref object SeparatorString)
        {
            int type = Convert.ToInt32(ReferenceType);
            string bookmark;
            string text;
            if (type == (int)WdReferenceType.wdRefTypeHeading)
            {
                List<Span> headings = Owner.HeadingParagraphs();
                Span heading = ReferenceItem is string s
                    ? headings.FirstOrDefault(h => Story.GetText(h.Start, h.End).TrimEnd('\r', '\a') == s)
                    : headings.ElementAtOrDefault(Convert.ToInt32(ReferenceItem) - 1);
                if (heading == null)
                    throw ComErrors.Error("The requested member of the collection does not exist.");
                text = Story.GetText(heading.Start, heading.End).TrimEnd('\r', '\a');
                bookmark = "_Ref" + Math.Abs((heading.Node.GetHashCode() ^ text.GetHashCode()) % 1000000000);
                if (Owner.Doc.Range.Bookmarks[bookmark] == null)
                    Story.AddBookmark(bookmark, heading.Start, heading.Start + text.Length);
            }
            else
            {
                bookmark = Convert.ToString(ReferenceItem);
                Tuple<string, int, int> bm = Story.Bookmarks().FirstOrDefault(b => b.Item1 == bookmark);
                if (bm == null)
                    throw ComErrors.Error("The requested member of the collection does not exist.");
                text = Story.GetText(bm.Item2, bm.Item3);
            }
            bool hyperlink = !Arg.IsMissing(InsertAsHyperlink) && Convert.ToBoolean(InsertAsHyperlink);
            int added = FieldsObject.InsertField(Story, StartPos, "REF " + bookmark + (hyperlink ? " \\h" : string.Empty), text);
            SetBounds(StartPos + added, StartPos + added);
        }
    }

    /// <summary>区域的文字格式：读取第一段文字，设置时作用于区域内的全部文字。</summary>
    internal sealed class FontObject : Font
    {
        private readonly RangeBase _range;

        internal FontObject(RangeBase range) { _range = range; }

        private List<Run> Runs => _range.Story.RunsIn(_range.StartPos, _range.EndPos);
        private AW.Font First => Runs.FirstOrDefault()?.Font;

        /// <summary>设置区域内文字的格式；空区域没有文字可设。</summary>
        private void Apply(Action<AW.Font> set)
        {
            if (_range.EndPos == _range.StartPos)
                return;
            foreach (AW.Run r in Runs)
                set(r.Font);
            _range.Owner.Touch();
        }

        public string Name { get => First?.Name ?? string.Empty; set => Apply(f => f.Name = value); }
        public float Size { get => (float)(First?.Size ?? 10.5); set => Apply(f => f.Size = value); }

        public int Bold
        {
            get => Tri(Runs.Select(r => r.Font.Bold));
            set { bool b = Toggle(value, Runs.All(r => r.Font.Bold)); Apply(f => f.Bold = b); }
        }

        public WdColor Color
        {
            get => First == null ? WdColor.wdColorAutomatic : ToWd(First.Color);
            set { System.Drawing.Color c = FromWd(value); Apply(f => f.Color = c); }
        }

        /// <summary>真 -1，假 0，混合 wdUndefined。</summary>
        private static int Tri(IEnumerable<bool> values)
        {
            List<bool> list = values.Distinct().ToList();
            if (list.Count > 1) return (int)WdConstants.wdUndefined;
            return list.Count == 1 && list[0] ? -1 : 0;
        }

        private static bool Toggle(int value, bool current) => value == (int)WdConstants.wdToggle ? !current : value != 0;

        internal static WdColor ToWd(System.Drawing.Color c) => c.IsEmpty ? WdColor.wdColorAutomatic : (WdColor)(c.R | (c.G << 8) | (c.B << 16));

        internal static System.Drawing.Color FromWd(WdColor value)
        {
            if (value == WdColor.wdColorAutomatic) return System.Drawing.Color.Empty;
            int v = (int)value;
            return System.Drawing.Color.FromArgb(v & 0xFF, (v >> 8) & 0xFF, (v >> 16) & 0xFF);
        }
    }

    /// <summary>区域中各段落的格式。</summary>
    internal sealed class ParagraphFormatObject : ParagraphFormat
    {
        private readonly RangeBase _range;

        internal ParagraphFormatObject(RangeBase range) { _range = range; }

        public WdParagraphAlignment Alignment
        {
            get
            {
                Span p = _range.Story.ParagraphAt(_range.StartPos);
                switch (((AW.Paragraph)p.Node).ParagraphFormat.Alignment)
                {
                    case ParagraphAlignment.Center: return WdParagraphAlignment.wdAlignParagraphCenter;
                    case ParagraphAlignment.Right: return WdParagraphAlignment.wdAlignParagraphRight;
                    case ParagraphAlignment.Justify: return WdParagraphAlignment.wdAlignParagraphJustify;
                    default: return WdParagraphAlignment.wdAlignParagraphLeft;
                }
            }
            set
            {
                ParagraphAlignment a = value == WdParagraphAlignment.wdAlignParagraphCenter ? ParagraphAlignment.Center
                    : value == WdParagraphAlignment.wdAlignParagraphRight ? ParagraphAlignment.Right
                    : value == WdParagraphAlignment.wdAlignParagraphJustify ? ParagraphAlignment.Justify : ParagraphAlignment.Left;
                foreach (Span p in _range.Story.ParagraphsIn(_range.StartPos, _range.EndPos))
                    ((AW.Paragraph)p.Node).ParagraphFormat.Alignment = a;
                _range.Owner.Touch();
            }
        }
    }

    /// <summary>
    /// 查找与替换。区域上的查找在区域内进行，找到时区域变为找到的文字；选区上的查找从选区末尾
    /// 向后（Wrap 为 wdFindContinue 时回到开头继续），找到时选中它。未给出 Replace 时只查找不替换。
    /// </summary>
    internal sealed class FindObject : Find
    {
        private readonly RangeObject _range;
        private readonly SelectionObject _selection;

        internal FindObject(RangeObject range, SelectionObject selection)
        {
            _range = range;
            _selection = selection;
        }

        private RangeBase Target => (RangeBase)_range ?? _selection;

        public string Text { get; set; } = string.Empty;

        public void ClearFormatting() { }

        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = Arg.IsMissing(FindText) ? Text : Convert.ToString(FindText);
            if (string.IsNullOrEmpty(find))
                return false;
            bool matchCase = !Arg.IsMissing(MatchCase) && Convert.ToBoolean(MatchCase);
            bool wholeWord = !Arg.IsMissing(MatchWholeWord) && Convert.ToBoolean(MatchWholeWord);
            bool forward = Arg.IsMissing(Forward) || Convert.ToBoolean(Forward);
            WdFindWrap wrap = Arg.IsMissing(Wrap) ? WdFindWrap.wdFindStop : (WdFindWrap)Convert.ToInt32(Wrap);
            string replaceWith = Arg.IsMissing(ReplaceWith) ? string.Empty : Convert.ToString(ReplaceWith);
            WdReplace replace = Arg.IsMissing(Replace) ? WdReplace.wdReplaceNone : (WdReplace)Convert.ToInt32(Replace);

            RangeBase target = Target;
            Story story = target.Story;
            int from, to;
            if (_range != null)
            {
                from = target.StartPos;
                to = target.EndPos;
            }
            else
            {
                from = forward ? target.EndPos : 0;
                to = forward ? story.Length : target.StartPos;
            }
            StringComparison cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            if (replace == WdReplace.wdReplaceAll)
            {
                if (_selection != null && wrap == WdFindWrap.wdFindContinue)
                {
                    from = 0;
                    to = story.Length;
                }
                int count = 0, pos = from;
                while (true)
                {
                    int hit = Search(story.Text, find, pos, to, true, cmp, wholeWord);
                    if (hit < 0) break;
                    story.Delete(hit, hit + find.Length);
                    int n = story.Insert(hit, replaceWith);
                    to += n - find.Length;
                    pos = hit + n;
                    count++;
                }
                return count > 0;
            }

            int found = Search(story.Text, find, from, to, forward, cmp, wholeWord);
            if (found < 0 && _selection != null && wrap == WdFindWrap.wdFindContinue)
                found = forward ? Search(story.Text, find, 0, story.Length, true, cmp, wholeWord)
                                : Search(story.Text, find, 0, story.Length, false, cmp, wholeWord);
            if (found < 0)
                return false;
            int end = found + find.Length;
            if (replace == WdReplace.wdReplaceOne)
            {
                story.Delete(found, end);
                end = found + story.Insert(found, replaceWith);
            }
            target.SetBounds(found, end);
            _selection?.Changed();
            return true;
        }

        private static int Search(string text, string find, int from, int to, bool forward, StringComparison cmp, bool wholeWord)
        {
            from = Math.Max(0, from);
            to = Math.Min(text.Length, to);
            if (forward)
            {
                for (int i = text.IndexOf(find, from, cmp); i >= 0 && i + find.Length <= to; i = text.IndexOf(find, i + 1, cmp))
                    if (!wholeWord || IsWord(text, i, find.Length)) return i;
            }
            else
            {
                for (int i = to - find.Length; i >= from; i--)
                    if (string.Compare(text, i, find, 0, find.Length, cmp) == 0 && (!wholeWord || IsWord(text, i, find.Length))) return i;
            }
            return -1;
        }

        /// <summary>整词：前后不是西文字母、数字或下划线（中文不分词，不受此限）。</summary>
        private static bool IsWord(string text, int i, int length) =>
            (i == 0 || !IsWordChar(text[i - 1])) && (i + length >= text.Length || !IsWordChar(text[i + length]));

        private static bool IsWordChar(char c) => c < 128 && (char.IsLetterOrDigit(c) || c == '_');
    }

    /// <summary>样式；NameLocal 为样式名（“Normal”“Heading 1”……，与 .docx 中的名称相同）。</summary>
    internal sealed class StyleObject : Style
    {
        private readonly DocumentObject _doc;
        internal readonly AW.Style Inner;

        internal StyleObject(DocumentObject doc, AW.Style style)
        {
            _doc = doc;
            Inner = style;
        }

        public Application Application => _doc.App;
        public string NameLocal => Inner?.Name ?? string.Empty;
    }
}
