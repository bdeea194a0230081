// Stand-in for Aspose.Words (a paid library that is not used here): save, load, font, layout and
// compare options. Only the members that the parts call. Options that tune Aspose's own renderer
// are kept as plain settings: the PDF written here is a plain layout (see Io/PdfLayout.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Aspose.Words.Saving
{
    public enum NumeralFormat { European, ArabicIndic, EasternArabicIndic, Context, System }
    public enum DmlEffectsRenderingMode { Simplified, None, Fine }
    public enum DmlRenderingMode { Fallback, DrawingML }
    public enum MetafileRenderingMode { VectorWithFallback, Vector, Bitmap }
    public enum PdfImageCompression { Auto, Jpeg }
    public enum PdfCompliance { Pdf17, Pdf20, PdfA1a, PdfA1b, PdfA2a, PdfA2u, PdfUa1 }

    /// <summary>保存选项的基类。</summary>
    public abstract class SaveOptions
    {
        public virtual SaveFormat SaveFormat { get; set; }
        public bool PrettyFormat { get; set; }
        public bool UpdateFields { get; set; } = true;
        public bool UseHighQualityRendering { get; set; }
        public bool UseAntiAliasing { get; set; }
        public DmlEffectsRenderingMode DmlEffectsRenderingMode { get; set; }
        public DmlRenderingMode DmlRenderingMode { get; set; }
        public string TempFolder { get; set; }

        public static SaveOptions CreateSaveOptions(SaveFormat saveFormat)
        {
            switch (saveFormat)
            {
                case SaveFormat.Pdf: return new PdfSaveOptions();
                case SaveFormat.Jpeg:
                case SaveFormat.Png:
                case SaveFormat.Bmp:
                case SaveFormat.Tiff: return new ImageSaveOptions(saveFormat);
                case SaveFormat.Html:
                case SaveFormat.Mhtml: return new HtmlSaveOptions(saveFormat);
                case SaveFormat.Text: return new TxtSaveOptions();
                default: return new OoxmlSaveOptions(saveFormat);
            }
        }

        public static SaveOptions CreateSaveOptions(string fileName) => CreateSaveOptions(FileFormatUtil.ExtensionToSaveFormat(Path.GetExtension(fileName)));
    }

    /// <summary>.docx / .doc 保存选项。</summary>
    public class OoxmlSaveOptions : SaveOptions
    {
        public OoxmlSaveOptions() : this(SaveFormat.Docx) { }
        public OoxmlSaveOptions(SaveFormat saveFormat) { SaveFormat = saveFormat; }
        public string Password { get; set; }
    }

    public class DocSaveOptions : OoxmlSaveOptions
    {
        public DocSaveOptions() : base(SaveFormat.Doc) { }
        public DocSaveOptions(SaveFormat saveFormat) : base(saveFormat) { }
    }

    public class HtmlSaveOptions : SaveOptions
    {
        public HtmlSaveOptions() : this(SaveFormat.Html) { }
        public HtmlSaveOptions(SaveFormat saveFormat) { SaveFormat = saveFormat; }
        public bool ExportImagesAsBase64 { get; set; }
    }

    public class TxtSaveOptions : SaveOptions
    {
        public TxtSaveOptions() { SaveFormat = SaveFormat.Text; }
    }

    /// <summary>PDF 目录（书签）选项。</summary>
    public class OutlineOptions
    {
        public int HeadingsOutlineLevels { get; set; }
        public int ExpandedOutlineLevels { get; set; }
        public int DefaultBookmarksOutlineLevel { get; set; }
        public BookmarksOutlineLevelCollection BookmarksOutlineLevels { get; } = new BookmarksOutlineLevelCollection();
    }

    /// <summary>各书签在 PDF 目录中的级别。</summary>
    public class BookmarksOutlineLevelCollection : IEnumerable<KeyValuePair<string, int>>
    {
        private readonly Dictionary<string, int> _levels = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public int Count => _levels.Count;
        public int this[string name] { get => _levels.TryGetValue(name, out var l) ? l : 0; set => _levels[name] = value; }
        public void Add(string name, int outlineLevel) { _levels[name] = outlineLevel; }
        public bool Contains(string name) => _levels.ContainsKey(name);
        public void Remove(string name) { _levels.Remove(name); }
        public void Clear() { _levels.Clear(); }
        public IEnumerator<KeyValuePair<string, int>> GetEnumerator() => _levels.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>PDF 保存选项。</summary>
    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions() { SaveFormat = SaveFormat.Pdf; }
        public override SaveFormat SaveFormat { get => base.SaveFormat; set => base.SaveFormat = value; }
        public OutlineOptions OutlineOptions { get; } = new OutlineOptions();
        public NumeralFormat NumeralFormat { get; set; }
        public bool ExportDocumentStructure { get; set; }
        public bool PreserveFormFields { get; set; }
        public bool UpdateSdtContent { get; set; }
        public bool UseBookFoldPrintingSettings { get; set; }
        public bool UseCoreFonts { get; set; }
        public bool EmbedFullFonts { get; set; }
        public int JpegQuality { get; set; } = 100;
        public PdfImageCompression ImageCompression { get; set; }
        public PdfCompliance Compliance { get; set; }
        public MetafileRenderingOptions MetafileRenderingOptions { get; } = new MetafileRenderingOptions();
        public PageSet PageSet { get; set; }
    }

    public class MetafileRenderingOptions
    {
        public MetafileRenderingMode RenderingMode { get; set; }
        public bool EmulateRasterOperations { get; set; } = true;
    }

    /// <summary>要输出的页（从 0 起）。</summary>
    public class PageSet
    {
        public PageSet(params int[] pages) { Pages = pages; }
        internal int[] Pages { get; }
    }

    /// <summary>把页面输出为图片的选项。</summary>
    public class ImageSaveOptions : SaveOptions
    {
        public ImageSaveOptions(SaveFormat saveFormat) { SaveFormat = saveFormat; }
        public int PageIndex { get; set; }
        public int PageCount { get; set; } = 1;
        public float Resolution { get; set; } = 96;
        public float HorizontalResolution { get => Resolution; set => Resolution = value; }
        public float VerticalResolution { get => Resolution; set => Resolution = value; }
        public int JpegQuality { get; set; } = 95;
        public PageSet PageSet { get; set; }
    }
}

namespace Aspose.Words.Settings
{
    public enum MsWordVersion { Word2000, Word2002, Word2003, Word2007, Word2010, Word2013, Word2016, Word2019 }
}

namespace Aspose.Words.Loading
{
    /// <summary>加载选项。</summary>
    public class LoadOptions
    {
        public LoadOptions() { }
        public LoadOptions(string password) { Password = password; }
        public LoadOptions(LoadFormat loadFormat, string password, string baseUri) { LoadFormat = loadFormat; Password = password; BaseUri = baseUri; }
        public LoadFormat LoadFormat { get; set; }
        public string Password { get; set; }
        public string BaseUri { get; set; }
        public Settings.MsWordVersion MswVersion { get; set; } = Settings.MsWordVersion.Word2019;
        public IWarningCallback WarningCallback { get; set; }
        public Fonts.FontSettings FontSettings { get; set; }
    }
}

namespace Aspose.Words.Fonts
{
    /// <summary>字体查找设置：PDF 输出时从这些文件夹找字体文件。</summary>
    public class FontSettings
    {
        public static FontSettings DefaultInstance { get; } = new FontSettings();

        internal readonly List<string> folders = new List<string>();
        internal bool recursive = true;

        public string DefaultFontName { get; set; } = "Times New Roman";

        public void SetFontsFolder(string fontFolder, bool recursive) => SetFontsFolders(new[] { fontFolder }, recursive);

        public void SetFontsFolders(string[] fontsFolders, bool recursive)
        {
            folders.Clear();
            folders.AddRange(fontsFolders.Where(f => !string.IsNullOrEmpty(f)));
            this.recursive = recursive;
        }

        public string[] GetFontsFolders() => folders.ToArray();
    }
}

namespace Aspose.Words.Layout
{
    /// <summary>查询节点所在的页（按 Io/PdfLayout 的简单版面）。</summary>
    public class LayoutCollector
    {
        private Io.PdfLayout.Result _layout;
        public LayoutCollector(Document doc) { Document = doc; }
        public Document Document { get; set; }
        private Io.PdfLayout.Result LayoutResult => _layout ?? (_layout = Io.PdfLayout.Layout(Document));

        /// <summary>节点开始所在的页，从 1 起；不在正文中时为 0。</summary>
        public int GetStartPageIndex(Node node) => LayoutResult.PageOf(node, true);
        public int GetEndPageIndex(Node node) => LayoutResult.PageOf(node, false);
        public int GetNumPagesSpanned(Node node)
        {
            int s = GetStartPageIndex(node), e = GetEndPageIndex(node);
            return s == 0 ? 0 : e - s + 1;
        }
        public void Clear() { _layout = null; }
    }
}

namespace Aspose.Words.Comparing
{
    /// <summary>比较选项。</summary>
    public class CompareOptions
    {
        public bool IgnoreFormatting { get; set; }
        public bool IgnoreCaseChanges { get; set; }
        public bool IgnoreComments { get; set; }
        public bool IgnoreTables { get; set; }
        public bool IgnoreFields { get; set; }
        public bool IgnoreFootnotes { get; set; }
        public bool IgnoreTextboxes { get; set; }
        public bool IgnoreHeadersAndFooters { get; set; }
        public Granularity Granularity { get; set; }
        public ComparisonTargetType Target { get; set; }
    }

    public enum Granularity { WordLevel, CharLevel }
    public enum ComparisonTargetType { Current, New }
}
