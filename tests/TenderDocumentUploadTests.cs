using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167 started as 068 starts it (the platform's start string), on TenderDocumentMakerTests'
    /// template: on to 签章 with the software key's seal control (job 5: finish, sign, upload).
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
        /// Job 5 as far as it runs: started with the platform's start string (the platform asked for an earlier document:
        /// none), the template chosen, the platform's pack listed, 项目名称 and 工期 filled; 数据检查, then 签章 (its
        /// question answered 确定) loads the key's seal control with the key's button 硬件签章.
        /// </summary>
        [Fact]
        public void TheOnlineStartGoesThroughTheCheckToSigningWithTheKey()
        {
            Call("MakeTemplate");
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
            MethodInfo main = Maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Form frame = null;
            string signControl = null;
            string[] packs = null;
            List<Func<bool>> steps = new List<Func<bool>>
            {
                () =>
                {
                    License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                    if (licence == null)
                        return false;
                    ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                    return true;
                },
                () =>
                {
                    Form library = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                    Control tile = library == null ? null : library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                        .FirstOrDefault(c => c.GetType().Name == "CtrlTemplateItem");
                    if (tile == null)
                        return false;
                    Control history = library.Controls.Find("pnlExFileSystemMenu", true)[0].Controls.Cast<Control>()
                        .First(c => c.GetType().Name == "NavigationUserControl" && (string)c.GetType().GetProperty("Title").GetValue(c) == "历史导入文件");
                    UiThread.Raise(history, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    UiThread.Raise(tile, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    return true;
                },
                () =>
                {
                    frame = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmFrame");
                    return frame != null && Call("Tree", frame) != null && ((ListView)Call("Tree", frame)).Items.Count > 0 && !(bool)Call("Loading", frame);
                },
                () =>
                {
                    Call("Fill", frame, "tenderName", "示例办公楼工程");
                    Call("Fill", frame, "constructionPeriod", "90日历天");
                    Call("ClickStep", frame, "lblCheckData");
                    return true;
                },
                () =>
                {
                    if (!MainProgramTests.Find(frame, "pnlCheckData").Visible || (bool)Call("Loading", frame))
                        return false;
                    Call("ClickStep", frame, "lblSignature");
                    return true;
                },
                () =>
                {
                    WELRITEC.FrmMessageBox.FrmMessage box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>()
                        .FirstOrDefault(f => f.Visible && MainProgramTests.Find(f, "btOk").Visible && MainProgramTests.Find(f, "btCancel").Visible);
                    if (box != null)
                        ((Button)MainProgramTests.Find(box, "btOk")).PerformClick();
                    object editor = Maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetField("PDFEditorForFinish").GetValue(null);
                    if (!MainProgramTests.Find(frame, "btnCASign").Visible || editor == null)
                        return false;
                    signControl = (string)editor.GetType().GetMethod("PdfType").Invoke(editor, null);
                    packs = ((ObjectListViewEx.ObjectListView)MainProgramTests.Find(frame, "olvPack")).Items.Cast<ObjectListViewEx.OLVListItem>()
                        .Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
                    frame.Close();
                    return true;
                }
            };
            UiThread.Run(() => Call("Answer", new Action(() => main.Invoke(null, new object[] { new[] { start } })), steps));
            Assert.Equal(new[] { "BD01 第一标段" }, packs);
            // The seal control of the selected service (Services.config's pdf), whose 硬件签章 seals with the key.
            Assert.NotNull(signControl);
        }
    }
}
