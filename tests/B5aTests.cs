using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CA.Helper;
using Comm.Library.XML;
using EnvironmentalMonitoringTool;
using Newtonsoft.Json.Linq;
using PDF.Helper;
using PlatformServer;
using UglyToad.PdfPig;
using WELRITEC.AD;
using WELRITEC.ADService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseService;
using WELRITEC.ExportLog.Controller;
using WELRITEC.ExportLog.Model;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The helpers around the main program's start: the base service and the updater, the
    /// environment check, the CA test tool, the log export and the adverts. Service calls go to a
    /// stand-in server on a free port (the settings' CurrentServiceUrl points there); the settings
    /// get a work folder of the test's own and are put back afterwards. PdfHelper reads PDF.config
    /// once per process, so this class, too, reads it through PdfConfigFixture's file.
    /// </summary>
    public class B5aTests : IClassFixture<SoftKeyFixture>, IClassFixture<PdfConfigFixture>, IDisposable
    {
        private static readonly string SettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
        private readonly byte[] _settings = File.ReadAllBytes(SettingFile);
        private readonly string _work = Path.Combine(Path.GetTempPath(), "b5a-" + Guid.NewGuid().ToString("N"));
        private readonly string _data;
        private readonly Server _server;
        private readonly SoftKeyFixture _key;

        public B5aTests(SoftKeyFixture key)
        {
            _key = key;
            _data = Path.Combine(_work, "platform");
            Directory.CreateDirectory(_work);
            XmlDocument doc = new XmlDocument();
            doc.Load(SettingFile);
            doc.SelectSingleNode("/configuration/workPath").InnerText = _work;
            PlatformWorkspace.Write(SettingFile, doc);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new Server(port, _data);
            _server.Start();
            SettingConfig.ReCreateSystemConfigManager().CurrentServiceUrl = _server.BaseUrl.TrimEnd('/');
        }

        public void Dispose()
        {
            _server.Stop();
            _key.Unplug();
            PlatformWorkspace.Write(SettingFile, _settings);
            SettingConfig.ReCreateSystemConfigManager();
            Directory.Delete(_work, true);
        }

        [Fact]
        public void TheTokenReachesThePlatformWithTheServerTimeRequest()
        {
            string token = null;
            _server.Register(request =>
            {
                token = request.Token;
                return Reply.Ok(new JObject { ["time"] = "2020-01-02 03:04:05" });
            }, "getTime");
            IBaseService service = BaseServiceFactory.GetBaseService();

            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), service.GetServerTime("t1"));
            Assert.Equal("t1", token);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), service.GetServerTime());
            Assert.Equal("", token);
        }

        [Fact]
        public void TheDictionaryLookupSendsThePasswordAsTyped()
        {
            string sent = null;
            _server.Register(request =>
            {
                sent = request.Token + "|" + request.Param("password") + "|" + request.Param("dictionaryType");
                return Reply.Ok(new JObject { ["dictionaryTreeList"] = new JArray() });
            }, "getDictionaryTreeListByType");

            Assert.Empty(BaseServiceFactory.GetBaseService().GetDictionaryTreeListByType("bidder1", "t1", "p&w=1+2", "industryName", "", "1"));
            Assert.Equal("t1|p&w=1+2|industryName", sent);
        }

        [Fact]
        public void NetUpgradeReportsTheVersionTheServerHolds()
        {
            string startup = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument client = new XmlDocument();
            client.Load(Path.Combine(startup, "version.client"));
            string local = client.SelectSingleNode("//Version/Local").InnerText;
            string versions = Path.Combine(_data, "versionInfo.json");

            File.WriteAllText(versions, "[{\"toolType\":\"TBGJwin\",\"newVersion\":\"9.0.0.1\",\"downUrl\":\"" + _server.BaseUrl +
                "download?fileId=setup\",\"describe\":\"修复若干问题\",\"reqSysVer\":\"\"}]");
            NetUpgrade.ApplicationInfo info = NetUpgrade.Program.GetApplicationInfo(startup);
            Assert.Equal(local, info.ApplicationLocalVersion);
            Assert.Equal("9.0.0.1", info.ApplicationReleaseVersion);
            Assert.Equal("修复若干问题", info.ApplicationIntro);
            Assert.Equal(_server.BaseUrl + "download?fileId=setup", info.ApplicationUpdateUrl);
            Assert.True(NetUpgrade.Program.HasNewVersion(info));
            // The start's automatic check tells it: the current and the new version each on a line of the
            // message's own, the description below.
            string told = null;
            UiThread.Run(() => MainProgramTests.Answer(() => typeof(NetUpgrade.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new[] { "/launchstart", "/2" } }), () =>
            {
                Form message = MainProgramTests.Open<WELRITEC.FrmMessageBox.FrmMessage>();
                if (message == null)
                    return false;
                RichTextBox main = (RichTextBox)MainProgramTests.Find(message, "richtextBoxMainInfo");
                told = main.GetLineFromCharIndex(main.TextLength - 1) + "|" + MainProgramTests.Find(message, "textBoxDetailsInfo").Text;
                message.Close();
                return true;
            }));
            Assert.Equal("1|修复若干问题", told);

            File.WriteAllText(versions, "[{\"toolType\":\"TBGJwin\",\"newVersion\":\"" + local + "\"}]");
            info = NetUpgrade.Program.GetApplicationInfo(startup);
            Assert.Equal(local, info.ApplicationReleaseVersion);
            Assert.False(NetUpgrade.Program.HasNewVersion(info));

            // The platform holds no version of this tool.
            File.WriteAllText(versions, "[{\"toolType\":\"ZBGJwin\",\"newVersion\":\"9.0.0.1\"}]");
            info = NetUpgrade.Program.GetApplicationInfo(startup);
            Assert.Null(info.ApplicationReleaseVersion);
            Assert.False(NetUpgrade.Program.HasNewVersion(info));
        }

        /// <summary>
        /// The checks FrmMainNew runs, one by one, on this machine (Linux, Mono, the stand-ins):
        /// the RPC check can't answer here and the free-disk check can't pass (no drive letter), so
        /// the whole check never passes; the others do, but .NET Framework's, which is not required.
        /// </summary>
        [Fact]
        public void EnvironmentCheckResultsOnThisMachine()
        {
            string servicesFile = ApplicationConsts.GetServiceConfigFile();
            byte[] servicesBytes = File.ReadAllBytes(servicesFile);
            ServicesConfig services = ServicesConfig.ServicesConfigManager();
            string name = services.GetSelectedServiceName();
            string host = services.GetSelectedServiceUrl();
            string ca = services.GetSelectedCAId(), pdf = services.GetSelectedPDFId();
            FrmMainControl control = FrmMainControl.FrmMainControlManager();
            string message;
            try
            {
                Assert.True(services.SetServiceByName(name, _server.BaseUrl, ca, pdf));
                Assert.True(control.CheckIsNetWorking(out message));
                Assert.Equal("连接服务器成功", message);
                Assert.True(services.SetServiceByName(name, "http://127.0.0.1:1/", ca, pdf));
                Assert.False(control.CheckIsNetWorking(out message));
                Assert.Equal("检测客户端联网状态中发生异常", message);
            }
            finally
            {
                services.SetServiceByName(name, host, ca, pdf);
                PlatformWorkspace.Write(servicesFile, servicesBytes);
            }

            // Mono has no service control manager: the RPC check throws (on its check thread, this
            // ends the process).
            Assert.Throws<NotImplementedException>(() => control.CheckAndSetRPCService(out message));

            SettingConfig settings = SettingConfig.SystemConfigManager();
            Assert.True(control.CheckEvsaVelCA(CAHelper.GetCATypeInfo(settings.GetPlatformCaType()), out message));
            Assert.Equal("JalvaLin CA已安装", message);
            Assert.True(control.CheckEvtaLinPDF(PdfHelper.GetPDFTypeInfo(settings.GetPlatformPDFType()), out message));
            Assert.EndsWith("已安装", message);

            string pdfFile = Path.Combine(_work, "test.pdf");
            Assert.True(FrmMainNew.GetHtmlToPdfInterface().ToPdf(Path.Combine(ApplicationConsts.GetApplicationResConfigPath(), "test.doc"), out message, pdfFile));
            Assert.Equal("转换PDF成功", message);
            using (PdfDocument converted = PdfDocument.Open(pdfFile))
            {
                Assert.Contains("PDF转换检测", converted.GetPage(1).Text);
            }

            Assert.False(control.CheckFreeDiskSpace(out message));
            Assert.Equal("检测磁盘剩余空间发生错误！", message);
            Assert.True(control.CheckEncryption(out message));

            Assert.True(EnvironmentalMonitoringTool.Consts.Instance.HasNetFrameWorkCheck());
            Assert.False(control.GetDotNetRelease(4.5, out message));
            Assert.Equal(".Net Framework过低或未安装", message);
        }

        [Fact]
        public void CATestToolSignsVerifiesEncryptsAndDecryptsWithTheSoftwareKey()
        {
            string caDir = CAHelper.GetCALibPath();
            string original = Path.Combine(caDir, "signatureCheckFile.pdf");
            string encrypted = original + ".enc";
            string decrypted = Path.Combine(caDir, "signatureCheckFile(已解密).pdf");
            try
            {
                UiThread.Run(() =>
                {
                    // As the environment check opens it: CATest.exe from the CA folder, mode and types in Tag.
                    using (Form form = (Form)Assembly.LoadFile(Path.Combine(caDir, "CATest.exe")).CreateInstance("CATest.FrmMain"))
                    {
                        form.Tag = "CA&CA.JalvaLin&PDF.Evtalin";
                        form.Show();
                        UiThread.Pump(300);
                        Func<string, string> text = label => form.Controls.Find(label, true).Single().Text;
                        // With the key out the check stops at the key, and its box says so.
                        string said = null;
                        MainProgramTests.Answer(() => { UiThread.Raise(form.Controls.Find("btnTest", true).Single(), "OnClick", EventArgs.Empty); UiThread.PumpUntil(() => said != null, 30000); }, () =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                            if (box == null) return false;
                            said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                            box.Close();
                            return true;
                        });
                        Assert.Equal("没有插入CA！", said);
                        _key.Plug(_key.BidderPfx);
                        UiThread.Raise(form.Controls.Find("btnTest", true).Single(), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => text("lblStatus6") != "未检测", 60000));

                        Assert.StartsWith("证书:测试投标单位-91350000MA2Y000001-", text("lblInitCAStatus"));
                        Assert.Equal("签名成功", text("lblStatus1"));
                        Assert.Equal("验证签名成功！", text("lblStatus2"));
                        Assert.StartsWith("公钥加密成功！", text("lblStatus3"));
                        Assert.StartsWith("私钥解密成功！", text("lblStatus4"));
                        Assert.StartsWith("对称加密检测成功！", text("lblStatus5"));
                        Assert.StartsWith("对称解密检测成功！", text("lblStatus6"));
                    }
                });
                Assert.NotEqual(File.ReadAllBytes(original), File.ReadAllBytes(encrypted).Skip(16).ToArray());
                Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(decrypted));
            }
            finally
            {
                File.Delete(encrypted);
                File.Delete(decrypted);
            }
        }

        [Fact]
        public void ExportLogCopiesTheLogFilesOfTheChosenDays()
        {
            string menu = Path.Combine(_work, "Main.config");
            File.WriteAllText(menu, "<configuration><export><text>当天日志</text><day>1</day><multiLanguage>a</multiLanguage></export>" +
                "<export><text>最近三天日志</text><day>3</day><multiLanguage>b</multiLanguage></export>" +
                "<export><text>出错的一项</text><day>三</day><multiLanguage>c</multiLanguage></export></configuration>");
            List<MExport> exports = XmlSerializerHelper.DeserializerFromFile<List<MExport>>(menu, "configuration");
            ExportLogController controller = ExportLogController.Instance;
            Assert.False(controller.IsNumber(controller.FindDay("出错的一项", exports)));
            string day = controller.FindDay("最近三天日志", exports);
            Assert.True(controller.IsNumber(day));

            string logs = Path.Combine(_work, "loginfo");
            string target = Path.Combine(_work, "export");
            Directory.CreateDirectory(logs);
            Directory.CreateDirectory(target);
            foreach (int back in new[] { 0, 1, 2, 3, 7 })
            {
                File.WriteAllText(Path.Combine(logs, DateTime.Now.AddDays(-back).ToString("yyyyMMdd") + ".log"), "day -" + back);
            }
            for (int i = 0; i > -int.Parse(day); i--)
            {
                controller.CopyToFile(Path.Combine(logs, DateTime.Now.AddDays(i).ToString("yyyyMMdd") + ".log"), target);
            }
            Assert.Equal(new[] { 0, 1, 2 }.Select(back => DateTime.Now.AddDays(-back).ToString("yyyyMMdd") + ".log").OrderBy(f => f),
                Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(f => f));

            // A day without a log is skipped; a file already in the folder is not overwritten.
            controller.CopyToFile(Path.Combine(logs, "19990101.log"), target);
            Assert.Equal(3, Directory.GetFiles(target).Length);
            Assert.Throws<IOException>(() => controller.CopyToFile(Path.Combine(logs, DateTime.Now.ToString("yyyyMMdd") + ".log"), target));
        }

        [Fact]
        public void AdvertsComeFromThePlatformDataAndShowOnTheHomePage()
        {
            string info = "";
            Assert.Empty(ADControl.ADControlManager().GetAdvertisementList("homePage", "", ref info));

            string banner = "b5a-banner-" + Guid.NewGuid().ToString("N") + ".png";
            string bannerFile = Path.Combine(_data, "files", "banner1");
            using (Bitmap image = new Bitmap(250, 80))
            {
                image.Save(bannerFile, System.Drawing.Imaging.ImageFormat.Png);
            }
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(File.ReadAllBytes(bannerFile))).Replace("-", "").ToLower();
            File.WriteAllText(Path.Combine(_data, "files.json"), "[{\"fileId\":\"banner1\",\"fileMD5\":\"" + md5 + "\"}]");
            File.WriteAllText(Path.Combine(_data, "advertisements.json"),
                "[{\"locationId\":\"homePage\",\"pageLink\":\"http://127.0.0.1/notice\",\"showTime\":\"1\",\"bannerFile\":{\"fileName\":\"" + banner +
                "\",\"fileToolsDownloadUrl\":\"" + _server.BaseUrl + "download?fileId=banner1\",\"fileId\":\"banner1\"}}," +
                "{\"locationId\":\"HomeQuestionnaire\",\"pageLink\":\"http://127.0.0.1/other\",\"showTime\":\"5\"}]");
            List<ServiceADInfo> ads = ADControl.ADControlManager().GetAdvertisementList("homePage", "", ref info);
            Assert.Equal("http://127.0.0.1/notice", ads.Single().PageLink);
            Assert.Equal("banner1", ads.Single().BannerFile.FileId);
            // An advert without a banner beside it leaves the rotation to the one with a banner.
            File.WriteAllText(Path.Combine(_data, "advertisements.json"), File.ReadAllText(Path.Combine(_data, "advertisements.json"))
                .Replace("{\"locationId\":\"HomeQuestionnaire\"", "{\"locationId\":\"homePage\",\"pageLink\":\"http://127.0.0.1/text\",\"showTime\":\"1\"},{\"locationId\":\"HomeQuestionnaire\""));

            try
            {
                UiThread.Run(() =>
                {
                    using (Form form = new Form { Size = new Size(600, 200) })
                    {
                        form.Show();
                        new HomePageAD(300, 0, 250, 100, form, "homePage");
                        PictureBox picture = form.Controls.OfType<PictureBox>().Single();
                        Assert.True(UiThread.PumpUntil(() => picture.Image != null, 20000));
                        Assert.Equal(new Size(250, 80), picture.Image.Size);
                        Assert.Equal("http://127.0.0.1/notice", picture.Tag);
                    }
                });
            }
            finally
            {
                File.Delete(Path.Combine(Path.GetTempPath(), banner));
            }

            // A refusal gives no list and its reason.
            _server.Register(request => Reply.Fail("1", "广告位不存在"), "getAdvertisementListOutside");
            Assert.Null(ADControl.ADControlManager().GetAdvertisementList("homePage", "", ref info));
            Assert.Equal("广告位不存在", info);
        }
    }
}
