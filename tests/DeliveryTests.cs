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
using Newtonsoft.Json.Linq;
using WELRITEC.FrmMessageBox;
using Xunit;
using Tool = WELRITEC.DeliveryBidFileV3;

namespace Enterprise.Tests
{
    /// <summary>
    /// The delivery tool (037) as the bid-response page starts it: its exe's Program.Main with the
    /// gxtbm:// parameters of 122's BidController.StartDeliveryToolParam (operateType 01 deliver,
    /// 03 withdraw, 00 records), against a stand-in server of the test's own; the bid folder holds
    /// the encrypted bid (&lt;MD5 of the pack code&gt;.etb) and DocProps.xml as the making tool leaves them.
    /// </summary>
    public class DeliveryTests : IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string[] ConfigFiles = { Path.Combine(BinDir, "Config", "Setting.config"), Path.Combine(BinDir, "Config", "Services.config") };

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly string _root = Path.Combine(Path.GetTempPath(), "DeliveryTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _data;
        private readonly string _editPath;
        private readonly string _etb;
        private readonly PlatformServer.Server _server;
        private string _startArgs;

        public DeliveryTests()
        {
            _data = Path.Combine(_root, "data");
            Directory.CreateDirectory(Path.Combine(_data, "files"));
            File.WriteAllText(Path.Combine(_data, "tokens.json"), "[{\"accessToken\":\"tok-1\",\"userName\":\"bidder1\"}]");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();
            foreach (string file in ConfigFiles)
            {
                _kept[file] = File.ReadAllBytes(file);
                PlatformWorkspace.Write(file, Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", _server.BaseUrl))).ToArray());
            }
            MainProgramTests.Reload();

            _editPath = Path.Combine(_root, "Project", "T1", "01", "S1", "EBBTP");
            Directory.CreateDirectory(_editPath);
            File.WriteAllText(Path.Combine(_editPath, "DocProps.xml"),
                "<docProps><isNeedEncrypt>false</isNeedEncrypt><biddingFileChangedTime>2026-12-01 10:00:00</biddingFileChangedTime></docProps>");
            _etb = Path.Combine(_editPath, Comm.Library.Security.StringCryptography.StringTo32MD5("P001") + ".etb");
            byte[] bid = new byte[300000];
            new Random(7).NextBytes(bid);
            File.WriteAllBytes(_etb, bid);
        }

        public void Dispose()
        {
            // The withdrawal window's loading threads may still read the settings.
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                PlatformWorkspace.Write(kept.Key, kept.Value);
            }
            _server.Stop();
            MainProgramTests.Reload();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        private string StartArgs(string operateType)
        {
            return "gxtbm://userName=bidder1&accessToken=tok-1&password=p1&editPath=" + _editPath + "&operateType=" + operateType
                + "&isIncludeNotPublicBid=&orgCode=91350000MA2Y000001&decMethod=00&stageId=S1&bidType=01&bidStage=01&bidOrWithdraw=bid"
                + "&tenderNo=ZB2026-001&tenderNoNumber=TN1&tenderName=测试招标项目&deliveryerMan=测试投标单位&packNo=P001&packName=第一标段"
                + "&platCode=&bidOpeningTime=2026-12-30 09:30:00&limitPrice=&submitStartTime=2026-12-01 09:00:00&submitEndTime=2026-12-30 09:00:00"
                + "&stageType=01&iSNoCaTender=00";
        }

        /// <summary>
        /// Runs the tool's Main with the parameters and answers its window with the steps; the
        /// window of the operate type is closed after the last step.
        /// </summary>
        private void RunTool<T>(string operateType, params Func<T, bool>[] steps) where T : Form
        {
            // A new process would start with the parsed start parameters empty.
            WELRITEC.BaseLibrary.UrlProtocolParams.Params.Clear();
            MethodInfo main = typeof(Tool.FrmMain).Assembly.GetType("WELRITEC.DeliveryBidFileV3.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            UiThread.Run(() =>
            {
                List<Func<bool>> all = steps.Select(step => (Func<bool>)(() =>
                {
                    T form = MainProgramTests.Open<T>();
                    return form != null && step(form);
                })).ToList();
                all.Add(() =>
                {
                    T form = MainProgramTests.Open<T>();
                    if ((bool)MainProgramTests.Field(form, "isDoing")) return false;
                    form.BeginInvoke((MethodInvoker)form.Close);
                    return true;
                });
                try
                {
                    MainProgramTests.Answer(() => main.Invoke(null, new object[] { new[] { _startArgs ?? StartArgs(operateType) } }), all.ToArray());
                }
                finally
                {
                    // Main holds the tool's single-instance mutex (created owned): a new process would start without it.
                    Mutex mutex = (Mutex)MainProgramTests.Field(main.DeclaringType, "mutex");
                    try { mutex.ReleaseMutex(); mutex.ReleaseMutex(); } catch (ApplicationException) { }
                }
            });
        }

        private JObject[] Records()
        {
            string file = Path.Combine(_data, "bidRecords.json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file, Encoding.UTF8)).OfType<JObject>().ToArray() : new JObject[0];
        }

        private void WriteBidRecord(string receiptType, string time)
        {
            _server.Store.Add("bidRecords", new JObject
            {
                ["userName"] = "bidder1", ["tenderNoNumber"] = "TN1", ["stageId"] = "S1", ["bidType"] = "01", ["receiptType"] = receiptType, ["oprateTime"] = time, ["downUrl"] = ""
            });
        }

        private static string[] Rows(Form form)
        {
            return MainProgramTests.Find(form, "panelFileIndex").Controls.OfType<Tool.Controls.CtrlBidInfo>().OrderBy(c => c.Top)
                .Select(c => MainProgramTests.Find(c, "lblBidTime").Text).ToArray();
        }

        /// <summary>
        /// 投标: the bid is applied for (bidApply with the bidding document's version), the
        /// encrypted file is uploaded in blocks with the application's fileId, the bid is confirmed
        /// and its receipt downloaded to BidHuizhi; the tool shows the bid done.
        /// </summary>
        [Fact]
        public void DeliveringUploadsTheEncryptedBidAndBringsTheReceipt()
        {
            string state = null, memo = null;
            RunTool<Tool.FrmMain>("01",
                form =>
                {
                    if (MainProgramTests.Find(form, "lblState").Text != "未投标") return false;
                    ((Button)MainProgramTests.Find(form, "btnBid")).PerformClick();
                    return true;
                },
                form =>
                {
                    memo = MainProgramTests.Find(form, "lblMemo").Text;
                    state = MainProgramTests.Find(form, "lblState").Text;
                    return memo.StartsWith("投标成功");
                });
            Assert.Equal("投标成功！", memo);
            JObject record = Records().Single();
            Assert.Equal("00", (string)record["receiptType"]);
            Assert.Equal("已于 " + (string)record["oprateTime"] + " 完成投标", state);
            JObject apply = _server.Store.Load("bidApplies").OfType<JObject>().Single();
            JObject upload = _server.Store.Load("files").OfType<JObject>().Single(o => (string)o["fileType"] == "bidFile");
            Assert.Equal((string)apply["fileId"], (string)upload["fileRelationId"]);
            Assert.Equal(File.ReadAllBytes(_etb), File.ReadAllBytes(Path.Combine(_data, "files", (string)upload["fileId"])));
            string receipt = Path.Combine(_editPath, "BidHuizhi", new string(((string)record["oprateTime"]).Where(char.IsDigit).ToArray()) + ".pdf");
            Assert.StartsWith("%PDF", File.ReadAllText(receipt));
        }

        /// <summary>
        /// 投标 on the bid-response tab (122): the pack's volume with its encrypted file asks the host to run
        /// the tool with the gxtbm:// parameters the page builds; the tool started with them delivers the bid.
        /// </summary>
        [Fact]
        public void TheBidResponseTabStartsTheToolThatDelivers()
        {
            File.WriteAllText(Path.Combine(_data, "users.json"), "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]");
            Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            string biddingPath = Path.GetDirectoryName(Path.GetDirectoryName(_editPath));
            File.WriteAllText(Path.Combine(biddingPath, "TenderStruct.xml"), "<chapterList><chapter><name>投标文件</name><chapterType>01,02,03</chapterType></chapter></chapterList>");
            WELRITEC.ProjectService.Model.PackInfo pack = new WELRITEC.ProjectService.Model.PackInfo { PackCode = "P001", PackName = "第一标段", StageId = "S1", SubmitEndTime = "2026-12-30 09:00:00", BidDocumentDecryptionMethod = "00" };
            WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks = new WELRITEC.ProjectService.Model.TenderProjectPacks
            {
                TenderNo = "ZB2026-001", TenderNoNumber = "TN1", TenderName = "测试招标项目", PackInfoList = new List<WELRITEC.ProjectService.Model.PackInfo> { pack }
            };
            WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM run = null;
            UiThread.Run(() =>
            {
                using (var block = new WELRITEC.BidResponseV2.View.Controls.CtrlContainer { BiddingDocumentPath = biddingPath, BidStage = "01", StageId = "S1" })
                {
                    block.ReceviceMessage += msg => run = msg;
                    block.Init(pack);
                    block.ctrlChapterItems.Single().Bid();
                }
            });
            Assert.Equal("run", run.Data);
            Assert.Equal("welritec_tbgj|投标工具", run.AccepterName);
            _startArgs = run.Extras;
            string memo = null;
            RunTool<Tool.FrmMain>("01",
                form =>
                {
                    if (MainProgramTests.Find(form, "lblState").Text != "未投标") return false;
                    ((Button)MainProgramTests.Find(form, "btnBid")).PerformClick();
                    return true;
                },
                form => (memo = MainProgramTests.Find(form, "lblMemo").Text).StartsWith("投标成功"));
            Assert.Equal("投标成功！", memo);
            Assert.Equal("00", (string)Records().Single()["receiptType"]);
        }

        /// <summary>
        /// 编制 on the bid-response tab of a stage-type 00 project: the making tool gets the volume's types without
        /// the technical type 03, also when 03 comes first.
        /// </summary>
        [Fact]
        public void TheMakingToolGetsNoEmptyTypeWhenTheTechnicalTypeComesFirst()
        {
            File.WriteAllText(Path.Combine(_data, "users.json"), "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]");
            Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            var packs = new WELRITEC.ProjectService.Model.TenderProjectPacks
            {
                TenderNo = "ZB2026-001", IsPack = "01", PackInfoList = new List<WELRITEC.ProjectService.Model.PackInfo> { new WELRITEC.ProjectService.Model.PackInfo { PackCode = "P001", StageId = "S1" } }
            };
            WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks = packs;
            string stageType = WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType;
            WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType = "00";
            try
            {
                Type maker = typeof(WELRITEC.BidResponseV2.Common.Consts).Assembly.GetType("WELRITEC.BidResponseV2.Controller.EnterBidFileMakerController");
                string param = (string)maker.GetMethod("GetEnterBidFileMakerParam", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(maker.GetProperty("Instance").GetValue(null), new object[] { packs, "S1", "03,01,02", "00", "00", "S1", "投标文件" });
                Assert.Contains("&bidFileMakeType=01,02&", param);
            }
            finally
            {
                WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType = stageType;
            }
        }

        /// <summary>
        /// A bid without its encrypted file is refused before anything is sent, as the tool checks.
        /// </summary>
        [Fact]
        public void DeliveringWithoutTheEncryptedFileIsRefused()
        {
            File.Delete(_etb);
            string message = null;
            RunTool<Tool.FrmMain>("01",
                form =>
                {
                    if (MainProgramTests.Find(form, "lblState").Text != "未投标") return false;
                    form.BeginInvoke((MethodInvoker)(() => ((Button)MainProgramTests.Find(form, "btnBid")).PerformClick()));
                    return true;
                },
                form =>
                {
                    FrmMessage box = MainProgramTests.Open<FrmMessage>();
                    if (box == null) return false;
                    message = MainProgramTests.Find(box, "label1").Text;
                    ((Button)MainProgramTests.Find(box, "btCancel")).PerformClick();
                    return true;
                });
            Assert.Contains("没有找到加密的投标文件", message);
            Assert.Empty(_server.Store.Load("bidApplies"));
            Assert.Empty(Records());
        }

        /// <summary>
        /// 投撤标记录 (operate type 00): the stage's bid and withdrawal records, newest first,
        /// without the withdraw buttons.
        /// </summary>
        [Fact]
        public void TheRecordsListBidsAndWithdrawals()
        {
            WriteBidRecord("00", "2026-12-10 09:00:00");
            WriteBidRecord("01", "2026-12-11 10:00:00");
            string[] rows = null;
            bool buttons = true;
            RunTool<Tool.FrmWithdraw>("00", form =>
            {
                rows = Rows(form);
                buttons = MainProgramTests.Find(form, "panBottom").Visible;
                return rows.Length == 2;
            });
            Assert.Equal(new[] { "于 2026-12-11 10:00:00 完成撤标", "于 2026-12-10 09:00:00 完成投标" }, rows);
            Assert.False(buttons);
        }

        /// <summary>
        /// A start after an earlier one ended while it held the tool's one-instance mutex (killed by a
        /// restart): the mutex is left abandoned, and the tool still opens.
        /// </summary>
        [Fact]
        public void TheToolStartsAfterAnEarlierStartEndedHoldingItsMutex()
        {
            WriteBidRecord("00", "2026-12-10 09:00:00");
            Mutex earlier = new Mutex(false, "DeliveryBidFileV3");
            bool taken = false;
            Thread ended = new Thread(() =>
            {
                try { taken = earlier.WaitOne(10000); }
                catch (AbandonedMutexException) { taken = true; }
            });
            ended.Start();
            ended.Join();
            Assert.True(taken);
            string[] rows = null;
            RunTool<Tool.FrmWithdraw>("00", form => (rows = Rows(form)).Length == 1);
            Assert.Equal(new[] { "于 2026-12-10 09:00:00 完成投标" }, rows);
            GC.KeepAlive(earlier);
        }

        /// <summary>
        /// 撤标 (operate type 03): the standing bid is withdrawn (withdrawBid), its receipt is
        /// downloaded to CancelBidHuizhi and the records show the withdrawal.
        /// </summary>
        [Fact]
        public void WithdrawingTheBidRecordsTheWithdrawal()
        {
            WriteBidRecord("00", "2026-12-10 09:00:00");
            string[] rows = null;
            RunTool<Tool.FrmWithdraw>("03",
                form =>
                {
                    Button withdraw = (Button)MainProgramTests.Find(form, "btnWithdraw");
                    if (Rows(form).Length != 1 || !withdraw.Enabled || !MainProgramTests.Find(form, "panBottom").Enabled) return false;
                    withdraw.PerformClick();
                    return true;
                },
                form =>
                {
                    rows = Rows(form);
                    return MainProgramTests.Find(form, "btnWithdraw").Text == "已撤标" && rows.Length == 2;
                });
            JObject withdrawal = Records().Last();
            Assert.Equal("01", (string)withdrawal["receiptType"]);
            Assert.Equal("于 " + (string)withdrawal["oprateTime"] + " 完成撤标", rows[0]);
            Assert.True(UiThread.PumpUntil(() => Directory.Exists(Path.Combine(_editPath, "CancelBidHuizhi"))
                && Directory.GetFiles(Path.Combine(_editPath, "CancelBidHuizhi"), "*.pdf").Length == 1, 10000));
        }

        /// <summary>
        /// On the platform of type 02, whose bids have no envelope, the bid is applied for (the
        /// reply's fileRelationId, as 208's model reads it) and the upload item carries that id.
        /// </summary>
        [Fact]
        public void OnPlatform02TheBidApplicationGivesTheUploadItem()
        {
            File.WriteAllText(Path.Combine(_data, "users.json"), "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]");
            Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            _server.Register(request => PlatformServer.Reply.Ok(new JObject { ["fileRelationId"] = "F1" }), "bidApply");
            WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("ProjectManagerModule", "02");
            WELRITEC.FileTransferModels.TransferItem item = null;
            WELRITEC.CommonMessage.MessageInfo info = new WELRITEC.CommonMessage.MessageInfo();
            Assert.True(WELRITEC.Bid.BLL.Controller.BidApplyController.Instance.GetTransferItem("S1", "TN1", "01", "P001", "第一标段", "商务标", _editPath, "01", "C1", _etb, "测试招标项目", ref item, ref info), info.MessageDesc);
            Assert.Equal("F1", item.FileRelationId);
        }
    }
}
