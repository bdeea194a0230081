using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CA.Helper;
using Comm.Library.Security;
using Newtonsoft.Json.Linq;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;
using Xunit;
using Application = System.Windows.Forms.Application;
using Tool = WELRITEC.BatchPacksBidOpeningV3;
using V4 = WELRITEC.BatchPacksBidOpeningV4;

namespace Enterprise.Tests
{
    /// <summary>
    /// The one-click opening tool (175) as the project page starts it: its exe's Program.Main with
    /// the JSON start file the page writes (batchBidOpeingStartArgsFile.xml), the stage type and
    /// the opening stage type, against a stand-in server of the test's own holding the openings of
    /// two packs. The bids are encrypted as the program's encrypt path does it, with the software
    /// key of SoftKeyFixture.
    /// </summary>
    public class BidOpeningTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string[] ConfigFiles = { Path.Combine(BinDir, "Config", "Setting.config"), Path.Combine(BinDir, "Config", "Services.config") };
        private static readonly string KeyConfig = Path.Combine(CA.Interface.CommFunctions.GetCALibPath(), "SoftKey.config");

        private readonly SoftKeyFixture _key;
        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly string _root = Path.Combine(Path.GetTempPath(), "BidOpeningTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _data;
        private readonly string _startFile;
        private readonly PlatformServer.Server _server;

        public BidOpeningTests(SoftKeyFixture key)
        {
            _key = key;
            _data = Path.Combine(_root, "data");
            Directory.CreateDirectory(Path.Combine(_data, "files"));
            File.WriteAllText(Path.Combine(_data, "tokens.json"), "[{\"accessToken\":\"tok-1\",\"userName\":\"bidder1\"}]");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();
            foreach (string file in ConfigFiles.Concat(new[] { KeyConfig }))
            {
                _kept[file] = File.ReadAllBytes(file);
            }
            foreach (string file in ConfigFiles)
            {
                PlatformWorkspace.Write(file, File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", _server.BaseUrl), Encoding.UTF8);
            }
            MainProgramTests.Reload();

            // The start file as the project page writes it (188's EnterOpeningRoomController).
            string tenderPath = Path.Combine(_root, "project", "ZB2024-001-01");
            Directory.CreateDirectory(tenderPath);
            _startFile = Path.Combine(tenderPath, "batchBidOpeingStartArgsFile.xml");
            UserInfo user = new UserInfo { LoginAccount = "bidder1", LoginAccountPassword = "p1", AccessToken = "tok-1", OrganizationName = "测试投标单位" };
            Dictionary<string, object> start = new Dictionary<string, object>
            {
                { "userInfo", user }, { "tenderNo", "ZB2024-001" }, { "tenderNoNumber", "ZB2024-001-01" },
                { "packList", new List<PackInfo> { Pack("P001", "S1", "第一标段"), Pack("P002", "S2", "第二标段") } },
                { "tenderPath", tenderPath }, { "tenderName", "示例办公设备采购" }, { "isPack", "true" },
                { "tenderMethod", "01" }, { "qualificationMethod", "01" }, { "iSNoCaTender", "00" }
            };
            Assert.True(WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(start, _startFile, true));
        }

        public void Dispose()
        {
            _key.Unplug();
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                PlatformWorkspace.Write(kept.Key, kept.Value);
            }
            _server.Stop();
            MainProgramTests.Reload();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        private static PackInfo Pack(string code, string stageId, string name)
        {
            return new PackInfo { PackCode = code, PackNo = code, StageId = stageId, PackName = name, TenderNo = "ZB2024-001", TenderNoNumber = "ZB2024-001-01", BidOpeningResultConfirmStatus = "00" };
        }

        /// <summary>
        /// The two packs' openings as the host has set them: meeting open, sign-in and decryption
        /// as given; each pack has one volume (商务标), encrypted with the CA key.
        /// </summary>
        private void WriteOpenings(string signStatus, string decryptionStartStatus, Func<string, JArray> envelopes = null)
        {
            JArray openings = new JArray();
            foreach (string[] pack in new[] { new[] { "S1", "P001" }, new[] { "S2", "P002" } })
            {
                openings.Add(new JObject
                {
                    ["userName"] = "bidder1", ["stageId"] = pack[0], ["packCode"] = pack[1], ["openMeetingStatus"] = "01",
                    ["signStatus"] = signStatus, ["decryptionStartStatus"] = decryptionStartStatus, ["decryptionStatus"] = "00",
                    ["bidOpeningStatus"] = "00", ["enterOpenRoomStatus"] = "01", ["bidOpeningTime"] = "2024-05-20 09:30:00",
                    ["packChildStatusList"] = new JArray(new JObject { ["bidType"] = "01", ["encMethod"] = "02", ["decryptionStatus"] = "00" }),
                    ["bidEnvelopeList"] = envelopes == null ? new JArray() : envelopes(pack[0])
                });
            }
            File.WriteAllText(Path.Combine(_data, "bidOpenings.json"), openings.ToString(), Encoding.UTF8);
        }

        private JObject Opening(string stageId)
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(_data, "bidOpenings.json"), Encoding.UTF8)).OfType<JObject>().Single(o => (string)o["stageId"] == stageId);
        }

        /// <summary>
        /// Encrypts a pack's bid as the program's encrypt path does (a key per bid, the file
        /// encrypted with it, the key enveloped for the bidder's certificate); the encrypted file is
        /// the one uploaded (files/&lt;fileID&gt;), the envelope is the one the opening hands out.
        /// </summary>
        private JArray EncryptBid(string stageId)
        {
            string work = Path.Combine(_root, "bid-" + stageId);
            Directory.CreateDirectory(work);
            string fileId = "bid-" + stageId, bidFile = Path.Combine(work, fileId + ".pdf");
            File.WriteAllText(bidFile, "投标文件 " + stageId + "：报价一百万元");
            CAHelper caHelper = new CAHelper("CA.JalvaLin");
            Assert.True(caHelper.GetCertID());
            string encPwd = caHelper.GetEncryptPassword(), encFile = Path.Combine(_data, "files", fileId);
            Assert.Equal(encPwd, caHelper.UseEncPwdEncryptFile(bidFile, encFile, encPwd));
            string envelopFile;
            Assert.True(BidEnvelopHelper.OpenBidEnvelop(work, "ZB2024-001", stageId, caHelper.CaType, caHelper.GetCurrentCertID(), caHelper.ExportSignPubCert(),
                caHelper.GetCurrentEncCertID(), "", "", "", out envelopFile, true, "", "", "", "02", "", "", caHelper.GetOrgName(), "01"));
            string encMd5 = Comm.Library.SystemUtils.FileUtil.CretaeMD5(encFile), oriMd5 = Comm.Library.SystemUtils.FileUtil.CretaeMD5(bidFile);
            Assert.True(BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop(fileId, "tender", caHelper.PubKeyEnc(encPwd), StringCryptography.StringTo32MD5(encPwd),
                encMd5, oriMd5, caHelper.SignData(encMd5), caHelper.SignData(oriMd5)));
            BidEnvelopHelper.SaveBidEnvelop(envelopFile);
            return new JArray(new JObject { ["bidType"] = "01", ["bidEnvelopeXml"] = File.ReadAllText(envelopFile, Encoding.UTF8) });
        }

        /// <summary>
        /// Starts the tool as the project page does and answers its windows with the steps; the
        /// last step closes it (and its exit question). A new process would start with the
        /// tool's statics empty: they are emptied here, and its timers stopped afterwards.
        /// </summary>
        private void RunTool(params Func<bool>[] steps)
        {
            RunTool<Tool.View.FrmMain>(steps);
        }

        /// <summary>
        /// The same for the tool whose main form is TMain (175's V3 or 048's V4, which keep the
        /// same program, statics and timers in their own namespaces).
        /// </summary>
        private void RunTool<TMain>(params Func<bool>[] steps) where TMain : Form
        {
            Assembly tool = typeof(TMain).Assembly;
            string ns = tool.GetName().Name;
            Type consts = tool.GetType(ns + ".Common.Consts"), decrypt = tool.GetType(ns + ".Controllers.DecryptBidFileController");
            foreach (string name in new[] { "DefaultPackInfo", "DefaultPackBidOpeningStatusController", "DicOpeningRoomInfo_DefaultPack" })
                consts.GetProperty(name).SetValue(null, null);
            consts.GetField("InvalidPackInfoList").SetValue(null, null);
            decrypt.GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            MethodInfo main = tool.GetType(ns + ".Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            TMain frmMain = null;
            UiThread.Run(() =>
            {
                List<Func<bool>> all = new List<Func<bool>> { () => (frmMain = MainProgramTests.Open<TMain>()) != null };
                all.AddRange(steps);
                all.Add(() =>
                {
                    StopTimers(frmMain, decrypt);
                    frmMain.BeginInvoke((MethodInvoker)frmMain.Close);
                    return true;
                });
                all.Add(() =>
                {
                    FrmMessage question = MainProgramTests.Open<FrmMessage>();
                    if (question == null) return false;
                    ((Button)MainProgramTests.Find(question, "btOk")).PerformClick();
                    return true;
                });
                try
                {
                    MainProgramTests.Answer(() => main.Invoke(null, new object[] { new[] { _startFile, "01", "00" } }), all.ToArray());
                }
                finally
                {
                    // Main holds the tool's single-instance mutex (created owned, then waited on):
                    // a new process would start without it.
                    Mutex mutex = (Mutex)MainProgramTests.Field(main.DeclaringType, "mutex");
                    try { mutex.ReleaseMutex(); mutex.ReleaseMutex(); } catch (ApplicationException) { }
                    StopTimers(frmMain, decrypt);
                }
            });
        }

        /// <summary>
        /// The tool's status poll and decryption-apply timers run until the process ends: they are
        /// set never to fire again (a tick under way re-arms them the same way).
        /// </summary>
        private static void StopTimers(Form frmMain, Type decrypt)
        {
            object[] owners =
            {
                frmMain == null ? null : MainProgramTests.Field(frmMain, "_mainController"),
                MainProgramTests.Field(decrypt, "_instance")
            };
            foreach (object owner in owners.Where(o => o != null))
            {
                owner.GetType().GetField("_TimerDistance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, Timeout.Infinite);
                System.Threading.Timer timer = owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(System.Threading.Timer)).Select(f => (System.Threading.Timer)f.GetValue(owner)).FirstOrDefault(o => o != null);
                if (timer != null) timer.Change(Timeout.Infinite, 0);
            }
        }

        private static T Page<T>(Form frmMain) where T : Control
        {
            return MainProgramTests.Find(frmMain, "pnlContent").Controls.OfType<T>().FirstOrDefault();
        }

        private static string[] Blocks<T>(Control page, string panel) where T : Control
        {
            return MainProgramTests.Find(page, panel).Controls.OfType<T>().Select(b => MainProgramTests.Find(b, "lblStatus").Text).ToArray();
        }

        /// <summary>
        /// The tool enters the opening room of both packs (enterBidOpening), shows their status
        /// (meeting open, not signed in: the sign-in page, both packs waiting) and the host's notice.
        /// </summary>
        [Fact]
        public void ToolJoinsTheOpeningRoomOfTwoPacksAndShowsTheirStatus()
        {
            WriteOpenings("00", "00");
            File.WriteAllText(Path.Combine(_data, "bidOpeningNotices.json"),
                "[{\"stageId\":\"S1\",\"sender\":\"主持人\",\"sendTime\":\"2024-05-20 09:25:00\",\"noticeContents\":\"开标会已开始，请各投标人签到。\"}]", Encoding.UTF8);
            string[] unsigned = null, notices = null;
            string room = null;
            RunTool(() =>
            {
                Tool.View.FrmMain frmMain = MainProgramTests.Open<Tool.View.FrmMain>();
                Tool.View.CtrlSignBlockContainer page = Page<Tool.View.CtrlSignBlockContainer>(frmMain);
                Control notice = MainProgramTests.Find(frmMain, "panelNotice");
                if (page == null || notice.Controls.Count == 0) return false;
                unsigned = Blocks<Tool.View.CtrlSignBlock>(page, "fpnlUnsign");
                notices = notice.Controls.OfType<Tool.View.CtrlNotice>().Select(n => MainProgramTests.Find(n, "lblContent").Text).ToArray();
                room = Tool.Common.Consts.DicOpeningRoomInfo_DefaultPack.BidOpeningTime;
                return true;
            });
            Assert.Equal(new[] { "未签到", "未签到" }, unsigned);
            Assert.Equal(new[] { "开标会已开始，请各投标人签到。" }, notices);
            Assert.Equal("2024-05-20 09:30:00", room);
        }

        /// <summary>
        /// One-click sign-in (一键签到): the sign form sends the bidder's details for both packs
        /// (bidOpeningBatchPacksSign), the platform records them, and the tool goes on to decryption.
        /// </summary>
        [Fact]
        public void ToolSignsInBothPacksWithTheBiddersDetails()
        {
            WriteOpenings("00", "00");
            bool decryptPageShown = false;
            RunTool(() =>
            {
                Tool.View.CtrlSignBlockContainer page = Page<Tool.View.CtrlSignBlockContainer>(MainProgramTests.Open<Tool.View.FrmMain>());
                if (page == null) return false;
                page.lblSign.BeginInvoke((MethodInvoker)(() => UiThread.Raise(page.lblSign, "OnClick", EventArgs.Empty)));
                return true;
            }, () =>
            {
                Tool.View.FrmSign sign = MainProgramTests.Open<Tool.View.FrmSign>();
                if (sign == null) return false;
                MainProgramTests.Find(sign, "txtAgent").Text = "Zhang";
                MainProgramTests.Find(sign, "txtTel").Text = "13800000000";
                MainProgramTests.Find(sign, "txtEmail").Text = "zhang@example.com";
                ((Button)MainProgramTests.Find(sign, "btnSign")).PerformClick();
                return true;
            }, () => decryptPageShown = Page<Tool.View.CtrlDecryptContainer>(MainProgramTests.Open<Tool.View.FrmMain>()) != null);
            Assert.True(decryptPageShown);
            foreach (string stageId in new[] { "S1", "S2" })
            {
                Assert.Equal("01", (string)Opening(stageId)["signStatus"]);
                Assert.Equal("Zhang", (string)Opening(stageId)["signInfo"]["legalAgent"]);
                Assert.Equal("测试投标单位", (string)Opening(stageId)["signInfo"]["organizationName"]);
            }
        }

        /// <summary>
        /// The first pack's opening ended (05) and the second still open, neither signed in: the
        /// sign page keeps asking for sign-in, its button shown for the open pack.
        /// </summary>
        [Fact]
        public void ToolOffersSignInWhileAnotherPackHasEnded()
        {
            WriteOpenings("00", "00");
            JArray openings = JArray.Parse(File.ReadAllText(Path.Combine(_data, "bidOpenings.json"), Encoding.UTF8));
            openings[0]["bidOpeningStatus"] = "05";
            File.WriteAllText(Path.Combine(_data, "bidOpenings.json"), openings.ToString(), Encoding.UTF8);
            string title = null;
            bool signShown = false;
            RunTool(() =>
            {
                Tool.View.CtrlSignBlockContainer page = Page<Tool.View.CtrlSignBlockContainer>(MainProgramTests.Open<Tool.View.FrmMain>());
                if (page == null) return false;
                title = MainProgramTests.Find(page, "lbtitle").Text;
                signShown = page.lblSign.Visible;
                return true;
            });
            Assert.Equal("签到时间已到，请完成签到", title);
            Assert.True(signShown);
        }

        /// <summary>
        /// One-click decryption (一键解密) with the software key: the bid envelopes are opened with
        /// the key, the decryption envelopes submitted, the platform decrypts both bids and the
        /// tool shows both packs decrypted.
        /// </summary>
        [Fact]
        public void ToolDecryptsBothBidsWithTheSoftwareKey()
        {
            _key.Plug(_key.BidderPfx);
            WriteOpenings("01", "01", EncryptBid);
            string[] decrypted = null;
            RunTool(() => ClickDecrypt(), () =>
            {
                Tool.View.CtrlDecryptContainer page = Page<Tool.View.CtrlDecryptContainer>(MainProgramTests.Open<Tool.View.FrmMain>());
                string[] done = Blocks<Tool.View.CtrlDecryptBlock>(page, "fpnlDecrypt");
                if (done.Length < 2) return false;
                decrypted = done;
                return true;
            });
            Assert.Equal(new[] { "已解密", "已解密" }, decrypted);
            foreach (string stageId in new[] { "S1", "S2" })
            {
                Assert.Equal("01", (string)Opening(stageId)["decryptionStatus"]);
                Assert.Equal("投标文件 " + stageId + "：报价一百万元", File.ReadAllText(Path.Combine(_data, "files", "bid-" + stageId + ".dec")));
            }
        }

        /// <summary>
        /// Joined before the opening time, the tool counts down; once the countdown ends and the host has started
        /// decryption, both packs can be chosen and are decrypted with the software key. The V4 tool (048) does the same.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ToolJoinedBeforeTheOpeningTimeDecryptsOnceTheCountdownEnds(bool v4)
        {
            _key.Plug(_key.BidderPfx);
            WriteOpenings("01", "01", EncryptBid);
            File.WriteAllText(Path.Combine(_data, "bidOpenings.json"), File.ReadAllText(Path.Combine(_data, "bidOpenings.json"), Encoding.UTF8)
                .Replace("2024-05-20 09:30:00", DateTime.Now.AddSeconds(18).ToString("yyyy-MM-dd HH:mm:ss")), Encoding.UTF8);
            string[] decrypted = null;
            if (v4) Run<V4.View.FrmMain, V4.View.CtrlDecryptContainer, V4.View.CtrlDecryptBlock>(p => p.lRDecrypt);
            else Run<Tool.View.FrmMain, Tool.View.CtrlDecryptContainer, Tool.View.CtrlDecryptBlock>(p => p.lRDecrypt);
            Assert.Equal(new[] { "已解密", "已解密" }, decrypted);

            void Run<TMain, TPage, TBlock>(Func<TPage, Control> button) where TMain : Form where TPage : Control where TBlock : Control
            {
                TPage page = null;
                // The status poll offers decryption during the countdown already; the countdown's end takes it back and asks again.
                RunTool<TMain>(() => (page = Page<TPage>(MainProgramTests.Open<TMain>())) != null && MainProgramTests.Find(page, "lblDJS").Visible,
                    () => !((System.Windows.Forms.Timer)MainProgramTests.Field(page, "timerDJS")).Enabled, () => ClickDecrypt<TMain, TPage>(button), () =>
                {
                    decrypted = Blocks<TBlock>(Page<TPage>(MainProgramTests.Open<TMain>()), "fpnlDecrypt");
                    return decrypted.Length == 2;
                });
            }
        }

        /// <summary>
        /// The key is checked before decryption: another bidder's key is refused as not the one the
        /// bid was encrypted for, and with the key's PIN wrong (the PFX password) the CA does not
        /// start; nothing is submitted either way.
        /// </summary>
        [Fact]
        public void ToolRefusesAnotherKeyAndAWrongPin()
        {
            _key.Plug(_key.BidderPfx);
            WriteOpenings("01", "01", EncryptBid);
            _key.Plug(_key.OtherPfx);
            string[] otherKey = null;
            string wrongPin = null;
            RunTool(() => ClickDecrypt(), () =>
            {
                string[] shown = Blocks<Tool.View.CtrlDecryptBlock>(Page<Tool.View.CtrlDecryptContainer>(MainProgramTests.Open<Tool.View.FrmMain>()), "fpnlUnDecrypt");
                if (shown.Any(s => s != "CA不匹配请换CA")) return false;
                otherKey = shown;
                _key.Plug(_key.BidderPfx);
                File.WriteAllText(KeyConfig, File.ReadAllText(KeyConfig).Replace("<password>" + SoftKeyFixture.Password + "<", "<password>000000<"));
                return true;
                return true;
            }, () => ClickDecrypt(), () =>
            {
                FrmMessage message = MainProgramTests.Open<FrmMessage>();
                if (message == null) return false;
                wrongPin = MainProgramTests.Find(message, "label1").Text;
                ((Button)MainProgramTests.Find(message, "btCancel")).PerformClick();
                return true;
            });
            Assert.Equal(new[] { "CA不匹配请换CA", "CA不匹配请换CA" }, otherKey);
            Assert.StartsWith("CA初始化失败", wrongPin);
            Assert.All(new[] { "S1", "S2" }, stageId => Assert.Equal("00", (string)Opening(stageId)["packChildStatusList"][0]["decryptionStatus"]));
        }

        /// <summary>
        /// The V4 tool (048), started as the opening tab starts the tool its settings name: it joins
        /// the opening room of both packs, signs both in with the bidder's details, refuses the key
        /// while its PIN is wrong, then opens both bids with the key; the platform decrypts them.
        /// </summary>
        [Fact]
        public void V4ToolSignsInAndDecryptsBothPacksWithTheSoftwareKey()
        {
            _key.Plug(_key.BidderPfx);
            WriteOpenings("00", "01", EncryptBid);
            string keyConfig = File.ReadAllText(KeyConfig);
            string[] unsigned = null, decrypted = null;
            string wrongPin = null;
            bool[] namesRead = null;
            RunTool<V4.View.FrmMain>(() =>
            {
                V4.View.CtrlSignBlockContainer page = Page<V4.View.CtrlSignBlockContainer>(MainProgramTests.Open<V4.View.FrmMain>());
                if (page == null) return false;
                // Each step's name (签到, 解密, 查看结果) reads on its square: the square is not drawn in the name's colour.
                V4.View.FrmMain main = MainProgramTests.Open<V4.View.FrmMain>();
                namesRead = new[] { "Sign", "Decrypt", "Finish" }.Select(s => !UiThread.Near(((System.Drawing.Bitmap)((Panel)MainProgramTests.Field(main, "pnl" + s + "Navi")).BackgroundImage).GetPixel(8, 8),
                    ((Label)MainProgramTests.Field(main, "lbl" + s)).ForeColor, 48)).ToArray();
                unsigned = Blocks<V4.View.CtrlSignBlock>(page, "fpnlUnsign");
                page.lblSign.BeginInvoke((MethodInvoker)(() => UiThread.Raise(page.lblSign, "OnClick", EventArgs.Empty)));
                return true;
            }, () =>
            {
                V4.View.FrmSign sign = MainProgramTests.Open<V4.View.FrmSign>();
                if (sign == null) return false;
                MainProgramTests.Find(sign, "txtAgent").Text = "Zhang";
                MainProgramTests.Find(sign, "txtTel").Text = "13800000000";
                MainProgramTests.Find(sign, "txtEmail").Text = "zhang@example.com";
                ((Button)MainProgramTests.Find(sign, "btnSign")).PerformClick();
                File.WriteAllText(KeyConfig, keyConfig.Replace("<password>" + SoftKeyFixture.Password + "<", "<password>000000<"));
                return true;
            }, () => ClickDecrypt<V4.View.FrmMain, V4.View.CtrlDecryptContainer>(p => p.lRDecrypt), () =>
            {
                FrmMessage message = MainProgramTests.Open<FrmMessage>();
                if (message == null) return false;
                wrongPin = MainProgramTests.Find(message, "label1").Text;
                File.WriteAllText(KeyConfig, keyConfig);
                ((Button)MainProgramTests.Find(message, "btCancel")).PerformClick();
                return true;
            }, () => ClickDecrypt<V4.View.FrmMain, V4.View.CtrlDecryptContainer>(p => p.lRDecrypt), () =>
            {
                string[] done = Blocks<V4.View.CtrlDecryptBlock>(Page<V4.View.CtrlDecryptContainer>(MainProgramTests.Open<V4.View.FrmMain>()), "fpnlDecrypt");
                if (done.Length < 2) return false;
                decrypted = done;
                return true;
            });
            Assert.Equal(new[] { true, true, true }, namesRead);
            Assert.Equal(new[] { "未签到", "未签到" }, unsigned);
            Assert.StartsWith("CA初始化失败", wrongPin);
            Assert.Equal(new[] { "已解密", "已解密" }, decrypted);
            foreach (string stageId in new[] { "S1", "S2" })
            {
                Assert.Equal("Zhang", (string)Opening(stageId)["signInfo"]["legalAgent"]);
                Assert.Equal("01", (string)Opening(stageId)["decryptionStatus"]);
                Assert.Equal("投标文件 " + stageId + "：报价一百万元", File.ReadAllText(Path.Combine(_data, "files", "bid-" + stageId + ".dec")));
            }
        }

        /// <summary>
        /// The V4 tool with the first pack's opening ended (05) and the second still open, neither
        /// signed in: the sign page keeps asking for sign-in, its button shown for the open pack.
        /// </summary>
        [Fact]
        public void V4ToolOffersSignInWhileAnotherPackHasEnded()
        {
            WriteOpenings("00", "00");
            JArray openings = JArray.Parse(File.ReadAllText(Path.Combine(_data, "bidOpenings.json"), Encoding.UTF8));
            openings[0]["bidOpeningStatus"] = "05";
            File.WriteAllText(Path.Combine(_data, "bidOpenings.json"), openings.ToString(), Encoding.UTF8);
            string title = null;
            bool signShown = false;
            RunTool<V4.View.FrmMain>(() =>
            {
                V4.View.CtrlSignBlockContainer page = Page<V4.View.CtrlSignBlockContainer>(MainProgramTests.Open<V4.View.FrmMain>());
                if (page == null) return false;
                title = MainProgramTests.Find(page, "lbtitle").Text;
                signShown = page.lblSign.Visible;
                return true;
            });
            Assert.Equal("签到时间已到，请完成签到", title);
            Assert.True(signShown);
        }

        /// <summary>
        /// The V4 tool's view of a sign-in record (a signed block's 查看) offers 关闭, not 提交.
        /// </summary>
        [Fact]
        public void V4SignInRecordViewOffersClose()
        {
            UiThread.Run(() =>
            {
                using (V4.View.CtrlSign view = new V4.View.CtrlSign(new WELRITEC.BidOpeningServiceV3.BidOpeningSignInfo { OrganizationName = "测试投标单位", LegalAgent = "Zhang" }))
                    Assert.Equal("关闭", MainProgramTests.Find(view, "btnSign").Text);
            });
        }

        /// <summary>
        /// Once the host has ended the opening of both packs (signed in and decrypted), the tool
        /// opens on its result page with both packs finished, each with the link to its result.
        /// </summary>
        [Fact]
        public void ToolShowsBothPacksFinishedOnceTheOpeningIsOver()
        {
            WriteOpenings("01", "01");
            string opening = File.ReadAllText(Path.Combine(_data, "bidOpenings.json"), Encoding.UTF8)
                .Replace("\"decryptionStatus\": \"00\"", "\"decryptionStatus\": \"01\"").Replace("\"bidOpeningStatus\": \"00\"", "\"bidOpeningStatus\": \"01\"");
            File.WriteAllText(Path.Combine(_data, "bidOpenings.json"), opening, Encoding.UTF8);
            string[] finished = null, links = null;
            RunTool(() =>
            {
                Tool.View.CtrlFinishContainer page = Page<Tool.View.CtrlFinishContainer>(MainProgramTests.Open<Tool.View.FrmMain>());
                if (page == null) return false;
                finished = Blocks<Tool.View.CtrlFinishBlock>(page, "fpnlFinish");
                links = MainProgramTests.Find(page, "fpnlFinish").Controls.OfType<Tool.View.CtrlFinishBlock>().Select(b => MainProgramTests.Find(b, "llblView").Text).ToArray();
                return true;
            });
            Assert.Equal(new[] { "已完成", "已完成" }, finished);
            Assert.Equal(new[] { "确认开标结果", "确认开标结果" }, links);
        }

        /// <summary>
        /// A finished pack's 确认开标结果 opens the opening result (093, the "OpeningResult" module):
        /// the result PDF of the platform is shown, sealed with the software key (its PIN asked),
        /// and the signed record submitted: the platform holds the confirmation, the link turns
        /// to 查看开标结果. The V4 tool (048) does the same.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ToolSignsAndConfirmsTheOpeningResult(bool v4)
        {
            _key.Plug(_key.BidderPfx);
            WriteOpenings("01", "01");
            File.WriteAllText(Path.Combine(_data, "bidOpenings.json"), File.ReadAllText(Path.Combine(_data, "bidOpenings.json"), Encoding.UTF8)
                .Replace("\"decryptionStatus\": \"00\"", "\"decryptionStatus\": \"01\"").Replace("\"bidOpeningStatus\": \"00\"", "\"bidOpeningStatus\": \"01\""), Encoding.UTF8);
            File.WriteAllText(Path.Combine(_data, "files", "result-S1"), OnePagePdf(), Encoding.ASCII);
            File.WriteAllText(Path.Combine(_data, "files.json"), new JArray(new JObject
            {
                ["fileId"] = "result-S1", ["fileName"] = "开标记录.pdf", ["fileMD5"] = Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(_data, "files", "result-S1"))
            }).ToString(), Encoding.UTF8);
            File.WriteAllText(Path.Combine(_data, "openingResults.json"), new JArray(new JObject
            {
                ["tenderNoNumber"] = "ZB2024-001-01", ["stageId"] = "S1", ["downUrl"] = _server.BaseUrl + "download?fileId=result-S1", ["confirmTime"] = "2099-01-01 00:00:00"
            }).ToString(), Encoding.UTF8);
            // The main program's log-in has left its exchange file (the seal control reads it). Its path is fixed at the
            // process's first use, in the work folder of that time (an earlier test's, perhaps gone since).
            string exchange = (string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(exchange));
            WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(new UserInfo { LoginAccount = "bidder1", LoginAccountPassword = "p1", AccessToken = "tok-1" });
            // The local folders fall back to guest_<MAC address>, which Windows gives through WMI and Mono does not implement.
            string keptName = ApplicationConsts.UserName;
            ApplicationConsts.UserName = "guest_0a1b2c3d4e5f@bidclient.example";
            WELRITEC.UserService.IUserService members = WELRITEC.Membership.Membership.MembershipProvider;
            WELRITEC.BaseModel.User.UserInfo kept = members.LoginAccount;
            members.LoginAccount = null;
            Control link = null;
            Form result = null;
            try
            {
                Func<bool>[] steps = { () =>
                {
                    Form frmMain = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType() == (v4 ? typeof(V4.View.FrmMain) : typeof(Tool.View.FrmMain)));
                    Control page = frmMain == null ? null : MainProgramTests.Find(frmMain, "pnlContent").Controls.Cast<Control>().FirstOrDefault(c => c.GetType().Name == "CtrlFinishContainer");
                    if (page == null) return false;
                    link = MainProgramTests.Find(MainProgramTests.Find(page, "fpnlFinish").Controls[0], "llblView");
                    link.BeginInvoke((MethodInvoker)(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)link).Links[0]) })));
                    return true;
                }, () =>
                {
                    result = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmBidResultConfirmV2" && f.Visible); // the tool loads the module by file
                    if (result == null || MainProgramTests.Find(result, "pnlFormLoading").Visible) return false;
                    result.BeginInvoke((MethodInvoker)(() => UiThread.Raise(MainProgramTests.Find(result, "CASign").Controls[0], "OnClick", EventArgs.Empty)));
                    return true;
                }, () =>
                {
                    Form pin = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                    if (pin == null) return false;
                    MainProgramTests.Find(pin, "txtPin").Text = SoftKeyFixture.Password;
                    ((Button)MainProgramTests.Find(pin, "btnOk")).PerformClick();
                    return true;
                }, () =>
                {
                    // Sealed, and the seal saved into the file (the seal control's save follows the seal by its timer).
                    object pdf = MainProgramTests.Field(result, "PDFShow");
                    if ((int)pdf.GetType().GetMethod("GetSignatureCount").Invoke(pdf, null) == 0
                        || ((System.Windows.Forms.Timer)MainProgramTests.Field(MainProgramTests.Field(pdf, "PDFShow"), "_timerForFireAddSign")).Enabled) return false;
                    result.BeginInvoke((MethodInvoker)(() => UiThread.Raise(MainProgramTests.Find(result, "Submit").Controls[0], "OnClick", EventArgs.Empty)));
                    return true;
                }, () => link.Text == "查看开标结果" };
                if (v4) RunTool<V4.View.FrmMain>(steps); else RunTool(steps);
            }
            finally
            {
                members.LoginAccount = kept;
                ApplicationConsts.UserName = keptName;
                WELRITEC.Membership.AuthenticationHelper.DelAuthenticationFile();
            }
            JObject confirmation = JArray.Parse(File.ReadAllText(Path.Combine(_data, "confirmations.json"), Encoding.UTF8)).OfType<JObject>().Single();
            Assert.Equal(new[] { "bidder1", "S1", "01" }, new[] { (string)confirmation["userName"], (string)confirmation["stageId"], (string)confirmation["status"] });
        }

        private static string OnePagePdf()
        {
            string[] objs = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>", "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>" };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objs.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 4\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            return pdf.Append("trailer\n<< /Size 4 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n").ToString();
        }

        /// <summary>
        /// The supplier-side client the project page's result table calls
        /// (GetBidOpeningService): nothing before the platform publishes the pack's result, then
        /// the result table (the bidOpeningResult XML the table is read from) and the limit price.
        /// </summary>
        [Fact]
        public void SupplierClientReadsThePublishedResultTable()
        {
            WELRITEC.BidOpeningService.IBidOpeningService client = WELRITEC.BidOpeningService.BidOpeningServiceFactory.GetBidOpeningService();
            string lInfo;
            Assert.Null(client.GetAllSupplierBidPriceList("bidder1", "p1", "tok-1", "ZB2024-001", "P001", "01", "S1", "ZB2024-001-01", "00", out lInfo));
            Assert.Equal("开标结果尚未公布", lInfo);

            Tool.Model.BidOpeningResult published = new Tool.Model.BidOpeningResult();
            published.SupplierList.Add(new Tool.Model.Supplier { SupplierName = "测试投标单位", TenderTime = "2024-05-20 09:10:00", BidOpeningStatus = "01" });
            published.SupplierList.Add(new Tool.Model.Supplier { SupplierName = "另一投标单位", TenderTime = "2024-05-20 09:12:00", BidOpeningStatus = "01" });
            File.WriteAllText(Path.Combine(_data, "bidOpeningResults.json"), new JArray(new JObject
            {
                ["stageId"] = "S1", ["maxLimitPrice"] = "1200000",
                ["allSupplierBidPriceList"] = Comm.Library.XML.XmlSerializerHelper.Serializer(published)
            }).ToString(), Encoding.UTF8);
            string table = client.GetAllSupplierBidPriceList("bidder1", "p1", "tok-1", "ZB2024-001", "P001", "01", "S1", "ZB2024-001-01", "00", out lInfo);
            Tool.Model.BidOpeningResult shown = Comm.Library.XML.XmlSerializerHelper.Deserializer<Tool.Model.BidOpeningResult>(table, "bidOpeningResult");
            Assert.Equal(new[] { "测试投标单位", "另一投标单位" }, shown.GetSupplierListRemoveUnTender().Select(s => s.SupplierName));
            Assert.Equal("1200000", client.GetMaxLimitPrice("bidder1", "p1", "tok-1", "ZB2024-001", "P001", "01", "S1", "ZB2024-001-01", out lInfo));
        }

        /// <summary>
        /// Clicks 一键解密 once the host has started decryption (the tool's apply has been allowed).
        /// </summary>
        private static bool ClickDecrypt()
        {
            return ClickDecrypt<Tool.View.FrmMain, Tool.View.CtrlDecryptContainer>(p => p.lRDecrypt);
        }

        private static bool ClickDecrypt<TMain, TPage>(Func<TPage, Control> button) where TMain : Form where TPage : Control
        {
            TPage page = Page<TPage>(MainProgramTests.Open<TMain>());
            if (page == null || !button(page).Enabled || !button(page).Visible) return false;
            button(page).BeginInvoke((MethodInvoker)(() => UiThread.Raise(button(page), "OnClick", EventArgs.Empty)));
            return true;
        }
    }
}
