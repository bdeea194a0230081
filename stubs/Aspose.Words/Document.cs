// Stand-in for Aspose.Words (a paid library that is not used here): the document, loading and
// saving. Only the members that the parts call. .docx is read and written through NPOI's XWPF,
// PDF is laid out plainly through PDFsharp, HTML and text are written directly. Old binary .doc
// files can't be read by any served package: loading one throws UnsupportedFileFormatException,
// and saving as .doc writes the .docx package, which Word and WPS open as well.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Properties;
using Aspose.Words.Saving;

namespace Aspose.Words
{
    public enum SaveFormat { Unknown = 0, Doc = 10, Dot = 11, Docx = 20, Docm = 21, Dotx = 22, Dotm = 23, FlatOpc = 24, Rtf = 30, WordML = 31, Html = 50, Mhtml = 51, Epub = 52, Odt = 60, Ott = 61, Text = 70, Xps = 100, Pdf = 40, Tiff = 101, Png = 102, Bmp = 103, Jpeg = 104 }
    public enum LoadFormat { Auto = 0, Doc = 10, Dot = 11, DocPreWord60 = 12, Docx = 20, Docm = 21, Dotx = 22, Dotm = 23, FlatOpc = 24, Rtf = 30, WordML = 31, Html = 50, Mhtml = 51, Odt = 60, Ott = 61, Text = 62, Unknown = 255 }
    public enum ImportFormatMode { UseDestinationStyles, KeepSourceFormatting, KeepDifferentStyles }
    public enum ProtectionType { AllowOnlyRevisions = 0, AllowOnlyComments = 1, AllowOnlyFormFields = 2, ReadOnly = 3, NoProtection = -1 }
    public enum WarningType { DataLossCategory = 0xFF, DataLoss = 1, MajorFormattingLoss = 2, MinorFormattingLoss = 4, FontSubstitution = 8, UnexpectedContent = 0x100 }
    public enum WarningSource { Unknown, Docx, Pdf, Layout }

    /// <summary>加载或保存时的警告。</summary>
    public class WarningInfo
    {
        internal WarningInfo(WarningType type, string description) { WarningType = type; Description = description; }
        public WarningType WarningType { get; }
        public string Description { get; }
        public WarningSource Source => WarningSource.Unknown;
    }

    /// <summary>接收警告的回调。</summary>
    public interface IWarningCallback
    {
        void Warning(WarningInfo info);
    }

    /// <summary>文件格式不被支持。</summary>
    public class UnsupportedFileFormatException : Exception
    {
        public UnsupportedFileFormatException(string message) : base(message) { }
    }

    /// <summary>文件已损坏。</summary>
    public class FileCorruptedException : Exception
    {
        public FileCorruptedException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// Aspose.Words 的授权：这里没有试用模式，任何授权文件都接受，不改变任何行为。
    /// </summary>
    public class License
    {
        private static bool _licensed;
        public void SetLicense(string licenseName) { _licensed = true; }
        public void SetLicense(Stream stream) { _licensed = true; }
        public bool IsLicensed => _licensed;
    }

    /// <summary>单位换算。</summary>
    public static class ConvertUtil
    {
        public static double MillimeterToPoint(double millimeters) => millimeters * 72.0 / 25.4;
        public static double InchToPoint(double inches) => inches * 72.0;
        public static double PointToInch(double points) => points / 72.0;
        public static double PixelToPoint(double pixels) => pixels * 72.0 / 96.0;
        public static double PixelToPoint(double pixels, double resolution) => pixels * 72.0 / resolution;
        public static double PointToPixel(double points) => points * 96.0 / 72.0;
        public static double PointToPixel(double points, double resolution) => points * resolution / 72.0;
    }

    /// <summary>文档变量（保存在 settings 的 docVars 中）。</summary>
    public class VariableCollection : IEnumerable
    {
        internal readonly SortedDictionary<string, string> items = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public int Count => items.Count;
        public string this[string name]
        {
            get => items.TryGetValue(name, out var v) ? v : null;
            set => items[name] = value;
        }
        public string this[int index] => items.Values.ElementAt(index);
        public void Add(string name, string value) { items[name] = value; }
        public bool Contains(string name) => items.ContainsKey(name);
        public int IndexOfKey(string name) => items.Keys.ToList().FindIndex(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
        public void Remove(string name) { items.Remove(name); }
        public void RemoveAt(int index) { items.Remove(items.Keys.ElementAt(index)); }
        public void Clear() { items.Clear(); }
        public IEnumerator GetEnumerator() => items.Select(kv => new DictionaryEntry(kv.Key, kv.Value)).ToList().GetEnumerator();
    }

    /// <summary>Word 文档。</summary>
    public class Document : DocumentBase
    {
        private static int _nextEditableId;
        internal int version;

        /// <summary>新建空文档：一节、一个空段落。</summary>
        public Document()
        {
            Init();
            var s = new Section(this);
            AppendChild(s);
            s.EnsureMinimum();
        }

        public Document(string fileName) : this(fileName, null) { }

        public Document(string fileName, Loading.LoadOptions loadOptions)
        {
            Init();
            if (!File.Exists(fileName)) throw new FileNotFoundException("The file was not found.", fileName);
            OriginalFileName = Path.GetFullPath(fileName);
            using (var fs = File.OpenRead(fileName)) Load(fs, loadOptions);
        }

        public Document(Stream stream) : this(stream, null) { }

        public Document(Stream stream, Loading.LoadOptions loadOptions)
        {
            Init();
            Load(stream, loadOptions);
        }

        private void Init()
        {
            Styles = new StyleCollection(this);
            Lists = new Lists.ListCollection(this);
            Variables = new VariableCollection();
            BuiltInDocumentProperties = new BuiltInDocumentProperties();
            CustomDocumentProperties = new CustomDocumentProperties();
            Revisions = new RevisionCollection(this);
        }

        private void Load(Stream stream, Loading.LoadOptions loadOptions)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            var bytes = ms.ToArray();
            var format = FileFormatUtil.Detect(bytes);
            switch (format)
            {
                case LoadFormat.Docx:
                    Io.DocxReader.Read(this, bytes);
                    break;
                case LoadFormat.Html:
                    AppendChild(new Section(this)).EnsureMinimum();
                    new DocumentBuilder(this).InsertHtml(Encoding.UTF8.GetString(bytes));
                    break;
                case LoadFormat.Text:
                    var s = AppendChild(new Section(this));
                    s.EnsureMinimum();
                    var b = new DocumentBuilder(this);
                    b.Write(Io.TextCodec.Decode(bytes).Replace("\r\n", "\r").Replace('\n', '\r'));
                    break;
                default:
                    throw new UnsupportedFileFormatException("Unsupported file format: " + format + ". Only OOXML documents, HTML and text can be read here.");
            }
            if (FirstSection == null) AppendChild(new Section(this)).EnsureMinimum();
            LoadFormat = format;
        }

        public override NodeType NodeType => NodeType.Document;
        internal override Node CloneCore()
        {
            var d = new Document(true);
            d.Styles.Import(Styles);
            foreach (var kv in Variables.items) d.Variables.Add(kv.Key, kv.Value);
            d.BuiltInDocumentProperties.CopyFrom(BuiltInDocumentProperties);
            d.CustomDocumentProperties.CopyFrom(CustomDocumentProperties);
            d.OriginalFileName = OriginalFileName;
            d.ProtectionType = ProtectionType;
            return d;
        }

        private Document(bool empty) { Init(); }

        /// <summary>复制整个文档。</summary>
        public Document Clone()
        {
            var d = (Document)CloneCore();
            foreach (var c in children) d.AppendChild(d.ImportNode(c, true));
            return d;
        }

        internal void Touch() { version++; }
        internal int NextEditableRangeId() => System.Threading.Interlocked.Increment(ref _nextEditableId);

        public string OriginalFileName { get; private set; }
        public LoadFormat LoadFormat { get; private set; } = LoadFormat.Docx;
        public SectionCollection Sections => new SectionCollection(this);
        public Section FirstSection => children.OfType<Section>().FirstOrDefault();
        public Section LastSection => children.OfType<Section>().LastOrDefault();
        public StyleCollection Styles { get; private set; }
        public Lists.ListCollection Lists { get; private set; }
        public VariableCollection Variables { get; private set; }
        public BuiltInDocumentProperties BuiltInDocumentProperties { get; private set; }
        public CustomDocumentProperties CustomDocumentProperties { get; private set; }
        public RevisionCollection Revisions { get; private set; }
        public Fonts.FontSettings FontSettings { get; set; }
        public IWarningCallback WarningCallback { get; set; }
        public ProtectionType ProtectionType { get; private set; } = ProtectionType.NoProtection;
        internal string ProtectionPassword { get; private set; }
        public bool HasRevisions => Revisions.Count > 0;
        public bool TrackRevisions { get; set; }

        /// <summary>按版面排出的页数。</summary>
        public int PageCount => Io.PdfLayout.Layout(this).Pages;

        public void Protect(ProtectionType type) { ProtectionType = type; ProtectionPassword = null; }
        public void Protect(ProtectionType type, string password) { ProtectionType = type; ProtectionPassword = password; }
        public void Unprotect() { ProtectionType = ProtectionType.NoProtection; ProtectionPassword = null; }
        public bool Unprotect(string password)
        {
            if (ProtectionPassword != null && ProtectionPassword != password) return false;
            Unprotect();
            return true;
        }

        /// <summary>域的结果在保存时按域代码算出；这里没有别的要更新。</summary>
        public void UpdateFields() { Range.UpdateFields(); }
        public void UpdatePageLayout() { }
        public void UpdateListLabels() { }
        public void UpdateTableLayout() { }
        public void AcceptAllRevisions() { Revisions.AcceptAll(); }
        public void RemoveMacros() { }

        /// <summary>把另一文档的各节追加到本文档末尾。</summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            Styles.Import(srcDoc.Styles);
            foreach (var s in srcDoc.Sections.ToArray()) AppendChild(ImportNode(s, true, importFormatMode));
        }

        /// <summary>与另一文档逐段比较，差别记为修订。</summary>
        public void Compare(Document document, string author, DateTime dateTime) => Compare(document, author, dateTime, new Comparing.CompareOptions());

        public void Compare(Document document, string author, DateTime dateTime, Comparing.CompareOptions options)
        {
            if (Revisions.Count > 0) throw new InvalidOperationException("Compared documents must not have revisions.");
            Revisions.Compare(this, document, author, dateTime, options ?? new Comparing.CompareOptions());
        }

        public void Accept(DocumentVisitor visitor) { visitor.Walk(this); }

        public void Save(string fileName) => Save(fileName, SaveOptions.CreateSaveOptions(FileFormatUtil.ExtensionToSaveFormat(Path.GetExtension(fileName))));
        public void Save(string fileName, SaveFormat saveFormat) => Save(fileName, SaveOptions.CreateSaveOptions(saveFormat));

        public void Save(string fileName, SaveOptions saveOptions)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) throw new DirectoryNotFoundException("Could not find a part of the path '" + fileName + "'.");
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) Save(fs, saveOptions);
        }

        public void Save(Stream stream, SaveFormat saveFormat) => Save(stream, SaveOptions.CreateSaveOptions(saveFormat));

        public void Save(Stream stream, SaveOptions saveOptions)
        {
            if (saveOptions == null) saveOptions = SaveOptions.CreateSaveOptions(SaveFormat.Docx);
            switch (saveOptions.SaveFormat)
            {
                case SaveFormat.Pdf:
                    Io.PdfLayout.Save(this, stream, saveOptions as PdfSaveOptions);
                    break;
                case SaveFormat.Html:
                case SaveFormat.Mhtml:
                    Io.HtmlWriter.Write(this, stream);
                    break;
                case SaveFormat.Text:
                    var t = Encoding.UTF8.GetBytes(ToString(SaveFormat.Text));
                    stream.Write(t, 0, t.Length);
                    break;
                case SaveFormat.Jpeg:
                case SaveFormat.Png:
                case SaveFormat.Bmp:
                case SaveFormat.Tiff:
                    Io.PdfLayout.SaveImage(this, stream, saveOptions as ImageSaveOptions ?? new ImageSaveOptions(saveOptions.SaveFormat));
                    break;
                default:
                    Io.DocxWriter.Write(this, stream);
                    break;
            }
        }

        internal void Warn(WarningType type, string description) => WarningCallback?.Warning(new WarningInfo(type, description));
    }

    /// <summary>只取文档文字与属性。</summary>
    public class PlainTextDocument
    {
        public PlainTextDocument(string fileName)
        {
            var doc = new Document(fileName);
            Text = doc.ToString(SaveFormat.Text);
            BuiltInDocumentProperties = doc.BuiltInDocumentProperties;
            CustomDocumentProperties = doc.CustomDocumentProperties;
        }

        public string Text { get; }
        public BuiltInDocumentProperties BuiltInDocumentProperties { get; }
        public CustomDocumentProperties CustomDocumentProperties { get; }
    }

    /// <summary>判断文件格式。</summary>
    public static class FileFormatUtil
    {
        internal static LoadFormat Detect(byte[] bytes)
        {
            if (bytes.Length >= 4 && bytes[0] == 0x50 && bytes[1] == 0x4B) return LoadFormat.Docx;
            if (bytes.Length >= 8 && bytes[0] == 0xD0 && bytes[1] == 0xCF && bytes[2] == 0x11 && bytes[3] == 0xE0) return LoadFormat.Doc;
            var head = Encoding.UTF8.GetString(bytes, 0, Math.Min(bytes.Length, 512)).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
            if (head.StartsWith("{\\rtf")) return LoadFormat.Rtf;
            if (head.StartsWith("<")) return head.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0 || head.StartsWith("<!DOCTYPE", StringComparison.OrdinalIgnoreCase) ? LoadFormat.Html : LoadFormat.WordML;
            if (bytes.Take(512).Any(b => b == 0)) return LoadFormat.Unknown;
            return LoadFormat.Text;
        }

        public static SaveFormat ExtensionToSaveFormat(string extension)
        {
            switch ((extension ?? string.Empty).TrimStart('.').ToLowerInvariant())
            {
                case "doc": return SaveFormat.Doc;
                case "dot": return SaveFormat.Dot;
                case "docm": return SaveFormat.Docm;
                case "dotx": return SaveFormat.Dotx;
                case "pdf": return SaveFormat.Pdf;
                case "htm":
                case "html": return SaveFormat.Html;
                case "txt": return SaveFormat.Text;
                case "jpg":
                case "jpeg": return SaveFormat.Jpeg;
                case "png": return SaveFormat.Png;
                case "bmp": return SaveFormat.Bmp;
                case "rtf": return SaveFormat.Rtf;
                default: return SaveFormat.Docx;
            }
        }
    }

    /// <summary>把一个文档的节点导入另一个文档。</summary>
    public class NodeImporter
    {
        private readonly DocumentBase _dst;
        private readonly ImportFormatMode _mode;

        public NodeImporter(DocumentBase srcDoc, DocumentBase dstDoc, ImportFormatMode importFormatMode)
        {
            _dst = dstDoc;
            _mode = importFormatMode;
            if (srcDoc is Document s && dstDoc is Document d) d.Styles.Import(s.Styles);
        }

        public Node ImportNode(Node srcNode, bool isImportChildren) => _dst.ImportNode(srcNode, isImportChildren, _mode);
    }

    public enum VisitorAction { Continue, SkipThisNode, Stop }

    /// <summary>遍历文档节点的访问者。</summary>
    public abstract class DocumentVisitor
    {
        public virtual VisitorAction VisitDocumentStart(Document doc) => VisitorAction.Continue;
        public virtual VisitorAction VisitDocumentEnd(Document doc) => VisitorAction.Continue;
        public virtual VisitorAction VisitSectionStart(Section section) => VisitorAction.Continue;
        public virtual VisitorAction VisitSectionEnd(Section section) => VisitorAction.Continue;
        public virtual VisitorAction VisitBodyStart(Body body) => VisitorAction.Continue;
        public virtual VisitorAction VisitBodyEnd(Body body) => VisitorAction.Continue;
        public virtual VisitorAction VisitHeaderFooterStart(HeaderFooter headerFooter) => VisitorAction.Continue;
        public virtual VisitorAction VisitHeaderFooterEnd(HeaderFooter headerFooter) => VisitorAction.Continue;
        public virtual VisitorAction VisitParagraphStart(Paragraph paragraph) => VisitorAction.Continue;
        public virtual VisitorAction VisitParagraphEnd(Paragraph paragraph) => VisitorAction.Continue;
        public virtual VisitorAction VisitTableStart(Tables.Table table) => VisitorAction.Continue;
        public virtual VisitorAction VisitTableEnd(Tables.Table table) => VisitorAction.Continue;
        public virtual VisitorAction VisitRowStart(Tables.Row row) => VisitorAction.Continue;
        public virtual VisitorAction VisitRowEnd(Tables.Row row) => VisitorAction.Continue;
        public virtual VisitorAction VisitCellStart(Tables.Cell cell) => VisitorAction.Continue;
        public virtual VisitorAction VisitCellEnd(Tables.Cell cell) => VisitorAction.Continue;
        public virtual VisitorAction VisitRun(Run run) => VisitorAction.Continue;
        public virtual VisitorAction VisitBookmarkStart(BookmarkStart bookmarkStart) => VisitorAction.Continue;
        public virtual VisitorAction VisitBookmarkEnd(BookmarkEnd bookmarkEnd) => VisitorAction.Continue;
        public virtual VisitorAction VisitFieldStart(Fields.FieldStart fieldStart) => VisitorAction.Continue;
        public virtual VisitorAction VisitFieldSeparator(Fields.FieldSeparator fieldSeparator) => VisitorAction.Continue;
        public virtual VisitorAction VisitFieldEnd(Fields.FieldEnd fieldEnd) => VisitorAction.Continue;
        public virtual VisitorAction VisitShapeStart(Drawing.Shape shape) => VisitorAction.Continue;
        public virtual VisitorAction VisitShapeEnd(Drawing.Shape shape) => VisitorAction.Continue;

        internal VisitorAction Walk(Node node)
        {
            VisitorAction a;
            switch (node)
            {
                case Run r: return VisitRun(r);
                case BookmarkStart bs: return VisitBookmarkStart(bs);
                case BookmarkEnd be: return VisitBookmarkEnd(be);
                case Fields.FieldStart fs: return VisitFieldStart(fs);
                case Fields.FieldSeparator fsp: return VisitFieldSeparator(fsp);
                case Fields.FieldEnd fe: return VisitFieldEnd(fe);
                case Document d: a = VisitDocumentStart(d); break;
                case Section s: a = VisitSectionStart(s); break;
                case Body b: a = VisitBodyStart(b); break;
                case HeaderFooter hf: a = VisitHeaderFooterStart(hf); break;
                case Paragraph p: a = VisitParagraphStart(p); break;
                case Tables.Table t: a = VisitTableStart(t); break;
                case Tables.Row row: a = VisitRowStart(row); break;
                case Tables.Cell c: a = VisitCellStart(c); break;
                case Drawing.Shape sh: a = VisitShapeStart(sh); break;
                default: a = VisitorAction.Continue; break;
            }
            if (a == VisitorAction.Stop) return a;
            if (a == VisitorAction.Continue && node is CompositeNode cn)
                foreach (var ch in cn.children.ToList())
                    if (Walk(ch) == VisitorAction.Stop) return VisitorAction.Stop;
            switch (node)
            {
                case Document d: return VisitDocumentEnd(d);
                case Section s: return VisitSectionEnd(s);
                case Body b: return VisitBodyEnd(b);
                case HeaderFooter hf: return VisitHeaderFooterEnd(hf);
                case Paragraph p: return VisitParagraphEnd(p);
                case Tables.Table t: return VisitTableEnd(t);
                case Tables.Row row: return VisitRowEnd(row);
                case Tables.Cell c: return VisitCellEnd(c);
                case Drawing.Shape sh: return VisitShapeEnd(sh);
            }
            return VisitorAction.Continue;
        }
    }

    public enum RevisionType { Insertion, Deletion, FormatChange, StyleDefinitionChange, Moving }

    /// <summary>一处修订（比较两文档时记下的差别）。</summary>
    public class Revision
    {
        internal Revision(RevisionType type, string author, DateTime date, Node node) { RevisionType = type; Author = author; DateTime = date; ParentNode = node; }
        public RevisionType RevisionType { get; }
        public string Author { get; set; }
        public DateTime DateTime { get; set; }
        public Node ParentNode { get; }
        public void Accept() { Owner?.Accept(this); }
        public void Reject() { Owner?.Reject(this); }
        internal RevisionCollection Owner;
    }

    /// <summary>文档的修订。</summary>
    public class RevisionCollection : IEnumerable<Revision>
    {
        private readonly Document _doc;
        private readonly List<Revision> _items = new List<Revision>();
        internal RevisionCollection(Document doc) { _doc = doc; }
        public int Count => _items.Count;
        public Revision this[int index] => _items[index];
        public void AcceptAll() { foreach (var r in _items.ToList()) Accept(r); }
        public void RejectAll() { foreach (var r in _items.ToList()) Reject(r); }

        internal void Accept(Revision r)
        {
            if (r.RevisionType == RevisionType.Deletion) r.ParentNode.Remove();
            _items.Remove(r);
        }

        internal void Reject(Revision r)
        {
            if (r.RevisionType == RevisionType.Insertion) r.ParentNode.Remove();
            _items.Remove(r);
        }

        /// <summary>按段落文字做最长公共子序列比较：B 多出的段落插入 A 并记为插入，A 多出的记为删除。</summary>
        internal void Compare(Document a, Document b, string author, DateTime date, Comparing.CompareOptions options)
        {
            string Key(Paragraph p)
            {
                var t = p.GetText();
                if (options.IgnoreCaseChanges) t = t.ToLowerInvariant();
                if (options.IgnoreTables && p.IsInCell) return null;
                return t;
            }
            var pa = a.Collect(NodeType.Paragraph, true).Cast<Paragraph>().Where(p => Key(p) != null).ToList();
            var pb = b.Collect(NodeType.Paragraph, true).Cast<Paragraph>().Where(p => Key(p) != null).ToList();
            int n = pa.Count, m = pb.Count;
            var lcs = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
                for (int j = m - 1; j >= 0; j--)
                    lcs[i, j] = Key(pa[i]) == Key(pb[j]) ? lcs[i + 1, j + 1] + 1 : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
            int x = 0, y = 0;
            Node last = null;
            while (x < n || y < m)
            {
                if (x < n && y < m && Key(pa[x]) == Key(pb[y])) { last = pa[x]; x++; y++; }
                else if (y < m && (x == n || lcs[x, y + 1] >= lcs[x + 1, y]))
                {
                    var imported = a.ImportNode(pb[y], true);
                    if (last != null && last.ParentNode != null) last.ParentNode.InsertAfter(imported, last);
                    else a.FirstSection.Body.PrependChild(imported);
                    last = imported;
                    Add(new Revision(RevisionType.Insertion, author, date, imported));
                    y++;
                }
                else { Add(new Revision(RevisionType.Deletion, author, date, pa[x])); last = pa[x]; x++; }
            }
        }

        private void Add(Revision r) { r.Owner = this; _items.Add(r); }
        public IEnumerator<Revision> GetEnumerator() => _items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
