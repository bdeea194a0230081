// Stand-in for Aspose.Pdf (a paid library that is not used here): documents, pages and what is put
// on them. Only the members that the parts call. PDF files are opened, merged, drawn on and saved
// through PDFsharp: added paragraphs (text fragments, tables, graphs), headers and footers, stamps,
// images and redaction boxes are drawn onto the pages when the document is saved. What PDFsharp
// can't do (editing text already in a page, reading form fields) is a plain stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf
{
    public enum SaveFormat { Pdf, Doc, Html, Xps, TeX, Svg, Xml }
    public enum HorizontalAlignment { None, Left, Center, Right, Justify, FullJustify }
    public enum VerticalAlignment { None, Top, Center, Bottom }

    /// <summary>Aspose.Pdf 的授权：这里没有试用模式，任何授权都接受，不改变任何行为。</summary>
    public class License
    {
        public bool Embedded { get; set; }
        public void SetLicense(string licenseName) { }
        public void SetLicense(Stream licenseStream) { }
    }

    /// <summary>PDF 文档。</summary>
    public class Document : IDisposable
    {
        internal PdfSharp.Pdf.PdfDocument Pdf;

        public Document()
        {
            Pdf = new PdfSharp.Pdf.PdfDocument();
            Init();
        }

        public Document(string filename)
        {
            using (var fs = File.OpenRead(filename)) Open(fs);
            FileName = filename;
        }

        public Document(Stream input) { Open(input); }

        private void Open(Stream input)
        {
            var ms = new MemoryStream();
            input.CopyTo(ms);
            ms.Position = 0;
            IsEncrypted = System.Text.Encoding.ASCII.GetString(ms.ToArray()).Contains("/Encrypt");
            try { Pdf = PdfReader.Open(ms, PdfDocumentOpenMode.Modify); }
            catch (PdfReaderException ex) when (ex.Message.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                throw new InvalidPasswordException(ex.Message);
            }
            Init();
        }

        private void Init()
        {
            Pages = new PageCollection(this);
            PageInfo = new PageInfo();
            Form = new Forms.Form();
            Info = new DocumentInfo(this);
        }

        internal string FileName { get; }
        public PageCollection Pages { get; private set; }
        public PageInfo PageInfo { get; private set; }
        public Forms.Form Form { get; private set; }
        public DocumentInfo Info { get; private set; }
        public bool IsEncrypted { get; private set; }
        public OutlineCollection Outlines => new OutlineCollection(Pdf.Outlines);

        /// <summary>把追加的段落排进页面（保存时也会做）。</summary>
        public void ProcessParagraphs() { Render.Flush(this); }

        public void OptimizeResources() { }
        public void FreeMemory() { }

        public void Save() => Save(FileName);
        public void Save(string outputFileName) => Save(outputFileName, SaveFormat.Pdf);

        public void Save(string outputFileName, SaveFormat format)
        {
            var ms = new MemoryStream();
            Save(ms, format);
            File.WriteAllBytes(outputFileName, ms.ToArray());
        }

        public void Save(Stream output) => Save(output, SaveFormat.Pdf);

        public void Save(Stream output, SaveFormat format)
        {
            if (format != SaveFormat.Pdf) throw new NotSupportedException("Only PDF output is available here.");
            var bytes = Snapshot();
            output.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// 写出当前内容。PDFsharp 的文档只能保存一次，保存后从写出的字节重新打开，页面对象改指新页，文档可继续修改、再保存。
        /// </summary>
        internal byte[] Snapshot()
        {
            Render.Flush(this);
            var wrappers = Pages.Wrappers();
            var ms = new MemoryStream();
            Pdf.Save(ms, false);
            var bytes = ms.ToArray();
            Pdf = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
            Pages.Rebind(wrappers);
            return bytes;
        }

        /// <summary>把本文档保存到内存，再以导入方式打开（PDFsharp 只能从这样打开的文档复制页面）。</summary>
        internal PdfSharp.Pdf.PdfDocument ForImport() => PdfReader.Open(new MemoryStream(Snapshot()), PdfDocumentOpenMode.Import);

        public void Dispose() { }
    }

    /// <summary>密码错误或缺密码。</summary>
    public class InvalidPasswordException : Exception
    {
        public InvalidPasswordException(string message) : base(message) { }
    }

    /// <summary>文档信息（标题、作者……）。</summary>
    public class DocumentInfo
    {
        private readonly Document _doc;
        public DocumentInfo(Document document) { _doc = document; }
        public string Title { get => _doc.Pdf.Info.Title; set => _doc.Pdf.Info.Title = value; }
        public string Author { get => _doc.Pdf.Info.Author; set => _doc.Pdf.Info.Author = value; }
        public string Subject { get => _doc.Pdf.Info.Subject; set => _doc.Pdf.Info.Subject = value; }
        public string Keywords { get => _doc.Pdf.Info.Keywords; set => _doc.Pdf.Info.Keywords = value; }
        public string Creator { get => _doc.Pdf.Info.Creator; set => _doc.Pdf.Info.Creator = value; }
        public DateTime CreationDate { get => _doc.Pdf.Info.CreationDate; set => _doc.Pdf.Info.CreationDate = value; }
        public DateTime ModDate { get => _doc.Pdf.Info.ModificationDate; set => _doc.Pdf.Info.ModificationDate = value; }
    }

    /// <summary>文档的页（下标从 1 起）。</summary>
    public class PageCollection : IEnumerable<Page>
    {
        private readonly Document _doc;
        private readonly Dictionary<PdfPage, Page> _pages = new Dictionary<PdfPage, Page>();

        internal PageCollection(Document doc) { _doc = doc; }

        internal Page Wrap(PdfPage p)
        {
            if (!_pages.TryGetValue(p, out var page)) _pages[p] = page = new Page(_doc, p);
            return page;
        }

        public int Count => _doc.Pdf.PageCount;

        /// <summary>现有页面对象按页序排列（重新打开文档前记下）。</summary>
        internal List<Page> Wrappers()
        {
            var list = new List<Page>();
            for (int i = 0; i < Count; i++) list.Add(_pages.TryGetValue(_doc.Pdf.Pages[i], out var p) ? p : null);
            return list;
        }

        internal void Rebind(List<Page> wrappers)
        {
            _pages.Clear();
            for (int i = 0; i < wrappers.Count && i < Count; i++)
                if (wrappers[i] != null)
                {
                    wrappers[i].PdfPage = _doc.Pdf.Pages[i];
                    _pages[wrappers[i].PdfPage] = wrappers[i];
                }
        }

        public Page this[int index]
        {
            get
            {
                if (index < 1 || index > Count) throw new IndexOutOfRangeException("Page index must be from 1 to " + Count + ".");
                return Wrap(_doc.Pdf.Pages[index - 1]);
            }
        }

        /// <summary>在末尾加一个空白页（大小取文档的 PageInfo）。</summary>
        public Page Add() => Insert(Count + 1);

        public Page Insert(int pageNumber)
        {
            var p = _doc.Pdf.Pages.Insert(Math.Max(0, Math.Min(Count, pageNumber - 1)));
            p.Width = PdfSharp.Drawing.XUnit.FromPoint(_doc.PageInfo.Width);
            p.Height = PdfSharp.Drawing.XUnit.FromPoint(_doc.PageInfo.Height);
            var page = Wrap(p);
            page.PageInfo.Margin = _doc.PageInfo.Margin.Clone();
            return page;
        }

        /// <summary>复制另一文档的一页到末尾。</summary>
        public Page Add(Page page) => Insert(Count + 1, page);

        public Page Insert(int pageNumber, Page page)
        {
            int number = page.Number;
            var src = page.Document.ForImport();
            var imported = _doc.Pdf.Pages.Insert(Math.Max(0, Math.Min(Count, pageNumber - 1)), src.Pages[number - 1]);
            return Wrap(imported);
        }

        public void Add(IEnumerable<Page> pages)
        {
            var list = pages.ToList();
            if (list.Count == 0) return;
            var numbers = list.Select(p => p.Number).ToList();
            var src = list[0].Document.ForImport();
            foreach (var n in numbers) Wrap(_doc.Pdf.Pages.Insert(Count, src.Pages[n - 1]));
        }
        public void Add(Page[] pages) => Add((IEnumerable<Page>)pages);

        public void Insert(int pageNumber, IEnumerable<Page> pages)
        {
            foreach (var p in pages.ToList()) Insert(pageNumber++, p);
        }

        public void Delete(int index) { _doc.Pdf.Pages.RemoveAt(index - 1); }
        public void Delete(int[] pages) { foreach (var i in pages.OrderByDescending(i => i)) Delete(i); }
        public void Delete() { while (Count > 0) Delete(Count); }
        public int IndexOf(Page entity)
        {
            for (int i = 0; i < Count; i++) if (_doc.Pdf.Pages[i] == entity.PdfPage) return i + 1;
            return -1;
        }

        public IEnumerator<Page> GetEnumerator()
        {
            var list = new List<Page>();
            for (int i = 1; i <= Count; i++) list.Add(this[i]);
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>一页。</summary>
    public class Page : IDisposable
    {
        internal Page(Document doc, PdfPage pdfPage)
        {
            Document = doc;
            PdfPage = pdfPage;
            PageInfo = new PageInfo { Width = pdfPage.Width.Point, Height = pdfPage.Height.Point };
            Paragraphs = new Paragraphs();
            Annotations = new Annotations.AnnotationCollection(this);
            Resources = new Resources(this);
        }

        internal Document Document { get; }
        internal PdfPage PdfPage { get; set; }
        internal readonly List<Stamp> Stamps = new List<Stamp>();
        internal readonly List<KeyValuePair<byte[], Rectangle>> Images = new List<KeyValuePair<byte[], Rectangle>>();

        public PageInfo PageInfo { get; set; }
        public Paragraphs Paragraphs { get; set; }
        public HeaderFooter Header { get; set; }
        public HeaderFooter Footer { get; set; }
        public TocInfo TocInfo { get; set; }
        public Annotations.AnnotationCollection Annotations { get; }
        public Resources Resources { get; }
        public int Number => Document.Pages.IndexOf(this);

        public Rectangle Rect
        {
            get => new Rectangle(0, 0, PdfPage.Width.Point, PdfPage.Height.Point);
            set
            {
                PdfPage.Width = PdfSharp.Drawing.XUnit.FromPoint(value.Width);
                PdfPage.Height = PdfSharp.Drawing.XUnit.FromPoint(value.Height);
            }
        }

        public Rectangle MediaBox => Rect;
        public Rectangle GetPageRect(bool considerRotation) => Rect;

        public void AddStamp(Stamp stamp) { Stamps.Add(stamp); }

        public void AddImage(string imagePath, Rectangle imageRect) => AddImage(File.ReadAllBytes(imagePath), imageRect);

        public void AddImage(Stream imageStream, Rectangle imageRect)
        {
            if (imageStream.CanSeek) imageStream.Position = 0;
            var ms = new MemoryStream();
            imageStream.CopyTo(ms);
            AddImage(ms.ToArray(), imageRect);
        }

        private void AddImage(byte[] bytes, Rectangle rect) { Images.Add(new KeyValuePair<byte[], Rectangle>(bytes, rect)); }

        /// <summary>页面内容（不含注释）是否几乎没有：内容流中没有绘制文字、图形或图片的命令。</summary>
        public bool IsBlank(double fillThresholdPercent)
        {
            if (Paragraphs.Count > 0 || Stamps.Count > 0 || Images.Count > 0) return false;
            var content = string.Concat(PdfPage.Contents.Elements.Select(e => (e as PdfSharp.Pdf.Advanced.PdfReference)?.Value ?? e)
                .OfType<PdfDictionary>().Select(d => d.Stream?.ToString() ?? string.Empty));
            foreach (var op in new[] { " Tj", "TJ", " Do", " re", " f", " S", " l" })
                if (content.Contains(op)) return false;
            return true;
        }

        public void Dispose() { }
    }

    /// <summary>页面大小与边距（单位：磅）。</summary>
    public class PageInfo
    {
        public double Width { get; set; } = 595;
        public double Height { get; set; } = 842;
        public bool IsLandscape { get; set; }
        public MarginInfo Margin { get; set; } = new MarginInfo(90, 72, 90, 72);
        public Text.TextState DefaultTextState { get; set; }
    }

    /// <summary>四边边距。</summary>
    public class MarginInfo
    {
        public MarginInfo() { }
        public MarginInfo(double left, double bottom, double right, double top) { Left = left; Bottom = bottom; Right = right; Top = top; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
        internal MarginInfo Clone() => (MarginInfo)MemberwiseClone();
    }

    /// <summary>矩形，PDF 坐标（左下为原点）。</summary>
    public class Rectangle
    {
        public Rectangle(double llx, double lly, double urx, double ury) { LLX = llx; LLY = lly; URX = urx; URY = ury; }
        public double LLX { get; set; }
        public double LLY { get; set; }
        public double URX { get; set; }
        public double URY { get; set; }
        public double Width => URX - LLX;
        public double Height => URY - LLY;
    }

    /// <summary>变换矩阵 [a b c d e f]。</summary>
    public class Matrix
    {
        public Matrix(double[] matrixData) { Data = (double[])matrixData.Clone(); }
        public Matrix(double a, double b, double c, double d, double e, double f) : this(new[] { a, b, c, d, e, f }) { }
        public double[] Data { get; }
        public double A => Data[0];
        public double B => Data[1];
        public double C => Data[2];
        public double D => Data[3];
        public double E => Data[4];
        public double F => Data[5];
    }

    /// <summary>颜色。</summary>
    public sealed class Color
    {
        private Color(System.Drawing.Color c) { Value = c; }
        internal System.Drawing.Color Value { get; }
        public static Color FromArgb(int r, int g, int b) => new Color(System.Drawing.Color.FromArgb(r, g, b));
        public static Color FromArgb(int a, int r, int g, int b) => new Color(System.Drawing.Color.FromArgb(a, r, g, b));
        public static Color FromRgb(System.Drawing.Color color) => new Color(color);
        public static Color FromRgb(double r, double g, double b) => FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255));
        public static Color Black => new Color(System.Drawing.Color.Black);
        public static Color White => new Color(System.Drawing.Color.White);
        public static Color Red => new Color(System.Drawing.Color.Red);
        public static Color Blue => new Color(System.Drawing.Color.Blue);
        public static Color Gray => new Color(System.Drawing.Color.Gray);
        public static Color LightGray => new Color(System.Drawing.Color.LightGray);
        public static Color Transparent => new Color(System.Drawing.Color.Transparent);
        public System.Drawing.Color ToRgb() => Value;
    }

    /// <summary>页面资源：图片与表单对象。</summary>
    public class Resources
    {
        internal Resources(Page page) { Images = new XImageCollection(page); Forms = new XFormCollection(); }
        public XImageCollection Images { get; }
        public XFormCollection Forms { get; }
    }

    /// <summary>页面上的图片（下标从 1 起）。加入的图片按原大小放在页面左下。</summary>
    public class XImageCollection : IEnumerable<XImage>
    {
        private readonly Page _page;
        private readonly List<XImage> _images = new List<XImage>();
        internal XImageCollection(Page page) { _page = page; }
        public int Count => _images.Count;
        public XImage this[int index] => _images[index - 1];

        public string Add(Stream image)
        {
            if (image.CanSeek) image.Position = 0;
            var ms = new MemoryStream();
            image.CopyTo(ms);
            if (image.CanSeek) image.Position = 0;
            _images.Add(new XImage(ms.ToArray()));
            return "Im" + _images.Count;
        }

        public void Delete(int index) { _images.RemoveAt(index - 1); }
        public IEnumerator<XImage> GetEnumerator() => _images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>页面资源中的一张图片。</summary>
    public class XImage
    {
        internal XImage(byte[] bytes)
        {
            Bytes = bytes;
            using (var img = System.Drawing.Image.FromStream(new MemoryStream(bytes))) { Width = img.Width; Height = img.Height; }
        }

        internal byte[] Bytes { get; }
        public int Width { get; }
        public int Height { get; }
        public string Name { get; internal set; }

        public void Save(Stream stream) => stream.Write(Bytes, 0, Bytes.Length);

        public void Save(Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            using (var img = System.Drawing.Image.FromStream(new MemoryStream(Bytes))) img.Save(stream, format);
        }
    }

    /// <summary>页面资源中的表单对象（这里不从文件中读取，集合为空）。</summary>
    public class XFormCollection : IEnumerable<XForm>
    {
        private readonly List<XForm> _forms = new List<XForm>();
        public int Count => _forms.Count;
        public XForm this[int index] => _forms[index - 1];
        public IEnumerator<XForm> GetEnumerator() => _forms.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XForm
    {
        public Resources Resources { get; internal set; }
        public string Name { get; internal set; }
    }

    /// <summary>PDF 目录（书签）。</summary>
    public class OutlineCollection : IEnumerable<OutlineItemCollection>
    {
        private readonly PdfOutlineCollection _outlines;
        internal OutlineCollection(PdfOutlineCollection outlines) { _outlines = outlines; }
        public int Count => _outlines.Count;
        public void Delete() { _outlines.Clear(); }
        public IEnumerator<OutlineItemCollection> GetEnumerator() => _outlines.Select(o => new OutlineItemCollection(o)).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class OutlineItemCollection
    {
        internal OutlineItemCollection(PdfOutline o) { Outline = o; }
        internal PdfOutline Outline { get; }
        public string Title { get => Outline.Title; set => Outline.Title = value; }
    }
}
