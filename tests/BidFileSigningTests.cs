using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool;
using WELRITEC.BidFileMakingTool.View.Controls;
using WELRITEC.PDFSignatureLibrary;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Job 5's signing: the bid-file tool's step 签章 (278) seals the composed file with the software key.
    /// </summary>
    public class BidFileSigningTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly SoftKeyFixture _key;
        private readonly BidFileStepsTests _steps = new BidFileStepsTests();

        public BidFileSigningTests(SoftKeyFixture key)
        {
            _key = key;
        }

        public void Dispose()
        {
            _key.Unplug();
            _steps.Dispose();
        }

        /// <summary>
        /// The tool started as the project page starts it, the chapters composed by stepping on; in 签章
        /// the CA seal asks the key's PIN, refuses a wrong one and seals the shown page of the composed
        /// file with the right one (the chapter marked signed); leaving for 加密导出, the file that step
        /// encrypts holds the seal picture.
        /// </summary>
        [Fact]
        public void TheComposedFileIsSealedWithTheKeyAndGoesSealedToTheEncryption()
        {
            _steps.WriteIndex(BidFileStepsTests.Chapter("F001", "投标函", "BusinessTechnology"), BidFileStepsTests.Chapter("F002", "技术方案", "BusinessTechnology"));
            _key.Plug(_key.BidderPfx);
            string refused = null, composed = null;
            UiThread.Run(() =>
            {
                _steps.Start("00", "01,02");
                FrmMain main = BidFileStepsTests.ShowTool();
                try
                {
                    List<UCStepButton> steps = BidFileStepsTests.Steps(main);
                    BidFileStepsTests.AnsweringOk(() => steps[1].StepButtonClick(null, EventArgs.Empty));
                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    composed = Path.Combine(Consts.BidEditPath, root.FileId + ".pdf");
                    Assert.Empty(PageImages(composed));

                    steps[2].StepButtonClick(null, EventArgs.Empty);
                    Form signing = (Form)steps[2].Editor;
                    Assert.Equal("WELRITEC.Signatures.View.FrmSignatureMain", signing.GetType().FullName);
                    Assert.True(UiThread.PumpUntil(() => (MainProgramTests.Field(signing, "PDFEditorSign") as CtrlPDFSignature)?.GetPDFIsOpenning() == true, 20000), "the composed file shown in 签章");

                    Timer answer = new Timer { Interval = 200 };
                    answer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                        if (dialog == null) return;
                        answer.Stop();
                        Control pin = dialog.Controls.Find("txtPin", true).Single();
                        pin.Text = "000000";
                        ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                        refused = dialog.Visible ? dialog.Controls.Find("lblMessage", true).Single().Text : null;
                        pin.Text = SoftKeyFixture.Password;
                        ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                        if (dialog.Visible) dialog.Close();
                    };
                    answer.Start();
                    ((Button)MainProgramTests.Field(signing, "btnCASign")).PerformClick();
                    answer.Stop();
                    Assert.True(UiThread.PumpUntil(() => root.IsHaveSignature == "true", 5000), "the chapter marked signed");

                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => steps[3].StepButtonClick(null, EventArgs.Empty)));
                    UCNavigation navigation = (UCNavigation)MainProgramTests.Field(main, "ucNaviStep");
                    Assert.Same(steps[3], navigation.currentSelectedStep);
                }
                finally
                {
                    main.Dispose();
                }
            });
            Assert.StartsWith("Key口令错误", refused);
            // The key's 120-point seal in the middle of the first A4 page (595 by 842 points).
            Assert.Equal(new[] { 238.0, 361.0, 358.0, 481.0 }, PageImages(composed).Single().Select(v => Math.Round(v)));
        }

        /// <summary>Left, bottom, right and top of each picture on the file's first page.</summary>
        private static List<double[]> PageImages(string file)
        {
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(file))
                return doc.GetPage(1).GetImages().Select(i => new[] { i.Bounds.Left, i.Bounds.Bottom, i.Bounds.Right, i.Bounds.Top }).ToList();
        }
    }
}
