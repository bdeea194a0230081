using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PDF.Helper;
using PDF.Interface;
using UglyToad.PdfPig;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The PDF seal controls as the program reaches them: PdfHelper.GetPDF with an id of the shipped
    /// PDF.config (PDF.Evtalin is the preview and signing control of Config/Services.config).
    /// </summary>
    public class PdfDriverTests : IClassFixture<PdfConfigFixture>, IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly List<string> _files = new List<string>();
        private readonly SoftKeyFixture _key;

        public PdfDriverTests(SoftKeyFixture key)
        {
            _key = key;
        }

        public void Dispose()
        {
            foreach (string f in _files) File.Delete(f);
        }

        /// <summary>
        /// Writes a PDF of <paramref name="pages"/> A4 pages, each with a frame and its number.
        /// </summary>
        private string MakePdf(int pages)
        {
            List<string> objs = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(i => (4 + 2 * i) + " 0 R")) + "] /Count " + pages + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            for (int i = 1; i <= pages; i++)
            {
                string content = "4 w 40 40 515 762 re S BT /F1 48 Tf 200 420 Td (Page " + i + ") Tj ET";
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * (i - 1)) + " 0 R >>");
                objs.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string file = Path.Combine(Path.GetTempPath(), "PdfDriverTests_" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
            _files.Add(file);
            return file;
        }

        [Fact]
        public void PreviewControlOpensAPdfShowsItsPagesAndSavesACopy()
        {
            string file = MakePdf(3);
            IPdf pdf = PdfHelper.GetPDF("PDF.Evtalin");
            Assert.NotNull(pdf);
            Assert.True(pdf.IsInitSuccess);
            using (Form form = new Form { Size = new Size(800, 600) })
            {
                // As FrmShowPDF places it.
                form.Controls.Add(pdf.Control);
                pdf.SetPreview();
                pdf.Control.Dock = DockStyle.Fill;
                form.Show();

                Assert.True(pdf.LoadFile(file));
                Application.DoEvents();
                Assert.True(pdf.IsOpening);
                Assert.Equal(3, pdf.PageCount);
                Assert.Equal(Path.GetFullPath(file), pdf.PathName);
                // Each page is on screen as a picture, one under the other.
                List<PictureBox> pages = pdf.Control.Controls[0].Controls.OfType<PictureBox>().ToList();
                Assert.Equal(3, pages.Count);
                Assert.True(pages.All(p => p.Image.Height > p.Image.Width));
                Assert.True(pages[0].Bottom < pages[1].Top && pages[1].Bottom < pages[2].Top);
                Assert.Equal(1, pdf.CurrPage);
                pdf.CurrPage = 2;
                Application.DoEvents();
                Assert.Equal(2, pdf.CurrPage);

                // The unchanged document is not saved over itself; a copy goes where it is asked.
                string copy = Path.ChangeExtension(MakePdf(1), ".copy.pdf");
                _files.Add(copy);
                Assert.False(pdf.SaveAs(null));
                Assert.True(pdf.SaveAs(copy));
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));

                Assert.True(pdf.CloseDoc(0));
                Assert.False(pdf.IsOpening);
                Assert.Empty(pdf.Control.Controls[0].Controls.OfType<PictureBox>());
                pdf.Dispose();
            }
        }

        [Fact]
        public void LoadingAFileThatIsNoPdfFails()
        {
            string file = MakePdf(1);
            File.WriteAllText(file, "no pdf");
            IPdf pdf = PdfHelper.GetPDF("PDF.Evtalin");
            Assert.False(pdf.LoadFile(file));
            Assert.False(pdf.IsOpening);
            Assert.Equal(0, pdf.PageCount);
            pdf.Dispose();
        }

        [Fact]
        public void SealWithoutAKeyIsRefusedAndTheDocumentStaysUnsigned()
        {
            IPdf pdf = PdfHelper.GetPDF("PDF.Evtalin");
            Assert.True(pdf.LoadFile(MakePdf(2)));
            bool added = false;
            pdf.OnAddSignature += (s, e) => added = true;
            pdf.SetSignView();

            Assert.False(pdf.HasValidKey());
            Assert.False(pdf.AddSeal());
            Assert.NotEqual(0, pdf.AddSeal(1, "", "1-2", 0, "", ""));
            Assert.False(added);
            Assert.False(pdf.IsHaveSigned);
            Assert.Equal(0, pdf.SignatureCount());
            pdf.Dispose();
        }

        /// <summary>
        /// The software key seals pages at a position (CATest's position seal) after its PIN, the
        /// saved file holds the seal picture on those pages, and a key pulled out seals no more.
        /// </summary>
        [Fact]
        public void TheSoftwareKeySealsThePagesAtThePositionOnlyWithItsPinAndWhileItIsIn()
        {
            IPdf pdf = PdfHelper.GetPDF("PDF.Evtalin");
            Assert.True(pdf.LoadFile(MakePdf(2)));
            _key.Plug(_key.BidderPfx);
            try
            {
                Assert.True(pdf.HasValidKey());
                Assert.NotEqual(0, pdf.AddSeal(0, "000000", "1-2", 1, "200*200", ""));
                Assert.Equal(0, pdf.SignatureCount());

                Assert.Equal(0, pdf.AddSeal(0, SoftKeyFixture.Password, "1-2", 1, "200*200", ""));
                Assert.Equal(2, pdf.SignatureCount());
                Assert.Equal("测试投标单位@91350000MA2Y000001", pdf.SignatureItemSubject(1));
                string saved = Path.ChangeExtension(MakePdf(1), ".sealed.pdf");
                _files.Add(saved);
                Assert.True(pdf.SaveAs(saved));
                using (PdfDocument doc = PdfDocument.Open(saved))
                {
                    // A 120-pixel picture centred at 200,200 from the top left of an A4 page (842 points high).
                    Assert.All(doc.GetPages(), page => Assert.Equal(new[] { 140.0, 582.0, 260.0, 702.0 },
                        page.GetImages().Select(i => i.Bounds).SelectMany(b => new[] { b.Left, b.Bottom, b.Right, b.Top }).Select(v => Math.Round(v))));
                }

                _key.Unplug();
                Assert.False(pdf.HasValidKey());
                Assert.NotEqual(0, pdf.AddSeal(0, SoftKeyFixture.Password, "1", 1, "200*200", ""));
                Assert.Equal(2, pdf.SignatureCount());
            }
            finally
            {
                _key.Unplug();
                pdf.Dispose();
            }
        }

        /// <summary>
        /// The environment check (116) counts a control as installed when GetPDF gives it. Those
        /// that call their AxHost wrapper while being created can't be had under Mono.
        /// </summary>
        [Fact]
        public void EveryShippedControlIsCreatedExceptThoseThatNeedTheirActiveXAtOnce()
        {
            string[] created = { "PDF.Evtalin", "PDF.Bridato", "PDF.Garvadex", "PDF.GalriVo", "PDF.QuaveVanView",
                "PDF.NorvaNex.BRIDAVAN", "PDF.ValleTia", "PDF.SZCA", "PDF.QuaveVan",
                // 001's seal control is a stand-in control here (stubs/AxNorvaRix), not an AxHost.
                "PDF.BeiJingCA" };
            foreach (string id in created)
            {
                IPdf pdf = PdfHelper.GetPDF(id);
                Assert.True(pdf != null, id);
                pdf.Dispose();
            }
            Assert.Null(PdfHelper.GetPDF("PDF.JalvaLin"));
            // The licence of PDF.GalriVo's control is refused.
            Assert.False(PdfHelper.GetPDF("PDF.GalriVo").IsInitSuccess);
        }
    }
}
