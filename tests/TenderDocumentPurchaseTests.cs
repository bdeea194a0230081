using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167 started as 180's 采购文件制作 starts it (the project type 02, a purchase), on the
    /// shipped library's purchase template. .ci/run runs it in a test process of its own (167 keeps its settings).
    /// </summary>
    public class TenderDocumentPurchaseTests : IDisposable
    {
        private readonly TenderDocumentMakerTests _maker = new TenderDocumentMakerTests();

        public void Dispose()
        {
            _maker.Dispose();
        }

        private object Call(string name, params object[] args)
        {
            return typeof(TenderDocumentMakerTests).GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(_maker, args);
        }

        /// <summary>
        /// 采购文件范本 chosen, 项目名称 and 招标编号 filled (the chapter 采购文件 left unopened); 数据检查 (its question answered
        /// 确定), then 签章 builds the purchase document BiddingFile.pdf from the chapter, with 项目名称 in it.
        /// </summary>
        [Fact]
        public void ThePurchaseTemplatesDocumentIsBuiltOnSigning()
        {
            _maker.Template = "采购文件范本";
            Assembly maker = (Assembly)MainProgramTests.Field(_maker, "_maker");
            string pdf = null;
            _maker.StartOnProjectInformation(new[] { "isToolStart=true&tenderProjectType=02" },
                frame =>
                {
                    TenderDocumentMakerTests.Fill(frame, "tenderName", "示例采购项目");
                    TenderDocumentMakerTests.Fill(frame, "tenderNo", "CG-2026-007");
                    Call("ClickStep", frame, "lblCheckData");
                    return true;
                },
                frame =>
                {
                    if (!MainProgramTests.Find(frame, "pnlCheckData").Visible || (bool)Call("Loading", frame))
                        return false;
                    Call("ClickStep", frame, "lblSignature");
                    return true;
                },
                frame =>
                {
                    WELRITEC.FrmMessageBox.FrmMessage box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>()
                        .FirstOrDefault(f => f.Visible && MainProgramTests.Find(f, "btOk").Visible && MainProgramTests.Find(f, "btCancel").Visible);
                    if (box != null)
                        ((Button)MainProgramTests.Find(box, "btOk")).PerformClick();
                    string file = Path.Combine((string)maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("EditPath").GetValue(null), "BiddingFile.pdf");
                    if (!MainProgramTests.Find(frame, "pnlSignature").Visible || (bool)Call("Loading", frame) || !File.Exists(file))
                        return false;
                    pdf = file;
                    frame.Close();
                    return true;
                });
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
                Assert.Contains("示例采购项目", string.Concat(doc.GetPages().Select(p => p.Text)));
        }
    }
}
