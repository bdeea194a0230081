using System;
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
    /// The tender document maker 167 (WELRITEC.BiddingFileMaker) started for a clarification (no fileType in its start string, the clarification as
    /// bizId), on TenderDocumentMakerTests' template. .ci/run runs it in a test process of its own (one document a process).
    /// </summary>
    public class TenderClarificationUploadTests : IDisposable
    {
        private readonly TenderDocumentMakerTests _maker = new TenderDocumentMakerTests();

        public TenderClarificationUploadTests()
        {
            DropCache();
        }

        public void Dispose()
        {
            DropCache();
            _maker.Dispose();
        }

        /// <summary>The tool's cache of online documents (a start offers it, asking in a box).</summary>
        private void DropCache()
        {
            string cache = (string)Consts.GetProperty("OnlineTempPath").GetValue(null);
            if (Directory.Exists(cache))
                Directory.Delete(cache, true);
        }

        private Type Consts
        {
            get { return ((Assembly)typeof(TenderDocumentMakerTests).GetField("_maker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_maker)).GetType("WELRITEC.BiddingFileMaker.Common.Consts"); }
        }

        private object Call(string name, params object[] args)
        {
            return typeof(TenderDocumentMakerTests).GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(_maker, args);
        }

        /// <summary>
        /// The platform asked for an earlier clarified document (none), the clarification's packs taken by its timeStamp;
        /// 数据检查 and 签章 build the document's PDF; 上传 applies for the clarification, packs, uploads and confirms the
        /// document on the clarification's record.
        /// </summary>
        [Fact]
        public void TheClarifiedDocumentIsMadeAndUploadedForTheClarification()
        {
            Call("MakeTemplate");
            MainProgramTests env = (MainProgramTests)typeof(TenderDocumentMakerTests).GetField("_env", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_maker);
            using (ZipArchive template = ZipFile.Open(Path.Combine(env._root, "templates", "房建施工招标文件范本.ezb"), ZipArchiveMode.Update))
            {
                using (StreamWriter writer = new StreamWriter(template.CreateEntry("SingleFileBaseInfo.xml").Open(), new UTF8Encoding(false)))
                    writer.Write("<templateList><template><name>房建施工招标文件范本</name><introduction>房建施工招标文件</introduction></template></templateList>");
                using (StreamWriter writer = new StreamWriter(template.CreateEntry("Chapters/TenderStruct.xml").Open(), new UTF8Encoding(false)))
                    writer.Write("<chapterList />");
            }
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            string token = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            File.WriteAllText(Path.Combine(env._data, "projects.json"), "[{\"tenderNo\":\"ZB-2026-029\",\"tenderNoNumber\":\"ZB-2026-029\",\"tenderName\":\"示例办公楼工程\"," +
                "\"packInfoList\":[{\"packCode\":\"BD01\",\"packName\":\"第一标段\",\"stageId\":\"S1\"}]}]", Encoding.UTF8);
            File.WriteAllText(Path.Combine(env._data, "clarifications.json"), "[{\"clarificationId\":\"CL1\"}]", Encoding.UTF8);
            File.WriteAllText(Path.Combine(env._data, "toolStarts.json"), "[{\"timeStamp\":\"T1\",\"tenderNoNumber\":\"ZB-2026-029\",\"packCodes\":\"BD01\",\"stageIds\":\"S1\"}]", Encoding.UTF8);
            string start = "gxtbm://userName=bidder1&accessToken=" + token + "&tenderNo=ZB-2026-029&tenderNoNumber=ZB-2026-029" +
                "&stageIds=S1&packCodes=BD01&isPack=01&stageType=01&mode=01&bizId=CL1&timeStamp=T1";
            string uploaded = null;
            _maker.StartOnProjectInformation(new[] { start },
                frame =>
                {
                    Call("Fill", frame, "timeLimit", "90日历天");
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
                    // The check's question answered 确定; 签章 builds the document's PDF, from which 上传 goes on.
                    WELRITEC.FrmMessageBox.FrmMessage box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>()
                        .FirstOrDefault(f => f.Visible && MainProgramTests.Find(f, "btOk").Visible && MainProgramTests.Find(f, "btCancel").Visible);
                    if (box != null)
                        ((Button)MainProgramTests.Find(box, "btOk")).PerformClick();
                    object editor = Consts.GetField("PDFEditorForFinish").GetValue(null);
                    if (editor == null || !File.Exists((string)editor.GetType().GetProperty("PathName").GetValue(editor)))
                        return false;
                    Call("ClickStep", frame, "lblUpload");
                    return true;
                },
                frame =>
                {
                    // A click is lost while a box of the step before still holds the window (CanSelect false).
                    Button upload = (Button)MainProgramTests.Find(frame, "btnUpload");
                    if (!MainProgramTests.Find(frame, "pnlUpload").Visible || !upload.CanSelect)
                        return false;
                    upload.PerformClick();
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
            Assert.Equal("招标文件上传成功", uploaded);
            JObject record = JArray.Parse(File.ReadAllText(Path.Combine(env._data, "tenderProcfiles.json"), Encoding.UTF8)).OfType<JObject>().Single();
            Assert.Equal("CL1", (string)record["clarificationId"]);
            Assert.True(File.Exists(Path.Combine(env._data, "files", (string)record["fileId"])));
        }
    }
}
