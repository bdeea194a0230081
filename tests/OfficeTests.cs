using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Aspose.Words;
using Comm.Controls.Office;
using Comm.Controls.OfficeCustomProperty;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Enterprise.Tests
{
    /// <summary>
    /// The Word editor control (072 ExOffice) as the bid-file screens use it: a document opened in the
    /// DSOFramer stand-in, edited through the Word stand-in, saved as .docx.
    /// </summary>
    public class OfficeTests
    {
        private static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "office_" + Path.GetRandomFileName() + ext);

        /// <summary>A bid-file template: a heading, a data item in a bookmark, a second heading.</summary>
        private static string SampleDocx()
        {
            var doc = new Aspose.Words.Document();
            var b = new DocumentBuilder(doc);
            b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1;
            b.Writeln("第一章 投标函");
            b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Normal;
            b.Write("项目名称：");
            b.StartBookmark("gxebdItem_projectName");
            b.Write("旧名称");
            b.EndBookmark("gxebdItem_projectName");
            b.Writeln("。投标人：某公司。");
            b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1;
            b.Writeln("第二章 报价");
            b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Normal;
            b.Write("报价以报价表为准，报价表见附件。");
            string path = TempFile(".docx");
            doc.Save(path);
            return path;
        }

        /// <summary>Opens the file in an ExOffice on a shown form and runs the body on the UI thread.</summary>
        private static void WithEditor(string file, Action<ExOffice> body)
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { ClientSize = new Size(640, 480), StartPosition = FormStartPosition.Manual, Location = new Point(30, 30) })
                {
                    ExOffice office = new ExOffice { Dock = DockStyle.Fill };
                    form.Controls.Add(office);
                    form.Show();
                    Assert.True(office.Open(file));
                    body(office);
                }
            });
        }

        [Fact]
        public void Editor_opens_a_docx_and_shows_its_text_and_bookmarks()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                Word.Document doc = office.ActiveDocument;
                Assert.NotNull(doc);
                Assert.Same(doc.Application, office.Application);
                Assert.Equal(file, office.DocPath);
                Assert.Contains("项目名称：旧名称。投标人：某公司。\r", doc.Content.Text);
                Word.Bookmark bm = office.BookMark_Get("gxebdItem_projectName");
                Assert.Equal("旧名称", bm.Range.Text);
                Assert.True(ExOffice.HasBookmark(doc, "gxebdItem_projectName"));
                Assert.Null(office.BookMark_Get("noSuchItem"));

                // The framer paints the document's text (black on a white page).
                using (Bitmap shot = UiThread.Shot(office))
                {
                    bool dark = false;
                    for (int x = 20; x < 300 && !dark; x++)
                        for (int y = 20; y < 120 && !dark; y++)
                            dark = shot.GetPixel(x, y).GetBrightness() < 0.3f;
                    Assert.True(dark, "document text painted");
                }
            });
        }

        [Fact]
        public void Going_to_a_bookmark_moves_the_cursor_and_reports_the_selection_change()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                Word.Selection changed = null;
                office.OnSelectionChange += sel => changed = sel;
                Assert.True(ExOffice.GotoBookmark(office.ActiveDocument, "gxebdItem_projectName"));
                int start = office.BookMark_Get("gxebdItem_projectName").Start;
                Assert.Equal(start, office.SelectionStart);
                Assert.Equal(start, office.SelectionEnd);
                Assert.True(UiThread.PumpUntil(() => changed != null, 2000), "OnSelectionChange raised");
                Assert.Equal(start, changed.Start);
                // The cursor inside the data item finds its bookmark.
                Assert.Equal("gxebdItem_projectName", office.BookMark_Get().Name);
                Assert.False(ExOffice.GotoBookmark(office.ActiveDocument, "noSuchItem"));
            });
        }

        [Fact]
        public void Updating_a_bookmark_replaces_or_appends_its_text_and_the_save_keeps_it()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                Word.Document doc = office.ActiveDocument;
                Word.Range range = ExOffice.UpdateBookmarkText(doc, "gxebdItem_projectName", "市政道路改造工程");
                Assert.Equal("市政道路改造工程", range.Text);
                Assert.Equal("市政道路改造工程", office.BookMark_Get("gxebdItem_projectName").Range.Text);
                ExOffice.UpdateBookmarkText(doc, "gxebdItem_projectName", "（一标段）", true);
                Assert.Equal("市政道路改造工程（一标段）", office.BookMark_Get("gxebdItem_projectName").Range.Text);
                Assert.Contains("项目名称：市政道路改造工程（一标段）。投标人", doc.Content.Text);
                Assert.Null(ExOffice.UpdateBookmarkText(doc, "noSuchItem", "x"));
                office.Save();
            });

            var saved = new Aspose.Words.Document(file);
            Assert.Equal("市政道路改造工程（一标段）", saved.Range.Bookmarks["gxebdItem_projectName"].Text);
            Assert.Contains("第二章 报价", saved.GetText());
        }

        [Fact]
        public void Bookmarks_are_made_for_every_occurrence_of_a_text_with_numbered_names()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                office.CreateBookMarksFromText("quote", "报价", new ProgressBar());
                // "报价" stands in the second heading and three times in the paragraph after it.
                List<string> names = office.Bookmarks.Cast<Word.Bookmark>().Select(b => b.Name).Where(n => n.StartsWith("quote")).ToList();
                Assert.Equal(new[] { "quote_1", "quote_2", "quote_3", "quote_4" }, names.OrderBy(n => n));
                Assert.All(names, n => Assert.Equal("报价", office.BookMark_Get(n).Range.Text));
                Assert.True(office.BookMark_Get("quote_1").Start < office.BookMark_Get("quote_2").Start);

                // A bookmark on the selection; deleting it takes its text away.
                office.Find(office.BookMark_Get("quote_2").Start, office.BookMark_Get("quote_2").Range.End);
                office.Bookmark_Create("sel");
                Assert.Equal("报价", office.BookMark_Get("sel").Range.Text);
                office.BookMark_Delete("sel");
                Assert.Null(office.BookMark_Get("sel"));
                Assert.Contains("\r以报价表为准，报价表见附件。", office.ActiveDocument.Content.Text);

                // The whole last paragraph (up to the document's final mark) as a bookmark.
                ExOffice.MoveToDocumentEnd(office.ActiveDocument);
                ExOffice.AddBookmarkToCurrParagraph(office.ActiveDocument, "lastParagraph");
                Assert.Equal("以报价表为准，报价表见附件。", office.BookMark_Get("lastParagraph").Range.Text.TrimEnd('\r'));
            });
        }

        [Fact]
        public void Headings_are_added_and_walked_in_order()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                Word.Document doc = office.ActiveDocument;
                ExOffice.AddHeadingToDoc(doc, "第三章 资格证明", Word.WdBuiltinStyle.wdStyleHeading1);
                Word.Paragraph last = doc.Paragraphs.Last;
                Assert.Equal("第三章 资格证明\r", last.Range.Text);
                Assert.Equal(Word.WdOutlineLevel.wdOutlineLevel1, last.OutlineLevel);
                Assert.True(ExOffice.IsHeadingStyle(last));

                Assert.True(ExOffice.GotoFirstHeading(doc));
                var seen = new List<string> { ExOffice.GetSelectionFirstParagraph(doc).Range.Text.TrimEnd('\r') };
                while (ExOffice.GotoNextHeading(doc))
                    seen.Add(ExOffice.GetSelectionFirstParagraph(doc).Range.Text.TrimEnd('\r'));
                Assert.Equal(new[] { "第一章 投标函", "第二章 报价", "第三章 资格证明" }, seen);
            });
        }

        [Fact]
        public void A_read_only_document_can_be_edited_only_inside_its_editors()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                Word.Document doc = office.ActiveDocument;
                office.Editor_Create(doc.Bookmarks);
                ExOffice.ProtectionDocumentByOnlyReading(doc);
                Assert.True(ExOffice.HasProtected(doc));

                ExOffice.UpdateBookmarkText(doc, "gxebdItem_projectName", "新名称");
                Assert.Equal("新名称", office.BookMark_Get("gxebdItem_projectName").Range.Text);
                object s = 0, e = 2;
                Assert.Throws<COMException>(() => doc.Range(ref s, ref e).Text = "改");

                ExOffice.UnProtectionDocument(doc);
                Assert.False(ExOffice.HasProtected(doc));
                doc.Range(ref s, ref e).Text = "改";
                Assert.StartsWith("改", doc.Content.Text);
            });
        }

        [Fact]
        public void Clearing_the_document_leaves_one_empty_paragraph_and_no_bookmarks()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                office.ClearDocument();
                Assert.True(ExOffice.DocumentIsEmpty(office.ActiveDocument));
                Assert.Equal(0, office.Bookmarks.Count);
            });
        }

        [Fact]
        public void Custom_properties_set_in_the_editor_are_read_from_the_saved_file()
        {
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            string file = SampleDocx();
            string copy = TempFile(".docx");
            WithEditor(file, office =>
            {
                office.AddCustomDocumentProperty("BidFileId", "BF-2024-001");
                Assert.True(office.HasCustomDocumentProperty("bidfileid"));
                office.AddCustomDocumentProperty("Stage", "draft");
                office.RemoveCustomDocumentProperty("stage");
                Assert.False(office.HasCustomDocumentProperty("Stage"));
                office.SaveAs2(copy);
            });

            // Names are kept lower-cased; the .docx helper reads docProps/custom.xml.
            Assert.Equal("BF-2024-001", OfficeHelper.GetCustomProperty(copy, "bidfileid"));
            Assert.False(OfficeHelper.GetCustomProperties(copy).ContainsKey("stage"));
        }

        [Fact]
        public void A_provider_name_is_added_to_a_docx_that_has_no_custom_properties_yet()
        {
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // A .docx with no custom properties: no docProps/custom.xml part, nor its content type or relationship.
            string file = TempFile(".docx");
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(file)))
                foreach (var part in new[] {
                    new[] { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>" },
                    new[] { "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>" },
                    new[] { "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t>投标函</w:t></w:r></w:p></w:body></w:document>" } })
                {
                    zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(part[0]));
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(part[1]);
                    zip.Write(bytes, 0, bytes.Length);
                }

            // As the template screens stamp a saved template.
            Assert.True(OfficeHelper.AddCustomProperty(file, "ProviderName", "某公司"));
            Assert.Equal("某公司", OfficeHelper.GetCustomProperty(file, "ProviderName"));
        }

        [Fact]
        public void Custom_properties_of_an_ole_document_are_added_and_changed()
        {
            // An OLE2 file with no property sets yet (a .doc for the helper).
            string file = TempFile(".doc");
            using (var fs = File.Create(file))
                new NPOI.POIFS.FileSystem.POIFSFileSystem().WriteFileSystem(fs);

            Assert.True(OfficeHelper.AddCustomProperty(file, "BidFileId", "BF-1"));
            Assert.Equal("BF-1", OfficeHelper.GetCustomProperty(file, "BidFileId"));
            Assert.True(OfficeHelper.SetCustomProperty(file, "BidFileId", "BF-2"));
            Assert.Equal("BF-2", OfficeHelper.GetCustomProperty(file, "BidFileId"));
            Assert.False(OfficeHelper.SetCustomProperty(file, "Missing", "x"));
            Assert.True(OfficeHelper.RemoveCustomProperty(file, "BidFileId"));
            Assert.Empty(OfficeHelper.GetCustomProperties(file));
        }

        [Fact]
        public void A_table_added_at_the_cursor_is_saved_with_its_cells()
        {
            string file = SampleDocx();
            WithEditor(file, office =>
            {
                Word.Document doc = office.ActiveDocument;
                ExOffice.MoveToDocumentEnd(doc);
                Word.Table table = ExOffice.AddTable(doc, 2, 3);
                table.Cell(1, 1).Range.Text = "名称";
                table.Cell(2, 3).Range.Text = "100.00";
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal(3, table.Columns.Count);
                Assert.Equal("100.00", table.Cell(2, 3).Range.Text);
                office.Save();
            });

            var saved = new Aspose.Words.Document(file);
            var t = (Aspose.Words.Tables.Table)saved.GetChild(NodeType.Table, 0, true);
            Assert.Equal("名称", t.Rows[0].Cells[0].GetText().Trim('\a', '\r'));
            Assert.Equal("100.00", t.Rows[1].Cells[2].GetText().Trim('\a', '\r'));
        }
    }
}
