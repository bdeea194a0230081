using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ConfigurationTool;
using Microsoft.Win32;
using WELRITEC.BaseLibrary;
using WELRITEC.MainV3;
using WELRITEC.StartOrDownloadTool;
using WELRITEC.VersionFill;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The standalone tools: the address configuration tool (124) and the main program reading what
    /// it writes, the version-number tool (284), and the start/download helper (279) against the
    /// stand-in server. bin/version.client, which the first two write, is put back afterwards.
    /// </summary>
    public class StandaloneToolsTests : IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string VersionFile = Path.Combine(BinDir, "version.client");
        private readonly byte[] _version = File.ReadAllBytes(VersionFile);

        public void Dispose()
        {
            File.WriteAllBytes(VersionFile, _version);
        }

        /// <summary>
        /// Mono's message box, answered when it is up: its text.
        /// </summary>
        private static string CloseMessageBox()
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
            if (box == null)
                return null;
            string text = (string)MainProgramTests.Field(box, "msgbox_text");
            box.Close();
            return text;
        }

        /// <summary>
        /// 问题反馈 as the main window's menu opens it (ProblemFeedback's window): its fields are shown
        /// (its white template panel does not cover them), a feedback under ten characters is refused,
        /// and one sent is stored by the platform with its content and its contact each in its place.
        /// </summary>
        [Fact]
        public void FeedbackIsShownRefusedWhenShortAndStored()
        {
            using (PlatformWorkspace space = new PlatformWorkspace())
            {
                bool inked = false;
                string refusal = null;
                UiThread.Run(() => MainProgramTests.Answer(() => new MainFrmControl().ProblemFeedback(), () =>
                {
                    ProblemFeedback.FrmMain feedback = MainProgramTests.Open<ProblemFeedback.FrmMain>();
                    if (feedback == null)
                        return false;
                    using (System.Drawing.Bitmap shot = UiThread.Shot(MainProgramTests.Find(feedback, "LabPrompt")))
                        inked = Enumerable.Range(0, shot.Width).Any(x => Enumerable.Range(0, shot.Height).Any(y => shot.GetPixel(x, y).R < 128));
                    MainProgramTests.Find(feedback, "TbContactInformation").Text = "qq12345@example.com";
                    Control content = MainProgramTests.Find(feedback, "RtbContentFeedback");
                    UiThread.Raise(content, "OnEnter", EventArgs.Empty);
                    content.Text = "上传停住";
                    Button ok = (Button)MainProgramTests.Find(feedback, "btnOK");
                    ok.PerformClick();
                    refusal = MainProgramTests.Find(feedback, "LabCheckNote").Visible ? MainProgramTests.Find(feedback, "LabCheckNote").Text : null;
                    content.Text = "投标文件上传到百分之九十时停住不动";
                    ok.PerformClick();
                    return true;
                }));
                Newtonsoft.Json.Linq.JObject stored = space.Collection("feedbacks").OfType<Newtonsoft.Json.Linq.JObject>().Single();
                Assert.True(inked, "the feedback window's prompt is not shown");
                Assert.Equal("无效的反馈。(至少输入十个汉字，才为有效的反馈信息)", refusal);
                Assert.Equal("投标文件上传到百分之九十时停住不动|qq12345@example.com", (string)stored["content"] + "|" + (string)stored["contact"]);
            }
        }

        /// <summary>
        /// An empty address is refused and nothing is written; an address without scheme is saved
        /// as http://…/ for the selected platform, and the main program's settings then lead it to
        /// that server (its update check reaches the server's newer version).
        /// </summary>
        [Fact]
        public void ConfigurationToolSetsTheAddressTheMainProgramUses()
        {
            using (PlatformWorkspace space = new PlatformWorkspace(
                "versionInfo", "[{\"toolType\":\"TBGJwin\",\"newVersion\":\"9.0.0.1\"}]"))
            {
                string settings = Path.Combine(BinDir, "Config", "Setting.config");
                string services = Path.Combine(BinDir, "Config", "Services.config");
                foreach (string file in new[] { settings, services })
                    PlatformWorkspace.Write(file, File.ReadAllText(file, Encoding.UTF8).Replace(space.Server.BaseUrl, "http://127.0.0.1:9/"), Encoding.UTF8);
                MainProgramTests.Reload();
                Assert.False(MainFrmControl.CheckUpdateFromRENTENO());
                string before = File.ReadAllText(settings);

                string refused = null, saved = null;
                bool closed = false;
                UiThread.Run(() =>
                {
                    FrmConfigureAddress form = new FrmConfigureAddress();
                    form.Show();
                    UiThread.Pump(300);
                    Button ok = (Button)MainProgramTests.Find(form, "btnOk");
                    MainProgramTests.Find(form, "tbServiceUrl").Text = " ";
                    MainProgramTests.Answer(ok.PerformClick, () => (refused = CloseMessageBox()) != null);
                    MainProgramTests.Find(form, "tbServiceUrl").Text = space.Server.BaseUrl.Substring("http://".Length).TrimEnd('/');
                    MainProgramTests.Answer(ok.PerformClick, () => (saved = CloseMessageBox()) != null);
                    closed = form.IsDisposed || !form.Visible;
                });
                Assert.Equal("服务器地址不能为空！", refused);
                Assert.Equal("配置成功！", saved);
                Assert.True(closed);

                MainProgramTests.Reload();
                Assert.NotEqual(before, File.ReadAllText(settings));
                Assert.Equal(space.Server.BaseUrl, SettingConfig.SystemConfigManager().GetServiceUrl());
                Assert.Equal(space.Server.BaseUrl, ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl());
                Assert.True(MainFrmControl.CheckUpdateFromRENTENO());
            }
        }

        /// <summary>
        /// A stored CA type that the CA list does not hold, none chosen: OK asks for one and the
        /// tool stays open.
        /// </summary>
        [Fact]
        public void ConfigurationToolAsksForACATypeWhenTheStoredOneIsUnknown()
        {
            using (new PlatformWorkspace())
            {
                string services = Path.Combine(BinDir, "Config", "Services.config");
                PlatformWorkspace.Write(services, File.ReadAllText(services, Encoding.UTF8).Replace("<ca>CA.JalvaLin</ca>", "<ca>CA.NoSuchCA</ca>"), Encoding.UTF8);
                MainProgramTests.Reload();
                string said = null;
                bool open = false;
                UiThread.Run(() =>
                {
                    FrmConfigureAddress form = new FrmConfigureAddress();
                    form.Show();
                    UiThread.Pump(300);
                    MainProgramTests.Answer(((Button)MainProgramTests.Find(form, "btnOk")).PerformClick, () => (said = CloseMessageBox()) != null);
                    open = !form.IsDisposed && form.Visible;
                });
                Assert.Equal("请选择CA类型和PDF类型！", said);
                Assert.True(open);
            }
        }

        /// <summary>
        /// With scan signing in the settings (isWhoScanWhoSign), 扫码签章 是 and a scan-signing tool chosen in its list are
        /// saved into them.
        /// </summary>
        [Fact]
        public void ConfigurationToolSavesTheScanSigningToolChosen()
        {
            using (new PlatformWorkspace())
            {
                string settings = Path.Combine(BinDir, "Config", "Setting.config");
                PlatformWorkspace.Write(settings, File.ReadAllText(settings, Encoding.UTF8).Replace("<appSettings>", "<appSettings><add key=\"isWhoScanWhoSign\" value=\"false\" />"
                    + "<add key=\"platformCaType\" value=\"\" /><add key=\"platformPDFType\" value=\"\" /><add key=\"QRCodePDFType\" value=\"\" />"), Encoding.UTF8);
                MainProgramTests.Reload();
                string saved = null;
                UiThread.Run(() =>
                {
                    FrmConfigureAddress form = new FrmConfigureAddress();
                    form.Show();
                    UiThread.Pump(300);
                    ((RadioButton)MainProgramTests.Find(form, "rbtScanYes")).Checked = true;
                    ((ComboBox)MainProgramTests.Find(form, "cbScanPDFType")).SelectedIndex = 0;
                    MainProgramTests.Answer(((Button)MainProgramTests.Find(form, "btnOk")).PerformClick, () => (saved = CloseMessageBox()) != null);
                });
                Assert.Equal("配置成功！", saved);
                MainProgramTests.Reload();
                Assert.Equal("true", SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("isWhoScanWhoSign"));
                Assert.StartsWith("QRCodePDF", SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("QRCodePDFType"));
            }
        }

        /// <summary>
        /// The version-number tool shows version.client's version, writes the one put together
        /// (major.minor.revision.YYYYMMDD + two-digit number); a malformed version in the file, or one
        /// its fields cannot hold (minor 10), is reported and the tool closes.
        /// </summary>
        [Fact]
        public void VersionFillWritesTheGeneratedVersionAndRefusesAMalformedOne()
        {
            int year = DateTime.Now.Year;
            File.WriteAllText(VersionFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Version>\n  <Local>8.1.0." + year + "010201</Local>\n</Version>\n");
            string shown = null, said = null, written = null, refused = null, unread = null;
            bool refusedClosed = false, unreadClosed = false;
            UiThread.Run(() =>
            {
                FrmVersion form = new FrmVersion();
                form.Show();
                UiThread.Pump(300);
                shown = MainProgramTests.Find(form, "txtPreview").Text;
                ((NumericUpDown)MainProgramTests.Find(form, "numMonth")).Value = 12;
                ((NumericUpDown)MainProgramTests.Find(form, "numDay")).Value = 31;
                ((NumericUpDown)MainProgramTests.Find(form, "numSequence")).Value = 7;
                MainProgramTests.Answer(((Button)MainProgramTests.Find(form, "btnGenerate")).PerformClick, () => (said = CloseMessageBox()) != null);
                written = File.ReadAllText(VersionFile);
                form.Close();

                File.WriteAllText(VersionFile, "<Version><Local>8.1." + year + "</Local></Version>");
                FrmVersion bad = new FrmVersion();
                MainProgramTests.Answer(bad.Show, () => (refused = CloseMessageBox()) != null);
                UiThread.Pump(300);
                refusedClosed = bad.IsDisposed || !bad.Visible;

                File.WriteAllText(VersionFile, "<Version><Local>8.10.0." + year + "010201</Local></Version>");
                FrmVersion wide = new FrmVersion();
                MainProgramTests.Answer(wide.Show, () => (unread = CloseMessageBox()) != null);
                UiThread.Pump(300);
                unreadClosed = wide.IsDisposed || !wide.Visible;
            });
            Assert.Equal("8.1.0." + year + "010201", shown);
            Assert.Contains("8.1.0." + year + "123107", said);
            Assert.Contains("<Local>8.1.0." + year + "123107</Local>", written);
            Assert.Contains("版本号格式不正确", refused);
            Assert.True(refusedClosed);
            Assert.Contains("加载当前版本号失败", unread);
            Assert.True(unreadClosed);
        }

        /// <summary>
        /// The start/download helper: with no tool in the install folder the registry names, it
        /// asks the platform for the newest tool version, downloads the installer into a folder of
        /// that version and starts it; once that is done, a tool in the install folder is started.
        /// </summary>
        [Fact]
        public void StartOrDownloadToolDownloadsAMissingToolThenStartsAnInstalledOne()
        {
            const string key = @"SOFTWARE\Enterprise.Tests\StartOrDownloadTool";
            using (PlatformWorkspace space = new PlatformWorkspace())
            {
                // A program that notes beside itself that it ran: the installer and the tool.
                string program = Path.Combine(space.Root, "Tool.exe");
                CompilerResults built = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(
                    new CompilerParameters { GenerateExecutable = true, OutputAssembly = program },
                    "class Tool { static void Main() { System.IO.File.WriteAllText(System.IO.Path.Combine(" +
                    "System.AppDomain.CurrentDomain.BaseDirectory, \"ran.txt\"), \"ran\"); } }");
                Assert.Empty(built.Errors);
                Directory.CreateDirectory(Path.Combine(space.Data, "files"));
                File.Copy(program, Path.Combine(space.Data, "files", "setup1"));
                string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(File.ReadAllBytes(program)).Select(b => b.ToString("x2")));
                File.WriteAllText(Path.Combine(space.Data, "files.json"), "[{\"fileId\":\"setup1\",\"fileMD5\":\"" + md5 + "\"}]");
                File.WriteAllText(Path.Combine(space.Data, "versionInfo.json"), "[{\"toolType\":\"TBGJwin\",\"newVersion\":\"2.0.0.1\",\"downUrl\":\"" +
                    space.Server.BaseUrl + "download?fileId=setup1\"}]");

                string missing = Path.Combine(space.Root, "missing"), installed = Path.Combine(space.Root, "installed");
                Directory.CreateDirectory(missing);
                Directory.CreateDirectory(installed);
                File.Copy(program, Path.Combine(installed, "Tool.exe"));
                File.WriteAllText(Path.Combine(missing, "version.client"), "<Version><IsCheckVersionFromToolService>false</IsCheckVersionFromToolService>" +
                    "<UpdateUrl>" + space.Server.BaseUrl + "</UpdateUrl><ServiceId>01</ServiceId></Version>");
                try
                {
                    string info = "";
                    Registry.LocalMachine.CreateSubKey(key).SetValue("InstallLocation", missing);
                    Assert.False(StartToolHelper.StartTool("招标工具", "Tool", null, ref info));
                    string setup = Path.Combine(missing, "2.0.0.1", "WELRITECSetup.exe");
                    Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(missing, "2.0.0.1", "ran.txt")), 20000));
                    Assert.Equal(File.ReadAllBytes(program), File.ReadAllBytes(setup));

                    Registry.LocalMachine.CreateSubKey(key).SetValue("InstallLocation", installed);
                    Assert.True(StartToolHelper.StartTool("招标工具", "Tool", null, ref info), info);
                    Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(installed, "ran.txt")), 20000));
                }
                finally
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Enterprise.Tests", false);
                }
            }
        }
    }
}
