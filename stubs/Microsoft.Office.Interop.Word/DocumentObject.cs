// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): a Word document. Its content is an
// Aspose.Words stand-in document (.docx read and written through NPOI, PDF and HTML through that
// stand-in); ranges, the selection, bookmarks, editors, protection and custom properties work on it as
// Word's do. What needs Word's own screen or printer (print, preview, dialogs, views) only keeps its
// settings, and Undo/Redo have no history (they report that nothing was undone).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Words;
using Microsoft.Office.Core;
using AW = Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>打开或新建的文档（公开只为 new Document() 的 DocumentClass 由此派生）。</summary>
    public class DocumentObject : Document
    {
        private readonly ApplicationClass _app;
        private readonly List<WeakReference<RangeBase>> _ranges = new List<WeakReference<RangeBase>>();
        private readonly Dictionary<Aspose.Words.HeaderFooter, Story> _hfStories = new Dictionary<Aspose.Words.HeaderFooter, Story>();
        private string _fullName;
        private string _protectionPassword;
        private readonly WindowObject _window;
        private readonly CommandBars _commandBars = new CommandBars();

        internal DocumentObject(ApplicationClass app, AW.Document doc, string fullName, bool readOnly)
        {
            _app = app;
            Doc = doc;
            _fullName = fullName;
            ReadOnly = readOnly;
            MainStory = new Story(this, () => Doc.Sections.ToArray().Select(s => (CompositeNode)s.Body).Where(b => b != null));
            _window = new WindowObject(this);
            Saved = true;
        }

        internal AW.Document Doc { get; private set; }
        internal int Version { get; private set; }
        internal Story MainStory { get; }
        internal ApplicationClass App => _app;
        internal List<ContentControlObject> ContentControlList { get; } = new List<ContentControlObject>();
        internal SelectionObject SelectionObject => _window.SelectionObject;

        /// <summary>内容改变：位置表重建。</summary>
        internal void Touch()
        {
            Version++;
            Saved = false;
        }

        internal void Register(RangeBase range)
        {
            if (_ranges.Count > 256)
                _ranges.RemoveAll(w => !w.TryGetTarget(out _));
            _ranges.Add(new WeakReference<RangeBase>(range));
        }

        /// <summary>在 pos 处插入（delta &gt; 0）或删除（delta &lt; 0）之后，移动同一故事中的各区域。</summary>
        internal void Shift(Story story, int pos, int delta)
        {
            foreach (WeakReference<RangeBase> w in _ranges.ToList())
            {
                if (!w.TryGetTarget(out RangeBase r) || r.Story != story)
                    continue;
                r.SetBounds(Move(r.StartPos, pos, delta, r.StartPos == r.EndPos), Move(r.EndPos, pos, delta, true));
            }
        }

        private static int Move(int x, int pos, int delta, bool atPosMoves)
        {
            if (delta >= 0)
                return x > pos || (x == pos && atPosMoves) ? x + delta : x;
            int end = pos - delta;
            if (x <= pos) return x;
            if (x >= end) return x + delta;
            return pos;
        }

        /// <summary>
        /// 受保护的文档（修订保护除外）只能在“每个人”可编辑的区域内改动，否则与 Word 一样报错。
        /// </summary>
        internal void CheckEditable(Story story, int start, int end)
        {
            if (ContentControlList.Any(c => c.LockContents && c.Covers(story, start, end)))
                throw ComErrors.Error("This content control's contents are locked and cannot be edited.");
            if (Doc.ProtectionType == AW.ProtectionType.NoProtection || Doc.ProtectionType == AW.ProtectionType.AllowOnlyRevisions)
                return;
            if (story.EditableRanges().Any(e => e.Item1.EditableRange.EditorGroup == EditorType.Everyone && e.Item2 <= start && end <= e.Item3))
                return;
            throw ComErrors.Error("This method or property is not available because the object refers to a protected area of the document.");
        }

        internal void RemoveBookmark(string name)
        {
            AW.Bookmark bm = Doc.Range.Bookmarks[name];
            if (bm != null)
            {
                bm.Remove();
                Touch();
            }
        }

        internal Story HeaderFooterStory(Aspose.Words.HeaderFooter hf)
        {
            if (!_hfStories.TryGetValue(hf, out Story story))
                _hfStories[hf] = story = new Story(this, () => new CompositeNode[] { hf });
            return story;
        }

        internal RangeObject NewRange(int start, int end) => new RangeObject(MainStory, start, end);

        #region 文档

        public Application Application => _app;
        public string FullName => _fullName;
        public Window ActiveWindow => _window;
        public Windows Windows { get; } = new WindowsObject();
        public Range Content => NewRange(0, MainStory.Length);
        public Bookmarks Bookmarks => new BookmarksObject(this, null);
        public Paragraphs Paragraphs => new ParagraphsObject(MainStory, 0, int.MaxValue);
        public Sections Sections => new SectionsObject(this);
        public Tables Tables => new TablesObject(MainStory, 0, int.MaxValue);
        public TablesOfContents TablesOfContents => new TablesOfContentsObject(this);
        public Fields Fields => new FieldsObject(MainStory);
        public Styles Styles => new StylesObject(this);
        public Characters Characters => new CharactersObject(MainStory);
        public Words Words => new WordsObject(this);
        public Shapes Shapes => new ShapesObject(this);
        public InlineShapes InlineShapes { get; } = new InlineShapesObject();
        public ContentControls ContentControls => new ContentControlsObject(this, null);
        public Variables Variables => new VariablesObject(this);
        public Email Email { get; } = new EmailObject();
        public CommandBars CommandBars => _commandBars;
        public object AttachedTemplate { get; } = new TemplateObject("Normal.dotm");
        public bool ReadOnly { get; private set; }
        public bool HasPassword => false;
        internal bool Saved { get; set; }
        public bool TrackRevisions { get => Doc.TrackRevisions; set => Doc.TrackRevisions = value; }
        public bool ShowRevisions { get; set; } = true;
        public bool FormsDesign { get; private set; }

        /// <summary>自定义文档属性（调用者以后期绑定使用：Item、Add，及属性的 Delete）。</summary>
        public object CustomDocumentProperties => new DocumentProperties(
            () => Doc.CustomDocumentProperties.Select(p => p.Name).ToList(),
            (name, value) => { SetProperty(name, value); Touch(); },
            name => { Doc.CustomDocumentProperties.Remove(name); Touch(); });

        private void SetProperty(string name, object value)
        {
            AW.Properties.CustomDocumentProperties props = Doc.CustomDocumentProperties;
            props.Remove(name);
            switch (value)
            {
                case bool b: props.Add(name, b); break;
                case int i: props.Add(name, i); break;
                case DateTime d: props.Add(name, d); break;
                case double f: props.Add(name, f); break;
                default: props.Add(name, Convert.ToString(value)); break;
            }
        }

        public WdProtectionType ProtectionType
        {
            get
            {
                switch (Doc.ProtectionType)
                {
                    case AW.ProtectionType.AllowOnlyRevisions: return WdProtectionType.wdAllowOnlyRevisions;
                    case AW.ProtectionType.AllowOnlyComments: return WdProtectionType.wdAllowOnlyComments;
                    case AW.ProtectionType.AllowOnlyFormFields: return WdProtectionType.wdAllowOnlyFormFields;
                    case AW.ProtectionType.ReadOnly: return WdProtectionType.wdAllowOnlyReading;
                    default: return WdProtectionType.wdNoProtection;
                }
            }
        }

        public Range Range(ref object Start, ref object End)
        {
            int length = MainStory.Length;
            int s = Arg.IsMissing(Start) ? 0 : Convert.ToInt32(Start);
            int e = Arg.IsMissing(End) ? length : Convert.ToInt32(End);
            if (s < 0 || e < 0 || s > length || e > length)
                throw ComErrors.Error("Value out of range");
            return NewRange(Math.Min(s, e), Math.Max(s, e));
        }

        public void Activate() => _app.Activate(this);

        #endregion

        #region 保护

        public void Protect(WdProtectionType Type, ref object NoReset, ref object Password, ref object UseIRM, ref object EnforceStyleLock)
        {
            if (Doc.ProtectionType != AW.ProtectionType.NoProtection)
                throw ComErrors.Error("This method or property is not available because the document is already protected.");
            string password = Arg.IsMissing(Password) ? null : Convert.ToString(Password);
            switch (Type)
            {
                case WdProtectionType.wdNoProtection: return;
                case WdProtectionType.wdAllowOnlyRevisions: Doc.Protect(AW.ProtectionType.AllowOnlyRevisions, password); break;
                case WdProtectionType.wdAllowOnlyComments: Doc.Protect(AW.ProtectionType.AllowOnlyComments, password); break;
                case WdProtectionType.wdAllowOnlyFormFields: Doc.Protect(AW.ProtectionType.AllowOnlyFormFields, password); break;
                default: Doc.Protect(AW.ProtectionType.ReadOnly, password); break;
            }
            _protectionPassword = password;
            Touch();
        }

        public void Unprotect(ref object Password)
        {
            if (Doc.ProtectionType == AW.ProtectionType.NoProtection)
                throw ComErrors.Error("This method or property is not available because the document is not protected.");
            string password = Arg.IsMissing(Password) ? null : Convert.ToString(Password);
            if (!string.IsNullOrEmpty(_protectionPassword) && password != _protectionPassword)
                throw ComErrors.Error("The password is incorrect.");
            Doc.Unprotect();
            _protectionPassword = null;
            Touch();
        }

        #endregion

        #region 保存与关闭

        public void Save()
        {
            if (!Path.IsPathRooted(_fullName))
                throw ComErrors.Error("The document has not been saved yet; use SaveAs.");
            SaveTo(_fullName, null);
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            SaveAs(FileName, FileFormat);
        }

        public void SaveAs2000(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            SaveAs(FileName, FileFormat);
        }

        /// <summary>以后期绑定调用的另存为（文件名、格式，其余取默认）。</summary>
        public void SaveAs(object FileName, object FileFormat = null)
        {
            string file = Arg.IsMissing(FileName) ? _fullName : Convert.ToString(FileName);
            SaveTo(file, Arg.IsMissing(FileFormat) ? (WdSaveFormat?)null : (WdSaveFormat)Convert.ToInt32(FileFormat));
            _fullName = Path.GetFullPath(file);
            ReadOnly = false;
        }

        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks,
            ref object CompatibilityMode)
        {
            SaveAs(FileName, FileFormat);
        }

        /// <summary>Word 2010 起的另存为，以后期绑定调用。</summary>
        public void SaveAs2(object FileName, object FileFormat = null) => SaveAs(FileName, FileFormat);

        private void SaveTo(string file, WdSaveFormat? format)
        {
            if (string.IsNullOrEmpty(file))
                throw ComErrors.Error("The file name is empty.");
            Doc.Save(file, ToSaveFormat(file, format));
            Saved = true;
        }

        private static SaveFormat ToSaveFormat(string file, WdSaveFormat? format)
        {
            switch (format)
            {
                case WdSaveFormat.wdFormatDocument: return SaveFormat.Doc;
                case WdSaveFormat.wdFormatXMLDocument:
                case WdSaveFormat.wdFormatDocumentDefault: return SaveFormat.Docx;
                case WdSaveFormat.wdFormatHTML:
                case WdSaveFormat.wdFormatFilteredHTML: return SaveFormat.Html;
                case WdSaveFormat.wdFormatText: return SaveFormat.Text;
                case WdSaveFormat.wdFormatPDF: return SaveFormat.Pdf;
            }
            SaveFormat byName = FileFormatUtil.ExtensionToSaveFormat(Path.GetExtension(file));
            return byName == SaveFormat.Unknown ? SaveFormat.Docx : byName;
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item,
            bool IncludeDocProps, bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, ref object FixedFormatExtClassPtr)
        {
            Doc.Save(OutputFileName, ExportFormat == WdExportFormat.wdExportFormatXPS ? SaveFormat.Xps : SaveFormat.Pdf);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (!Arg.IsMissing(SaveChanges) && Convert.ToInt32(SaveChanges) == (int)WdSaveOptions.wdSaveChanges && !Saved)
                Save();
            _app.Remove(this);
        }

        /// <summary>从磁盘重新读入文档。</summary>
        public void Reload()
        {
            if (!File.Exists(_fullName))
                return;
            Doc = new AW.Document(_fullName);
            Touch();
            Saved = true;
            SelectionObject.SetBounds(0, 0);
        }

        /// <summary>以指定编码重新读入：文档文件自带编码，与 Reload 相同。</summary>
        public void ReloadAs(MsoEncoding Encoding) => Reload();

        #endregion

        #region 其他

        public bool Undo(ref object Times) => false;
        public bool Redo(ref object Times) => false;
        public void UndoClear() { }
        public void ToggleFormsDesign() => FormsDesign = !FormsDesign;

        /// <summary>可交叉引用的项：标题（段落文字）或书签名，下标从 1 起，与 Word 相同。</summary>
        public object GetCrossReferenceItems(ref object ReferenceType)
        {
            List<string> items = CrossReferenceItems(ReferenceType);
            Array array = Array.CreateInstance(typeof(string), new[] { items.Count }, new[] { 1 });
            for (int i = 0; i < items.Count; i++)
                array.SetValue(items[i], i + 1);
            return array;
        }

        internal List<string> CrossReferenceItems(object referenceType)
        {
            int type = referenceType is string ? -1 : Convert.ToInt32(referenceType);
            if (type == (int)WdReferenceType.wdRefTypeHeading)
                return HeadingParagraphs().Select(p => MainStory.GetText(p.Start, p.End).TrimEnd('\r', '\a')).ToList();
            if (type == (int)WdReferenceType.wdRefTypeBookmark)
                return MainStory.Bookmarks().Select(b => b.Item1).Where(n => !n.StartsWith("_")).ToList();
            return new List<string>();
        }

        /// <summary>大纲级别为 1–9 的段落。</summary>
        internal List<Span> HeadingParagraphs() =>
            MainStory.Paragraphs.Where(p => ParagraphObject.LevelOf((AW.Paragraph)p.Node) != WdOutlineLevel.wdOutlineLevelBodyText).ToList();

        // 以下需要 Word 自己的窗口、打印机或邮件，这里没有：只让调用者的代码走下去。
        public void Merge(string FileName, ref object MergeTarget, ref object DetectFormatChanges, ref object UseFormattingFrom, ref object AddToRecentFiles) { }
        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile,
            ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn,
            ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight) { }
        public void PrintPreview() { }
        public void ClosePrintPreview() { }
        public void WebPagePreview() { }
        public void ViewCode() { }
        public void Post() { }

        #endregion
    }

    /// <summary>new Document()：在运行中的 Word（最近创建的应用程序，没有时新建一个）里新建的空文档。</summary>
    public sealed class DocumentClass : DocumentObject
    {
        public DocumentClass() : base(ApplicationClass.Current, new AW.Document(), ApplicationClass.Current.NextUntitled(), false)
        {
            App.Adopt(this);
        }
    }

    internal static class Arg
    {
        /// <summary>COM 的可选参数：未给出（Type.Missing）或 null。</summary>
        internal static bool IsMissing(object value) => value == null || value is System.Reflection.Missing;
    }
}
