// Stand-in for Aspose.Pdf (a paid library that is not used here): the Facades helpers the parts
// call. Page insertion and bookmarks (the PDF outline) are done for real through PDFsharp.
// Replacing text already drawn in a page needs a PDF text editor that no served package has:
// ReplaceText there changes nothing and reports false.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf.Facades
{
    /// <summary>书签（PDF 目录项）。</summary>
    public class Bookmark
    {
        public string Title { get; set; }
        public int PageNumber { get; set; }
        public int Level { get; set; } = 1;
        public bool Open { get; set; } = true;
        public Bookmarks ChildItems { get; set; } = new Bookmarks();
        public string Action { get; set; } = "GoTo";
        public int PageDisplay_Top { get; set; }
        public int PageDisplay_Left { get; set; }
        public int PageDisplay_Zoom { get; set; }
    }

    public class Bookmarks : List<Bookmark> { }

    /// <summary>文件编辑：插入、合并页面。</summary>
    public class PdfFileEditor
    {
        /// <summary>把 port 的第 startPage..endPage 页插到 input 的第 insertLocation 页处，写入 output。</summary>
        public bool Insert(Stream inputStream, int insertLocation, Stream portStream, int startPage, int endPage, Stream outputStream)
        {
            var input = Read(inputStream, PdfDocumentOpenMode.Modify);
            var port = Read(portStream, PdfDocumentOpenMode.Import);
            int at = Math.Max(0, Math.Min(input.PageCount, insertLocation - 1));
            for (int p = startPage; p <= endPage && p <= port.PageCount; p++) input.Pages.Insert(at++, port.Pages[p - 1]);
            input.Save(outputStream, false);
            return true;
        }

        public bool Insert(string inputFile, int insertLocation, string portFile, int startPage, int endPage, string outputFile)
        {
            using (var i = File.OpenRead(inputFile))
            using (var p = File.OpenRead(portFile))
            {
                var ms = new MemoryStream();
                var ok = Insert(i, insertLocation, p, startPage, endPage, ms);
                File.WriteAllBytes(outputFile, ms.ToArray());
                return ok;
            }
        }

        /// <summary>依次合并多个 PDF。</summary>
        public bool Concatenate(string[] inputFiles, string outputFile)
        {
            var output = new PdfSharp.Pdf.PdfDocument();
            foreach (var f in inputFiles)
                using (var s = File.OpenRead(f))
                {
                    var src = Read(s, PdfDocumentOpenMode.Import);
                    foreach (var page in src.Pages) output.AddPage(page);
                }
            output.Save(outputFile);
            return true;
        }

        public bool Concatenate(string firstInputFile, string secInputFile, string outputFile) => Concatenate(new[] { firstInputFile, secInputFile }, outputFile);

        private static PdfSharp.Pdf.PdfDocument Read(Stream s, PdfDocumentOpenMode mode)
        {
            var ms = new MemoryStream();
            s.CopyTo(ms);
            ms.Position = 0;
            return PdfReader.Open(ms, mode);
        }
    }

    /// <summary>绑定一个 PDF 的编辑器基类。</summary>
    public abstract class Facade : IDisposable
    {
        internal Document Document;
        public void BindPdf(string srcFile) { Document = new Document(srcFile); }
        public void BindPdf(Stream srcStream) { Document = new Document(srcStream); }
        public void BindPdf(Document srcDoc) { Document = srcDoc; }
        public void Save(string destFile) { Document.Save(destFile); }
        public void Save(Stream destStream) { Document.Save(destStream); }
        public void Close() { }
        public void Dispose() { }
    }

    /// <summary>书签编辑：建立、读出、改名、删除 PDF 目录。</summary>
    public class PdfBookmarkEditor : Facade
    {
        public PdfBookmarkEditor() { }
        public PdfBookmarkEditor(Document document) { Document = document; }

        public void CreateBookmarks(Bookmark bookmark) => Create(Document.Pdf.Outlines, bookmark);

        public void CreateBookmarks() { foreach (var p in Document.Pages) Create(Document.Pdf.Outlines, new Bookmark { Title = "Page " + p.Number, PageNumber = p.Number }); }

        public void CreateBookmarkOfPage(string bookmarkName, int pageNumber) => Create(Document.Pdf.Outlines, new Bookmark { Title = bookmarkName, PageNumber = pageNumber });

        private void Create(PdfOutlineCollection parent, Bookmark b)
        {
            var page = b.PageNumber >= 1 && b.PageNumber <= Document.Pdf.PageCount ? Document.Pdf.Pages[b.PageNumber - 1] : Document.Pdf.Pages[0];
            var o = parent.Add(b.Title ?? string.Empty, page, b.Open);
            if (b.ChildItems != null) foreach (var c in b.ChildItems) Create(o.Outlines, c);
        }

        /// <summary>读出全部书签（带层级和页码）。</summary>
        public Bookmarks ExtractBookmarks()
        {
            var result = new Bookmarks();
            Extract(Document.Pdf.Outlines, 1, result);
            return result;
        }

        public Bookmarks ExtractBookmarks(bool upperLevel)
        {
            var all = ExtractBookmarks();
            return upperLevel ? all : Flatten(all);
        }

        private static Bookmarks Flatten(Bookmarks items)
        {
            var r = new Bookmarks();
            foreach (var b in items) { r.Add(b); r.AddRange(Flatten(b.ChildItems)); }
            return r;
        }

        private void Extract(PdfOutlineCollection outlines, int level, Bookmarks into)
        {
            foreach (var o in outlines)
            {
                var b = new Bookmark { Title = o.Title, Level = level, PageNumber = PageOf(o), Open = o.Opened };
                Extract(o.Outlines, level + 1, b.ChildItems);
                into.Add(b);
            }
        }

        private int PageOf(PdfOutline o)
        {
            if (o.DestinationPage == null) return 0;
            for (int i = 0; i < Document.Pdf.PageCount; i++) if (Document.Pdf.Pages[i] == o.DestinationPage) return i + 1;
            return 0;
        }

        public void ModifyBookmarks(string sTitle, string dTitle) => Modify(Document.Pdf.Outlines, sTitle, dTitle);

        private static void Modify(PdfOutlineCollection outlines, string from, string to)
        {
            foreach (var o in outlines)
            {
                if (o.Title == from) o.Title = to;
                Modify(o.Outlines, from, to);
            }
        }

        public void DeleteBookmarks() { Document.Pdf.Outlines.Clear(); }

        public void DeleteBookmarks(string title) => Delete(Document.Pdf.Outlines, title);

        private static void Delete(PdfOutlineCollection outlines, string title)
        {
            foreach (var o in outlines.ToList())
            {
                if (o.Title == title) outlines.Remove(o);
                else Delete(o.Outlines, title);
            }
        }
    }

    /// <summary>内容编辑。</summary>
    public class PdfContentEditor : Facade
    {
        public PdfContentEditor() { }
        public PdfContentEditor(Document document) { Document = document; }

        /// <summary>页面中已画出的文字改不了（见文件头）：不改变文档，返回 false。</summary>
        public bool ReplaceText(string srcString, int thePage, string destString) => false;
        public bool ReplaceText(string srcString, string destString) => false;
    }
}
