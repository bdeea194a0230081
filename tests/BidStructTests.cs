using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.XML;
using LinQManage.Models;
using WELRITEC.BaseModel;
using WELRITEC.Bid.Struct;
using WELRITEC.Bid.Struct.View;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 209 (WELRITEC.Bid.Struct) from its start (Program.Main, MainForm with its qualification editor): the
    /// editor opened on a bid file's work folder that the test made, as its host (216) opens it, shows the
    /// file's qualifications; 添加 refuses a record without its required fields and stores a filled one.
    /// </summary>
    public class BidStructTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly string _bid;

        public BidStructTests()
        {
            // The bid file's work folder: one qualification with its scan, as the editor keeps it.
            _bid = Path.Combine(_env._work, "bid1");
            Directory.CreateDirectory(Path.Combine(_bid, "files"));
            string scan = Path.Combine(_bid, "files", "scan1.png");
            using (Bitmap bmp = new Bitmap(40, 30))
                bmp.Save(scan, System.Drawing.Imaging.ImageFormat.Png);
            XmlSerializerHelper.SerializerToFile(new List<Qualification> { new Qualification {
                Id = "Q1", ChapterType = "EQ_Qualification", CertificateName = "安全生产许可证", CertificateNumber = "AQ-001",
                IssueAuthority = "住建厅", IssueDate = "2025-01-02", PeriodValidity = "2028-01-01", CompanyName = "示例工程公司",
                ScanCertificateList = new List<TEQAttachment> { new TEQAttachment { FileName = "scan1.png", FileSuffix = ".png", DownloadUrl = scan } } } },
                "Qualifications", Path.Combine(_bid, "Qualification.xml"));
            // The library's category list in the work path (upload types per chapter), as the library leaves it.
            Directory.CreateDirectory(Path.Combine(_env._work, "Qualifications"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "BidLibrary", "Qualifications", "BidFileCategory.xml"),
                Path.Combine(_env._work, "Qualifications", "BidFileCategory.xml"));
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        /// <summary>
        /// Runs 209's Main on a thread of its own (Application.Run, as its process runs it) and the body on its
        /// window's thread; closes the window and ends the thread at the end.
        /// </summary>
        internal static void RunProgram(Action<MainForm> body)
        {
            UiThread.Sweep();
            MethodInfo main = typeof(MainForm).Assembly.GetType("WELRITEC.Bid.Struct.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Exception startError = null;
            Thread owner = new Thread(() =>
            {
                try { main.Invoke(null, null); }
                catch (Exception e) { startError = e; }
            });
            owner.IsBackground = true;
            owner.SetApartmentState(ApartmentState.STA);
            owner.Start();
            MainForm frm = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                // The list changes while the tool's thread opens its windows.
                try { return (frm = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible && f.IsHandleCreated)) != null || startError != null; }
                catch (InvalidOperationException) { return false; }
            }, 30000), "209's window did not open: " + startError + UiThread.OpenWindows());
            try
            {
                Exception error = null;
                IAsyncResult done = frm.BeginInvoke(new MethodInvoker(() =>
                {
                    try { body(frm); }
                    catch (Exception e) { error = e; }
                }));
                if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(90)))
                {
                    string open = UiThread.OpenWindows();
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                    throw new TimeoutException("209's steps did not end; open windows: " + open);
                }
                if (error != null)
                    throw new Exception(error.Message, error);
            }
            finally
            {
                frm.BeginInvoke(new MethodInvoker(frm.Close));
                if (!owner.Join(TimeSpan.FromSeconds(10)))
                {
                    owner.Abort();
                    Assert.True(owner.Join(TimeSpan.FromSeconds(20)), "209's thread still runs");
                }
                UiThread.Sweep();
            }
        }

        private static List<string> Cards(QuaProveFrm editor)
        {
            return editor.Controls.Find("FLP", true)[0].Controls.OfType<QualificationCard>().Select(c => c.titlelb.Text).ToList();
        }

        [Fact]
        public void TheEditorShowsTheQualificationsOfAFileMadeAndStoresAnAddedOne()
        {
            RunProgram(frm =>
            {
                QuaProveFrm editor = frm.Controls.Find("Qua_SC", true).OfType<SplitContainer>().Single().Panel2.Controls.OfType<QuaProveFrm>().Single();
                Assert.True(editor.Visible);
                // Opened on the bid file's 其他资质 chapter, as the host opens it.
                BidFileIndexItem item = new BidFileIndexItem { Name = "其他资质", ChapterType = "EQ_Qualification" };
                editor.Init(item, _bid, "", "");
                Assert.Equal(new[] { "安全生产许可证" }, Cards(editor));
                Assert.Equal("Qualification.xml", (string)item.FileName);
                Assert.True(editor.Controls.Find("FLPpanel", true)[0].Visible);

                // 添加: without the certificate number the dialog refuses; filled in, the record is stored with its scan.
                string scan = Path.Combine(_env._work, "new-scan.png");
                using (Bitmap bmp = new Bitmap(40, 30))
                    bmp.Save(scan, System.Drawing.Imaging.ImageFormat.Png);
                FrmAddQualification add = null;
                Form refusal = null;
                MainProgramTests.Answer(() => ((Button)editor.Controls.Find("Add", true)[0]).PerformClick(),
                    () =>
                    {
                        if ((add = Application.OpenForms.OfType<FrmAddQualification>().FirstOrDefault(f => f.Visible)) == null) return false;
                        add.Controls.OfType<TextBox>().First().Text = "建筑业企业资质证书";
                        // Clicked after this step returns: the box it brings up holds the step's timer until it closes.
                        add.BeginInvoke(new MethodInvoker(((Button)add.Controls.Find("btnOk", true)[0]).PerformClick));
                        return true;
                    },
                    () =>
                    {
                        refusal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f != add);
                        if (refusal == null) return false;
                        refusal.Close();
                        return true;
                    },
                    () =>
                    {
                        if (!add.Visible || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Modal && f != add)) return false;
                        add.Controls.OfType<TextBox>().ElementAt(1).Text = "JZ-002";
                        Assert.True(add.AddScan(scan));
                        ((Button)add.Controls.Find("btnOk", true)[0]).PerformClick();
                        return true;
                    });
                Assert.NotNull(refusal);
                Assert.Equal(new[] { "安全生产许可证", "建筑业企业资质证书" }, Cards(editor));
                List<Qualification> stored = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(Path.Combine(_bid, "Qualification.xml"), "Qualifications");
                Assert.Equal(new[] { "AQ-001", "JZ-002" }, stored.Select(q => q.CertificateNumber));
                string copied = stored[1].ScanCertificateList.Single().DownloadUrl;
                Assert.StartsWith(Path.Combine(_bid, "files"), copied);
                Assert.True(File.Exists(copied));
            });
        }

        /// <summary>
        /// The chapter's Word document, as 216's 合成预览 has the editor build it, holds the record's scan after its title.
        /// </summary>
        [Fact]
        public void TheChapterDocumentHoldsTheRecordsScan()
        {
            RunProgram(frm =>
            {
                QuaProveFrm editor = frm.Controls.Find("Qua_SC", true).OfType<SplitContainer>().Single().Panel2.Controls.OfType<QuaProveFrm>().Single();
                editor.Init(new BidFileIndexItem { Name = "其他资质", ChapterType = "EQ_Qualification" }, _bid, "", "");
                editor.BuildWordDoc();
            });
            Aspose.Words.Document doc = new Aspose.Words.Document(Path.Combine(_bid, "Qualification.docx"));
            Assert.Contains("安全生产许可证", doc.GetText());
            Assert.True(doc.GetChildNodes(Aspose.Words.NodeType.Shape, true).Cast<Aspose.Words.Drawing.Shape>().Single().HasImage, "the scan");
        }
    }
}
