using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167 started as 068 starts it (the platform's start string), on the shipped library's
    /// template 招标文件范本: finish, sign, upload. .ci/run runs it in a test process of its own: 167 makes one document a
    /// process and keeps its manager, factory and settings from an earlier start.
    /// </summary>
    public class TenderDocumentUploadTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly TenderDocumentMakerTests _maker = new TenderDocumentMakerTests();
        private readonly SoftKeyFixture _key;

        public TenderDocumentUploadTests(SoftKeyFixture key)
        {
            _key = key;
        }

        public void Dispose()
        {
            Directory.Delete(OnlineCache(), true);
            _key.Unplug();
            _maker.Dispose();
        }

        /// <summary>The tool's cache of online documents (a second start offers it).</summary>
        private string OnlineCache()
        {
            string cache = (string)Consts("OnlineTempPath").GetValue(null);
            Directory.CreateDirectory(cache);
            return cache;
        }

        private Assembly Maker
        {
            get { return (Assembly)typeof(TenderDocumentMakerTests).GetField("_maker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_maker); }
        }

        private PropertyInfo Consts(string name)
        {
            return Maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty(name);
        }

        private object Call(string name, params object[] args)
        {
            return typeof(TenderDocumentMakerTests).GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(_maker, args);
        }

        private MainProgramTests Env
        {
            get { return (MainProgramTests)typeof(TenderDocumentMakerTests).GetField("_env", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_maker); }
        }

        /// <summary>
        /// Job 5: started with the platform's start string (the platform asked for an earlier document: none), the shipped
        /// template chosen, 项目名称 and the pack as the platform holds them (its chapter left unopened); 数据检查, then 签章 (its question
        /// answered 确定) builds the document's PDF, 硬件签章 seals it with the key (its PIN asked), and 上传 applies, packs,
        /// uploads and confirms it on the platform.
        /// </summary>
        [Fact]
        public void TheOnlineDocumentIsCheckedSealedWithTheKeyAndUploaded()
        {
            _maker.Template = "招标文件范本";
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            PlatformWorkspace.Write(settings, File.ReadAllText(settings, Encoding.UTF8).Replace("<appSettings>",
                "<appSettings><add key=\"IsShowSign\" value=\"true\" /><add key=\"ShowPlatOrScanSign\" value=\"00\" />"), Encoding.UTF8);
            MainProgramTests.Reload();
            WELRITEC.Membership.Membership membership = new WELRITEC.Membership.Membership();
            Assert.True(membership.NoFormLogin("bidder1", "p1"));
            string token = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            _key.Plug(_key.BidderPfx);
            File.WriteAllText(Path.Combine(Env._data, "projects.json"), "[{\"tenderNo\":\"ZB-2026-029\",\"tenderNoNumber\":\"ZB-2026-029\",\"tenderName\":\"示例办公楼工程\"," +
                "\"packInfoList\":[{\"packCode\":\"BD01\",\"packName\":\"第一标段\",\"stageId\":\"S1\"}]}]", Encoding.UTF8);
            string start = "gxtbm://userName=bidder1&accessToken=" + token + "&tenderNo=ZB-2026-029&tenderNoNumber=ZB-2026-029" +
                "&stageIds=S1&packCodes=BD01&isPack=01&stageType=01&mode=01&fileType=commonBiddingFile";
            string pdf = null, uploaded = null, name = null;
            string[] packs = null;
            _maker.StartOnProjectInformation(new[] { start },
                frame =>
                {
                    name = ((ObjectListViewEx.TreeListView)Call("Tree", frame)).Items.Cast<ObjectListViewEx.OLVListItem>()
                        .First(i => (string)Call("Id", i.RowObject) == "tenderName").SubItems[1].Text;
                    Call("ClickStep", frame, "lblCheckData");
                    return true;
                },
                frame =>
                {
                    // Leaving 项目信息 is not refused (its notice closes by itself).
                    if (Call("Told") != null)
                        throw new Exception("refused: " + Call("Told") + "; 项目名称 " + name);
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
                    object editor = Maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetField("PDFEditorForFinish").GetValue(null);
                    if (!MainProgramTests.Find(frame, "btnCASign").Visible || editor == null || !File.Exists((string)editor.GetType().GetProperty("PathName").GetValue(editor)))
                        return false;
                    pdf = (string)editor.GetType().GetProperty("PathName").GetValue(editor);
                    packs = ((ObjectListViewEx.ObjectListView)MainProgramTests.Find(frame, "olvPack")).Items.Cast<ObjectListViewEx.OLVListItem>()
                        .Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
                    // Posted, as a click comes: the key's PIN dialog waits on its own.
                    frame.BeginInvoke(new MethodInvoker(() => ((Button)MainProgramTests.Find(frame, "btnCASign")).PerformClick()));
                    return true;
                },
                frame =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                    if (dialog == null)
                        return false;
                    dialog.Controls.Find("txtPin", true).Single().Text = SoftKeyFixture.Password;
                    ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                    return true;
                },
                frame =>
                {
                    if (Seals(pdf) == 0)
                        return false;
                    Call("ClickStep", frame, "lblUpload");
                    return true;
                },
                frame =>
                {
                    if (!MainProgramTests.Find(frame, "pnlUpload").Visible)
                        return false;
                    ((Button)MainProgramTests.Find(frame, "btnUpload")).PerformClick();
                    return true;
                },
                frame =>
                {
                    uploaded = MainProgramTests.Find(frame, "lblProgress").Text;
                    if (!uploaded.EndsWith("成功") && !uploaded.Contains("失败"))
                        return false;
                    frame.Close();
                    return true;
                });
            // 项目名称 as the platform holds it, and the platform's pack.
            Assert.Equal("示例办公楼工程", name);
            Assert.Equal(new[] { "BD01 第一标段" }, packs);
            Assert.Equal("招标文件上传成功", uploaded);
            // The platform's record of the tender's stage holds the uploaded package, which holds the document sealed with the key.
            JObject record = JArray.Parse(File.ReadAllText(Path.Combine(Env._data, "tenderProcfiles.json"), Encoding.UTF8)).OfType<JObject>().Single();
            Assert.Equal("S1", (string)record["stageIds"]);
            using (ZipArchive package = ZipFile.OpenRead(Path.Combine(Env._data, "files", (string)record["fileId"])))
            {
                string inside = Path.Combine(Env._root, "BiddingFile.pdf");
                package.Entries.Single(e => e.Name == "BiddingFile.pdf").ExtractToFile(inside, true);
                Assert.Equal(1, Seals(inside));
                // 项目名称, as 项目信息 holds it, is in the document although its chapter was never opened.
                using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(inside))
                    Assert.Contains("示例办公楼工程", string.Concat(doc.GetPages().Select(p => p.Text)));
            }
        }

        /// <summary>The pictures on the file's first page (the key's seal), 0 while the file is being written.</summary>
        private static int Seals(string file)
        {
            try
            {
                using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(file))
                    return doc.GetPage(1).GetImages().Count();
            }
            catch (IOException)
            {
                return 0;
            }
        }
    }
}
