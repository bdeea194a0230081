using System.IO;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Replacing;
using UglyToad.PdfPig;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Word and PDF output through the Aspose.Words stand-in (NPOI XWPF, PDFsharp).</summary>
    public class DocumentTests
    {
        private static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "doctest_" + Path.GetRandomFileName() + ext);

        /// <summary>A heading, a bookmarked value and a 2x2 table, written as the parts write them.</summary>
        private static Document BuildSample()
        {
            var doc = new Document();
            var builder = new DocumentBuilder(doc);
            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1;
            builder.Writeln("投标文件 Tender");
            builder.ParagraphFormat.StyleIdentifier = StyleIdentifier.Normal;
            builder.Write("项目名称：");
            builder.StartBookmark("projectName");
            builder.Write("旧名称");
            builder.EndBookmark("projectName");
            builder.Writeln();
            builder.StartTable();
            builder.InsertCell(); builder.Write("序号");
            builder.InsertCell(); builder.Write("金额");
            builder.EndRow();
            builder.InsertCell(); builder.Write("1");
            builder.InsertCell(); builder.Write("100.00");
            builder.EndRow();
            builder.EndTable();
            return doc;
        }

        [Fact]
        public void Docx_written_by_the_builder_reads_back_with_text_table_and_bookmark()
        {
            var path = TempFile(".docx");
            BuildSample().Save(path);

            var doc = new Document(path);
            var heading = (Paragraph)doc.GetChild(NodeType.Paragraph, 0, true);
            Assert.Equal("投标文件 Tender", heading.GetText().Trim());
            Assert.Equal(OutlineLevel.Level1, heading.ParagraphFormat.OutlineLevel);
            Assert.Equal("旧名称", doc.Range.Bookmarks["projectName"].Text);
            var table = (Aspose.Words.Tables.Table)doc.GetChild(NodeType.Table, 0, true);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("100.00", table.Rows[1].Cells[1].GetText().Trim('\a', '\r'));
        }

        [Fact]
        public void Pdf_of_the_document_holds_the_heading_and_the_cells()
        {
            var path = TempFile(".pdf");
            BuildSample().Save(path, SaveFormat.Pdf);

            using (var pdf = PdfDocument.Open(path))
            {
                var text = string.Concat(pdf.GetPages().Select(p => p.Text));
                Assert.Contains("投标文件", text);
                Assert.Contains("Tender", text);
                Assert.Contains("100.00", text);
            }
        }

        [Fact]
        public void Bookmark_text_replaced_through_Range_Replace_is_saved()
        {
            var path = TempFile(".docx");
            BuildSample().Save(path);

            var doc = new Document(path);
            var bookmark = doc.Range.Bookmarks["projectName"];
            int count = bookmark.BookmarkStart.ParentNode.Range.Replace(bookmark.Text, "新名称", new FindReplaceOptions());
            doc.Save(path);

            Assert.Equal(1, count);
            var reread = new Document(path);
            Assert.Equal("新名称", reread.Range.Bookmarks["projectName"].Text);
            Assert.Contains("项目名称：新名称", reread.GetText());
        }

        [Fact]
        public void Replace_matches_text_split_over_several_runs()
        {
            var doc = new Document();
            var builder = new DocumentBuilder(doc);
            builder.Write("合同");
            builder.Font.Bold = true;
            builder.Write("金额");
            builder.Font.Bold = false;
            builder.Write("：{amount}");

            Assert.Equal(1, doc.Range.Replace("合同金额", "总价", new FindReplaceOptions()));
            Assert.Equal(1, doc.Range.Replace(new System.Text.RegularExpressions.Regex(@"\{amount\}"), "100元", new FindReplaceOptions()));
            Assert.Equal("总价：100元", doc.FirstSection.Body.FirstParagraph.GetText().TrimEnd('\r'));
        }

        [Fact]
        public void Setting_bookmark_text_replaces_everything_between_start_and_end()
        {
            var doc = new Document();
            var builder = new DocumentBuilder(doc);
            builder.Write("A");
            builder.StartBookmark("b");
            builder.Write("x");
            builder.Font.Bold = true;
            builder.Write("y");
            builder.EndBookmark("b");
            builder.Write("Z");

            doc.Range.Bookmarks["b"].Text = "新";

            Assert.Equal("A新Z", doc.FirstSection.Body.FirstParagraph.GetText().TrimEnd('\r'));
            Assert.Null(doc.Range.Bookmarks["missing"]);
        }

        [Fact]
        public void Builder_moves_to_a_bookmark_and_inserts_after_its_start()
        {
            var doc = BuildSample();
            var builder = new DocumentBuilder(doc);

            Assert.True(builder.MoveToBookmark("projectName"));
            builder.Write("新");
            Assert.False(builder.MoveToBookmark("missing"));
            Assert.Equal("新旧名称", doc.Range.Bookmarks["projectName"].Text);
        }

        [Fact]
        public void Old_binary_doc_is_refused_as_unsupported()
        {
            var path = TempFile(".doc");
            File.WriteAllBytes(path, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0, 0, 0 });
            Assert.Throws<UnsupportedFileFormatException>(() => new Document(path));
        }

        [Fact]
        public void Custom_properties_and_variables_survive_a_docx_round_trip()
        {
            var doc = BuildSample();
            doc.CustomDocumentProperties.Add("TemplateId", "T-001");
            doc.Variables.Add("bidderName", "某公司");
            var path = TempFile(".docx");
            doc.Save(path);

            var reread = new Document(path);
            Assert.Equal("T-001", reread.CustomDocumentProperties["TemplateId"].Value.ToString());
            Assert.Equal("某公司", reread.Variables["bidderName"]);
        }

        [Fact]
        public void Pdf_pages_are_merged_and_get_an_outline_entry()
        {
            var first = TempFile(".pdf");
            var doc = new Aspose.Pdf.Document();
            var page = doc.Pages.Add();
            for (int i = 0; i < 60; i++) page.Paragraphs.Add(new Aspose.Pdf.TextFragment("第" + i + "行 line"));
            doc.Save(first);

            var merged = new Aspose.Pdf.Document(first);
            Assert.Equal(2, merged.Pages.Count);
            merged.Pages.Add(new Aspose.Pdf.Document(first).Pages);
            var path = TempFile(".pdf");
            merged.Save(path);
            var editor = new Aspose.Pdf.Facades.PdfBookmarkEditor();
            editor.BindPdf(path);
            editor.CreateBookmarks(new Aspose.Pdf.Facades.Bookmark { Title = "第二份", PageNumber = 3 });
            editor.Save(path);

            var reader = new Aspose.Pdf.Facades.PdfBookmarkEditor();
            reader.BindPdf(path);
            var bookmark = Assert.Single(reader.ExtractBookmarks());
            Assert.Equal("第二份", bookmark.Title);
            Assert.Equal(3, bookmark.PageNumber);
            using (var pdf = PdfDocument.Open(path))
            {
                Assert.Equal(4, pdf.NumberOfPages);
                Assert.Contains("第0行", pdf.GetPage(3).Text);
            }
        }
    }
}
