using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;
using Xunit;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// The PDF preview and signing windows of WELRITEC.BaseLibrary (082) with the control that
    /// Config/Services.config names for them (PDF.Evtalin, pages drawn by pdftoppm). The settings get
    /// a work folder of the test's own (the windows read the language, the message box the
    /// application name); the settings file is put back afterwards.
    /// </summary>
    public class ShowPdfTests : IDisposable, IClassFixture<SoftKeyFixture>
    {
        private readonly SoftKeyFixture _key;
        private static readonly string SettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
        private readonly byte[] _settings = File.ReadAllBytes(SettingFile);
        private readonly string _work = Path.Combine(Path.GetTempPath(), "showpdf-" + Guid.NewGuid().ToString("N"));

        public ShowPdfTests(SoftKeyFixture key)
        {
            _key = key;
            Directory.CreateDirectory(_work);
            XmlDocument doc = new XmlDocument();
            doc.Load(SettingFile);
            doc.SelectSingleNode("/configuration/workPath").InnerText = _work;
            PlatformWorkspace.Write(SettingFile, doc);
            SettingConfig.ReCreateSystemConfigManager();
        }

        public void Dispose()
        {
            PlatformWorkspace.Write(SettingFile, _settings);
            SettingConfig.ReCreateSystemConfigManager();
            Directory.Delete(_work, true);
        }

        /// <summary>
        /// A PDF of A4 pages, each a thick black frame with its number.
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
                string content = "8 w 40 40 515 762 re S BT /F1 48 Tf 200 420 Td (Page " + i + ") Tj ET";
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
            string file = Path.Combine(_work, "bid" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
            return file;
        }

        /// <summary>
        /// Shows the form modally, as its callers do, and runs the steps one after another once
        /// the form is on screen; returns what ShowDialog gives the caller.
        /// </summary>
        private static DialogResult ShowDialog(Form form, params Action[] steps)
        {
            Timer timer = new Timer { Interval = 300 };
            int next = 0;
            DateTime giveUp = DateTime.Now.AddSeconds(60);
            timer.Tick += (sender, e) =>
            {
                if (!form.Visible) return;
                timer.Stop();
                if (DateTime.Now > giveUp || next == steps.Length)
                {
                    form.Close();
                    return;
                }
                steps[next++]();
                timer.Start();
            };
            timer.Start();
            DialogResult result = form.ShowDialog();
            timer.Dispose();
            return result;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// Runs the steps while the window opened from the current step is shown, then closes it.
        /// </summary>
        private static void WhenShown<T>(Func<T> find, Action<T> step) where T : Form
        {
            Timer timer = new Timer { Interval = 200 };
            DateTime giveUp = DateTime.Now.AddSeconds(20);
            timer.Tick += (sender, e) =>
            {
                T shown = find();
                if (shown == null && DateTime.Now < giveUp) return;
                timer.Stop();
                timer.Dispose();
                if (shown != null) step(shown);
            };
            timer.Start();
        }

        [Fact]
        public void PreviewShowsThePagesOfThePdf()
        {
            string file = MakePdf(3);
            UiThread.Run(() =>
            {
                FrmShowPDF form = new FrmShowPDF(file, "投标文件预览");
                bool opened = false, inPanel = false, darkOnScreen = false;
                int pages = 0;
                DialogResult result = ShowDialog(form, () =>
                {
                    opened = UiThread.PumpUntil(() => FrmShowPDF.PDFShow.IsOpening, 20000);
                    pages = FrmShowPDF.PDFShow.PageCount;
                    Control viewer = FrmShowPDF.PDFShow.Control;
                    inPanel = viewer.Parent == form.Controls.Find("panelEx1", true).Single();
                    // The first page's frame is drawn on screen.
                    using (Bitmap shot = UiThread.Shot(viewer))
                    {
                        for (int x = 0; x < shot.Width && !darkOnScreen; x += 2)
                            for (int y = 0; y < shot.Height && !darkOnScreen; y += 2)
                                darkOnScreen = shot.GetPixel(x, y).GetBrightness() < 0.1f;
                    }
                });
                Assert.True(opened);
                Assert.Equal("投标文件预览", form.Text);
                Assert.True(inPanel);
                Assert.Equal(3, pages);
                Assert.True(darkOnScreen);
                Assert.NotEqual(DialogResult.No, result);
                // Closing the window closes the document in the control.
                Assert.False(FrmShowPDF.PDFShow.IsOpening);
            });
        }

        [Fact]
        public void PreviewOfAFileThatIsNoPdfTellsTheCallerNo()
        {
            string file = MakePdf(1);
            File.WriteAllText(file, "no pdf");
            UiThread.Run(() =>
            {
                Assert.Equal(DialogResult.No, ShowDialog(new FrmShowPDF(file)));
            });
        }

        /// <summary>
        /// There is no seal key here: the seal is refused, confirming is blocked while a seal is
        /// required, and the caller gets Cancel.
        /// </summary>
        [Fact]
        public void SealingWithoutAKeyIsRefusedAndARequiredSealBlocksConfirming()
        {
            string file = MakePdf(2);
            byte[] before = File.ReadAllBytes(file);
            UiThread.Run(() =>
            {
                FrmShowPDFAndSign form = new FrmShowPDFAndSign(file, new UserInfo(), true, "签章");
                bool opened = false, signed = true, blockedMessage = false, buttonsShown = false;
                DialogResult afterConfirm = DialogResult.Abort;
                DialogResult result = ShowDialog(form,
                    () => opened = UiThread.PumpUntil(() => FrmShowPDFAndSign.PDFShow.IsOpening, 20000),
                    // The buttons stand above the PDF view, not under it.
                    () => buttonsShown = UiThread.Near(UiThread.Shot(form.Controls.Find("btnSure", true).Single()).GetPixel(5, 5), form.Controls.Find("btnSure", true).Single().BackColor),
                    () => Click(form, "btnSign"),
                    () =>
                    {
                        signed = FrmShowPDFAndSign.PDFShow.IsHaveSigned;
                        // "没有检测到签章！" comes up; it is closed when seen.
                        WhenShown(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && f.GetType().Name.Contains("MessageBox")),
                            box => { blockedMessage = true; box.Close(); });
                        Click(form, "btnSure");
                        afterConfirm = form.DialogResult;
                    },
                    () => Click(form, "btnCancel"));
                Assert.True(opened);
                Assert.True(buttonsShown, "the PDF view covers the buttons");
                Assert.False(signed);
                Assert.True(blockedMessage);
                Assert.Equal(DialogResult.None, afterConfirm);
                Assert.Equal(DialogResult.Cancel, result);
            });
            Assert.Equal(before, File.ReadAllBytes(file));
        }

        /// <summary>
        /// Where a seal is not required, confirming without one asks, and Yes gives the caller OK.
        /// </summary>
        [Fact]
        public void ConfirmingWithoutASealAsksWhenTheSealIsNotRequired()
        {
            string file = MakePdf(1);
            UiThread.Run(() =>
            {
                FrmShowPDFAndSign form = new FrmShowPDFAndSign(file, new UserInfo(), false, "签章");
                bool opened = false, asked = false;
                DialogResult result = ShowDialog(form,
                    () => opened = UiThread.PumpUntil(() => FrmShowPDFAndSign.PDFShow.IsOpening, 20000),
                    () =>
                    {
                        WhenShown(() => Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible),
                            box =>
                            {
                                asked = true;
                                ((Button)box.Controls.Find("btOk", true).Single()).PerformClick();
                            });
                        Click(form, "btnSure");
                    });
                Assert.True(opened);
                Assert.True(asked);
                Assert.Equal(DialogResult.OK, result);
            });
        }

        /// <summary>
        /// With the software key in, the seal step's dialog refuses a wrong PIN and seals with the
        /// right one; the window writes the sealed file (the seal picture in the middle of the page)
        /// and confirming gives the caller OK.
        /// </summary>
        [Fact]
        public void WithTheSoftwareKeyInTheSealIsPlacedAndWrittenIntoTheFile()
        {
            string file = MakePdf(2);
            _key.Plug(_key.BidderPfx);
            try
            {
                UiThread.Run(() =>
                {
                    FrmShowPDFAndSign form = new FrmShowPDFAndSign(file, new UserInfo(), true, "签章");
                    bool opened = false, saved = false;
                    string refused = null;
                    DialogResult result = ShowDialog(form,
                        () => opened = UiThread.PumpUntil(() => FrmShowPDFAndSign.PDFShow.IsOpening, 20000),
                        () =>
                        {
                            WhenShown(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible),
                                dialog =>
                                {
                                    dialog.Controls.Find("txtPin", true).Single().Text = "000000";
                                    Click(dialog, "btnOk");
                                    refused = dialog.Visible ? dialog.Controls.Find("lblMessage", true).Single().Text : null;
                                    dialog.Controls.Find("txtPin", true).Single().Text = SoftKeyFixture.Password;
                                    Click(dialog, "btnOk");
                                });
                            Click(form, "btnSign");
                        },
                        () => saved = UiThread.PumpUntil(() => ImageBounds(file).Count == 1, 10000),
                        () => { if (FrmShowPDFAndSign.PDFShow.IsHaveSigned) Click(form, "btnSure"); });
                    Assert.True(opened);
                    Assert.StartsWith("Key口令错误", refused);
                    Assert.True(saved);
                    Assert.Equal(DialogResult.OK, result);
                });
                // A 120-pixel picture in the middle of the first A4 page (595 by 842 points).
                Assert.Equal(new[] { 238.0, 361.0, 358.0, 481.0 }, ImageBounds(file).Single().Select(v => Math.Round(v)));
            }
            finally
            {
                _key.Unplug();
            }
        }

        /// <summary>
        /// Left, bottom, right and top of each picture on the file's first page (none while the file can't be read).
        /// </summary>
        private static List<double[]> ImageBounds(string file)
        {
            try
            {
                using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(file))
                {
                    return doc.GetPage(1).GetImages().Select(i => new[] { i.Bounds.Left, i.Bounds.Bottom, i.Bounds.Right, i.Bounds.Top }).ToList();
                }
            }
            catch (Exception)
            {
                return new List<double[]>();
            }
        }
    }
}
