using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using WELRITEC.Pay;
using WELRITEC.ProjectManager;
using WELRITEC.ProjectManager.Clarifys;
using WELRITEC.ProjectManager.Controls;
using WELRITEC.ProjectManager.Interface;
using WELRITEC.ProjectService.Model;
using Xunit;
using FrmMain = WELRITEC.ProjectManager.View.FrmMain;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// The project-manager plugin (266) as the main window mounts it, for an account logged in
    /// against the stand-in platform server: the project lists and the detail page, the bidding
    /// document's purchase and download, the tools started for a round, the objections and
    /// clarifications of a project, and a reverse auction.
    /// </summary>
    public class ProjectManagerTests : IDisposable
    {
        private const string Projects = @"[
 {""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""tenderName"":""市政道路改造工程"",""tenderMethod"":""00"",""isPack"":""01"",""qualificationMethod"":""01"",""createTime"":""2026-01-10 09:00:00"",""stageId"":""S1"",
  ""packInfoList"":[
   {""packCode"":""ZB-1/01"",""packName"":""第一标段"",""stageId"":""S1-1"",""isSignUp"":""01"",""isSaleDocfee"":""01"",""docFee"":""200"",""bidDocPayStatus"":""01"",""biddingFileId"":""doc1"",""procfileId"":""PF1"",""openingTime"":""2026-03-01 09:30:00"",""bidStatus"":""01""},
   {""packCode"":""ZB-1/02"",""packName"":""第二标段"",""stageId"":""S1-2"",""isSignUp"":""01"",""isSaleDocfee"":""01"",""docFee"":""300"",""bidDocPayStatus"":""00"",""biddingFileId"":""doc1"",""procfileId"":""PF1""}]},
 {""tenderId"":""T3"",""tenderNo"":""ZB-3"",""tenderNoNumber"":""003"",""tenderName"":""食堂改造工程"",""tenderMethod"":""00"",""isPack"":""00"",""qualificationMethod"":""01"",""createTime"":""2026-02-10 10:00:00"",""stageId"":""S3"",""currentRound"":""1"",""isSignUp"":""01"",""isSaleBidServicefee"":""00"",""biddingFileId"":""doc1""},
 {""tenderId"":""T4"",""tenderNo"":""ZB-4"",""tenderNoNumber"":""004"",""tenderName"":""办公家具采购"",""tenderMethod"":""00"",""isPack"":""00"",""qualificationMethod"":""01"",""createTime"":""2026-03-01 09:00:00"",""stageId"":""S4"",""isSignUp"":""01"",""inquireCompareType"":""02"",""limitPrice"":""500000""}]";

        private readonly PlatformWorkspace _space;
        private readonly ISmartPluginProjectManager _plugin = new ISmartPluginProjectManager();
        private readonly string _userFolder;
        private readonly PluginHostContext _host = new PluginHostContext();

        public ProjectManagerTests()
        {
            byte[] document = BiddingDocument();
            string md5;
            using (MD5 hash = MD5.Create())
                md5 = BitConverter.ToString(hash.ComputeHash(document)).Replace("-", "").ToLower();
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]",
                "projects", Projects, "payModes", "[{\"payModeId\":\"01\",\"payMode\":\"网银支付\"}]",
                "files", "[{\"fileId\":\"doc1\",\"fileName\":\"招标文件.ezb\",\"fileMD5\":\"" + md5 + "\",\"fileSize\":\"" + document.Length + "\"}]",
                "objections", "[{\"id\":\"OB1\",\"code\":\"YY1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"001\",\"packCodes\":\"ZB-1/01\",\"objectionTitle\":\"关于工期的疑问\",\"objectionContent\":\"工期可否顺延？\",\"objectionType\":\"00\",\"creationTime\":\"2026-01-20 10:00:00\",\"recoveryStatus\":\"01\",\"recoveryTitle\":\"关于工期的答复\",\"recoveryContent\":\"不可顺延。\"}]",
                "reverseAuctions", "[{\"tenderNoNumber\":\"004\",\"auctionPriceType\":\"01\",\"subjectType\":\"00\",\"bidPriceStatus\":\"01\",\"subjectInfoList\":[{\"subjectName\":\"办公桌\",\"subjectSize\":\"1.6m\",\"subjectUnit\":\"张\",\"subjectNum\":\"50\"}]}]",
                "bidPrices", "[{\"tenderNoNumber\":\"004\",\"userName\":\"bidder2\",\"bidPrice\":\"480000\",\"currency\":\"CNY\"},{\"tenderNoNumber\":\"004\",\"userName\":\"bidder1\",\"bidPrice\":\"490000\",\"currency\":\"CNY\",\"bidPriceDateTime\":\"2026-03-02 10:05:00\"}]",
                "projectRounds", "[{\"tenderNoNumber\":\"003\",\"roundId\":\"R1\",\"roundCode\":\"01\",\"bidDocumentType\":\"01\",\"isFinishBidPrice\":\"01\",\"bidStartTime\":\"2026-02-11 09:00:00\",\"bidEndTime\":\"2026-02-20 09:00:00\",\"bidOpeningTime\":\"2026-02-20 09:30:00\"},"
                    + "{\"tenderNoNumber\":\"003\",\"roundId\":\"R2\",\"roundCode\":\"02\",\"bidDocumentType\":\"01\",\"isFinishBidPrice\":\"00\",\"bidStartTime\":\"2026-02-21 09:00:00\",\"bidEndTime\":\"2099-03-01 09:00:00\",\"bidOpeningTime\":\"2099-03-01 09:30:00\"}]",
                "clarifies", "[{\"id\":\"CL1\",\"code\":\"CQ1\",\"tenderNoNumber\":\"001\",\"packCodes\":\"ZB-1/01,ZB-1/02\",\"clarifyTitle\":\"第一次澄清\",\"clarifyContent\":\"补充技术规范第3条。\",\"creationTime\":\"2026-01-18 15:00:00\"}]");
            Directory.CreateDirectory(Path.Combine(_space.Data, "files"));
            File.WriteAllBytes(Path.Combine(_space.Data, "files", "doc1"), document);
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            // A host of the test's own: main windows of other tests may still listen to the shared one.
            _plugin.Mount(_host, Membership.GetIMemberShip());
            // The account's folder (its name carries the server's address, new for each test).
            _userFolder = Path.GetDirectoryName(FrmMainControl.FrmMainControlManager().GetLocalProjectPath().TrimEnd(Path.DirectorySeparatorChar, '\\'));
        }

        public void Dispose()
        {
            _space.Dispose();
            try { Directory.Delete(_userFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void MyProjectsListAndImportAndTheDetailPageWithItsTabs()
        {
            UiThread.Run(() => WithMain(main =>
            {
                FrmMyRencentlyProject recent = Field<FrmMyRencentlyProject>(main, "_myRecentlyPrjControl");
                FrmMyPlatformProject platform = Field<FrmMyPlatformProject>(main, "_myFlatformPrjControl");
                Assert.Empty(Objects(recent, "olvPrjList"));

                // 我参与的项目: the platform's projects of the account.
                Field<ObjectListViewEx.FastObjectListView>(main, "olvPrjTypeNavi").SelectedIndex = 1;
                Assert.True(UiThread.PumpUntil(() => Objects(platform, "olvPrjList").Count == 3, 10000));

                // The first pack's bid is on the platform's record.
                File.WriteAllText(Path.Combine(_space.Data, "bidRecords.json"), "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"001\",\"stageId\":\"S1-1\",\"bidType\":\"01\",\"receiptType\":\"00\"}]");
                // Entering one saves it among the recent projects and opens its detail page.
                recent.DoEnterProj((TenderProject)Objects(platform, "olvPrjList")[0]);
                FrmProjectDetails details = null;
                Assert.True(UiThread.PumpUntil(() => (details = Field<FrmProjectDetails>(main, "frmDetails")) != null && details.Visible, 10000));
                Assert.Equal("[ZB-1]市政道路改造工程", Field<Label>(details, "lblTitle").Text);
                Assert.Equal(new[] { "招标文件", "开标", "澄清答疑", "中标通知书", "招标公告", "招标文件", "澄清疑问", "投标响应", "平台交易服务费", "中标结果公示", "投标保证金", "异议与投诉", "远程开标", "中标候选人公示", "虚拟账户" }, Tabs(details).Select(t => t.Text));
                Assert.Equal(2, Items<CtrlBiddingFileItem>(details).Count);
                // Each module's window stands in its tab (under Mono, one made while its page had no window stood
                // at the screen's top left).
                TabControl tabs = Field<TabControl>(details, "tabDetails");
                foreach (TabPage module in Tabs(details).Where(t => t.Controls.Count == 1 && t.Controls[0] is Form))
                    Assert.Equal(tabs.PointToScreen(module.Location), module.Controls[0].PointToScreen(System.Drawing.Point.Empty));
                // 投标响应: the project's packs with the bid status the platform gives.
                TabPage response = Tabs(details).Single(t => t.Text == "投标响应");
                response.Parent.GetType().GetProperty("SelectedIndex").SetValue(response.Parent, 6);
                Assert.True(UiThread.PumpUntil(() => Items<WELRITEC.BidResponseV2.View.Controls.CtrlContainer>(response).Count == 2, 10000));
                Assert.Equal(new[] { "已投标", "未投标" }, Items<WELRITEC.BidResponseV2.View.Controls.CtrlContainer>(response).OrderBy(c => c.StageId).Select(c => Field<Label>(c, "lblBidStatus").Text));
                Assert.Equal("T1", FrmMainControl.FrmMainControlManager().GetCurrUserProject().Single().TenderId);

                // Back on the recent list: a bidding document is imported as a project of its own.
                UiThread.Raise(Field<Label>(details, "lblBack"), "OnClick", EventArgs.Empty);
                Field<ObjectListViewEx.FastObjectListView>(main, "olvPrjTypeNavi").SelectedIndex = 0;
                string ezb = Path.Combine(_space.Root, "import.ezb");
                File.WriteAllBytes(ezb, ImportedDocument());
                OpenFileDialog dialog = Field<OpenFileDialog>(recent, "dlgOfImportCreatePrj");
                using (Timer answer = Answer(() =>
                {
                    if (Field<Form>(dialog, "form") == null || !Field<Form>(dialog, "form").Visible) return;
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = ezb;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }))
                {
                    typeof(FrmMyRencentlyProject).GetMethod("ImportBiddingFileCreate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(recent, null);
                }
                TenderProject imported = Objects(recent, "olvPrjList").Cast<TenderProject>().Single(p => p.IsImportCreate);
                Assert.Equal("[DR-9]乡村供水管网工程", imported.TenderNameAndNoStr);

                // The imported project opens from its own folder, its document already there.
                recent.DoEnterProj(imported);
                Assert.True(UiThread.PumpUntil(() => details.Visible && Field<Label>(details, "lblTitle").Text == "[DR-9]乡村供水管网工程", 10000));
                Assert.Equal(new[] { "招标文件" }, Tabs(details).Select(t => t.Text));
                CtrlBiddingFileItem importedItem = Items<CtrlBiddingFileItem>(details).Single();
                Assert.True(UiThread.PumpUntil(() => importedItem.lblSubTitle.Text.Contains("已下载"), 10000));
            }));
        }

        [Fact]
        public void BuyingAndDownloadingTheBiddingDocumentOfAPack()
        {
            UiThread.Run(() => WithMain(main =>
            {
                FrmProjectDetails details = EnterProject(main, "ZB-1", "001");
                List<CtrlBiddingFileItem> items = Items<CtrlBiddingFileItem>(details);
                CtrlBiddingFileItem second = items[1];
                // Each pack shows its registration badge on the first project page after the start.
                Assert.True(UiThread.PumpUntil(() => items.All(i => i.pnlApplyFlag.Visible), 10000), "a pack without its badge");
                Assert.True(UiThread.PumpUntil(() => second.lblPay.Visible && second.lblPay.Text == "购买", 10000), second.lblPay.Visible + " " + second.lblPay.Text + " " + second.lblApplyFlag.Text + " " + second.lblSubTitle.Text);

                // The platform refuses the document of a pack not bought, and its message shows.
                List<string> messages = new List<string>();
                using (Answer(() => CloseMessages(messages)))
                {
                    UiThread.Raise(second.lblDownload, "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => messages.Any(m => m.Contains("未购买招标文件，不能下载")), 10000), string.Join("|", messages));
                }

                // Buying makes an order on the platform; paying is the pay service's (here: the data).
                bool paid = false;
                using (Answer(() =>
                {
                    CloseMessages(messages);
                    FrmPayDoc pay = Application.OpenForms.OfType<FrmPayDoc>().FirstOrDefault();
                    if (pay != null && pay.Visible && !paid && Field<ComboBox>(pay, "cboPayMode").Items.Count > 0)
                    {
                        // Once: the tick comes again inside the modal message the click opens.
                        paid = true;
                        Field<TextBox>(pay, "txtLinker").Text = "张三";
                        Field<TextBox>(pay, "txtLinkTel").Text = "13800000000";
                        // Clicked from the dialog's own loop, so that this timer ticks again
                        // inside the message the order's pay page opens.
                        pay.BeginInvoke(new Action(() => Field<Button>(pay, "btnPay").PerformClick()));
                    }
                }))
                {
                    UiThread.Raise(second.lblPay, "OnClick", EventArgs.Empty);
                }
                JObject pack = (JObject)_space.Collection("projects")[0]["packInfoList"][1];
                Assert.False(string.IsNullOrEmpty((string)pack["bidDocFeeOrderNo"]));
                pack["bidDocPayStatus"] = "01";
                JArray projects = _space.Collection("projects");
                projects[0]["packInfoList"][1] = pack;
                // Replaced at once: the page's own refresh after the order may be reading it.
                File.WriteAllText(Path.Combine(_space.Data, "projects.new"), projects.ToString(), Encoding.UTF8);
                File.Replace(Path.Combine(_space.Data, "projects.new"), Path.Combine(_space.Data, "projects.json"), null);
                details.RefreshPrjData();
                Assert.True(UiThread.PumpUntil(() => Items<CtrlBiddingFileItem>(details).Count == 2 && Items<CtrlBiddingFileItem>(details)[1] != second, 10000));
                second = Items<CtrlBiddingFileItem>(details)[1];
                Assert.True(UiThread.PumpUntil(() => second.lblApplyFlag.Text == "已购买", 10000), second.lblApplyFlag.Text);

                // The download shows its progress and leaves the document in the project's folder. The server's file is
                // missing at first: the failure's 是否重新下载？ answered 是 (the file back) downloads it again.
                string stored = Path.Combine(_space.Data, "files", "doc1");
                File.Move(stored, stored + ".away");
                bool shown = false;
                using (Answer(() =>
                {
                    WELRITEC.FrmMessageBox.FrmMessage retry = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => Controls(f).Any(c => c.Text.Contains("是否重新下载")));
                    if (retry == null)
                        CloseMessages(messages);
                    else if (retry.DialogResult == DialogResult.None)
                    {
                        shown = Field<Control>(second, "ctrlDownloadBiddingFile1").Visible;
                        File.Move(stored + ".away", stored);
                        retry.DialogResult = DialogResult.Yes;
                    }
                }))
                {
                    UiThread.Raise(second.lblDownload, "OnClick", EventArgs.Empty);
                    Assert.True(shown);
                    Assert.True(UiThread.PumpUntil(() => second.lblSubTitle.Text.Contains("已下载"), 15000), second.lblSubTitle.Text + string.Join("|", messages));
                }
                string folder = FrmMainControl.FrmMainControlManager().GetBiddingFilePath(details.TenderProjectPacks, details.TenderProjectPacks.PackInfoList[1], "01");
                Assert.True(File.Exists(Path.Combine(folder, "BiddingFileIndex.xml")));
                // The download time is written on a thread of its own.
                Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(folder, "biddingFileDownLoadTime.txt")), 10000));
            }));
        }

        /// <summary>
        /// The bidding document downloaded from the 招标文件 module (177) is indexed for the project, so that 投标响应 (122)
        /// finds it for its packs; the volume's 编制投标文件 asks the main program, through the page, to start the
        /// bid-file tool on the document's folder.
        /// </summary>
        [Fact]
        public void TheDownloadedDocumentIsFoundByTheBidResponseWhoseMakeFileStartsTheTool()
        {
            List<BroadcastMsg> sent = new List<BroadcastMsg>();
            EventHandler<BroadcastEventArgs> listen = (s, e) => sent.Add(e.SpecifiedBroadcast);
            _host.BroadcaseEvent += listen;
            try
            {
                UiThread.Run(() => WithMain(main =>
                {
                    FrmProjectDetails details = EnterProject(main, "ZB-1", "001");
                    TabPage documents = Tabs(details).Last(t => t.Text == "招标文件");
                    documents.Parent.GetType().GetProperty("SelectedIndex").SetValue(documents.Parent, Tabs(details).IndexOf(documents));
                    Form module = null;
                    Func<TenderProjectPacks> project = () => (TenderProjectPacks)module.GetType().Assembly.GetType("WELRITEC.BiddingDocumentInfoV2.Common.Consts").GetProperty("TenderProjectPacks").GetValue(null);
                    Assert.True(UiThread.PumpUntil(() => (module = Controls(documents).OfType<Form>().FirstOrDefault(f => f.GetType().FullName == "WELRITEC.BiddingDocumentInfoV2.FrmMain")) != null
                        && project() != null && project().TenderNoNumber == "001" && project().PackInfoList != null, 30000), "no 177 module");
                    PackInfo pack = project().PackInfoList.First(p => p.StageId == "S1-1");
                    string index = Path.Combine(WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath(), "001", "BidFileIndexItem.xml");
                    List<string> messages = new List<string>();
                    using (Answer(() => CloseMessages(messages)))
                    {
                        module.GetType().GetMethod("WatchOrDownloadFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(module, new object[] { pack });
                        // Both packs of the document's file, each to its folder.
                        // Read while the download may still be writing it (Mono refuses a file open for writing).
                        Func<string> read = () => { try { return File.ReadAllText(index); } catch (IOException) { return ""; } };
                        Assert.True(UiThread.PumpUntil(() => File.Exists(index) && read().Contains("stageId=\"S1-2\" fileId=\"PF1\""), 15000),
                            "no index; " + string.Join("|", messages));
                    }

                    // 投标响应 (loaded with the page, before the download): 刷新.
                    TabPage response = Tabs(details).Single(t => t.Text == "投标响应");
                    response.Parent.GetType().GetProperty("SelectedIndex").SetValue(response.Parent, Tabs(details).IndexOf(response));
                    UiThread.Raise(Controls(response).Single(c => c.Name == "lblRefresh"), "OnClick", EventArgs.Empty);
                    WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem volume = null;
                    Assert.True(UiThread.PumpUntil(() => (volume = Items<WELRITEC.BidResponseV2.View.Controls.CtrlContainer>(response).Where(c => c.StageId == "S1-1")
                        .SelectMany(c => c.ctrlChapterItems).FirstOrDefault()) != null, 10000), "no volume of the pack");
                    LinkLabel make = Field<LinkLabel>(volume, "lnkMakeFile");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(make, new object[] { new LinkLabelLinkClickedEventArgs(make.Links[0]) });
                }));
            }
            finally
            {
                _host.BroadcaseEvent -= listen;
            }
            BroadcastMsg run = sent.Single(m => m.Action == "enterbidmaker");
            Assert.Equal("welritec_tbwjzz|投标文件制作工具", run.Data);
            Assert.Contains("/001/PF1&packCode=ZB-101&stageId=S1-1&", run.Extras.Replace('\\', '/'));
        }

        [Fact]
        public void ARoundStartsTheBidFileToolAndTheDeliveryToolByName()
        {
            List<BroadcastMsg> runs = new List<BroadcastMsg>();
            EventHandler<BroadcastEventArgs> listen = (s, e) => { if (e.SpecifiedBroadcast.Action == "run") runs.Add(e.SpecifiedBroadcast); };
            _host.BroadcaseEvent += listen;
            try
            {
                UiThread.Run(() => WithMain(main =>
                {
                    FrmProjectDetails details = EnterProject(main, "ZB-3", "003");
                    Assert.Contains("多轮报价", Tabs(details).Select(t => t.Text));
                    // The platform's two rounds, the current one first.
                    Assert.Equal(2, Items<CtrlBidMultipleRounds>(details).Count);
                    // The bidding document of the project, as its download leaves it.
                    string folder = FrmMainControl.FrmMainControlManager().GetBiddingFilePath(details.TenderProjectPacks, null, "01");
                    Directory.CreateDirectory(folder);
                    File.WriteAllText(Path.Combine(folder, "BiddingFileIndex.xml"), "<biddingFileItemList />");
                    File.WriteAllText(Path.Combine(folder, "BiddingFile.pdf"), "%PDF-1.4");
                    CtrlBidMultipleRounds current = Items<CtrlBidMultipleRounds>(details).First();
                    List<string> messages = new List<string>();
                    using (Answer(() => CloseMessages(messages)))
                    {
                        UiThread.Raise(Field<Label>(current, "lblEdit"), "OnClick", EventArgs.Empty);
                        UiThread.Raise(Field<Label>(current, "lblBid"), "OnClick", EventArgs.Empty);
                    }
                }));
            }
            finally
            {
                _host.BroadcaseEvent -= listen;
            }
            Assert.Equal(2, runs.Count);
            Assert.Equal("welritec_tbwjzz|投标文件制作工具", runs[0].Data);
            Assert.Contains("TenderNo=ZB-3&TenderName=食堂改造工程", runs[0].Extras);
            // The document's folder of the project's first stage: <user's projects>/T3/01/S3/.
            Assert.Contains("/T3/01/S3/&", runs[0].Extras.Replace('\\', '/'));
            Assert.Equal("welritec_tbgj|投标工具", runs[1].Data);
            Assert.StartsWith("gxtbm://userName=bidder1&", runs[1].Extras);
            Assert.Contains("EditBuffer02&operateType=01", runs[1].Extras);

            // The host runs the program its plugin list names for the code of the broadcast.
            string before = SmartPluginLoader.PluginsBaseDirectory;
            try
            {
                SmartPluginLoader.PluginsBaseDirectory = WELRITEC.BaseLibrary.Application.GetApplicationResPluginsPath();
                SmartPluginLoader.Refresh();
                Assert.Equal("welritec.bidfilemakingtool.exe", SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_tbwjzz").Path);
                Assert.Equal("welritec.deliverybidfilev3.exe", SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_tbgj").Path);

                // The host's answer to the broadcast (251's RunSoft) starts that program beside the
                // main program with the parameters as its argument: here a script of the tool's
                // name (the tool itself comes in a later issue) that notes what it was given.
                string tools = Path.Combine(_space.Root, "tools");
                Directory.CreateDirectory(tools);
                string started = Path.Combine(tools, "started.txt");
                string exe = Path.Combine(tools, "welritec.bidfilemakingtool.exe");
                File.WriteAllText(exe, "#!/bin/sh\nprintf '%s' \"$1\" > '" + started + ".part' && mv '" + started + ".part' '" + started + "'\n");
                Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
                string startup = WELRITEC.BaseLibrary.ApplicationConsts.StartupPath;
                WELRITEC.BaseLibrary.ApplicationConsts.StartupPath = tools;
                try
                {
                    object host = FormatterServices.GetUninitializedObject(typeof(WELRITEC.MainV3.FrmMain));
                    GC.SuppressFinalize(host);
                    typeof(WELRITEC.MainV3.FrmMain).GetMethod("RunSoft", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(host, new object[] { "welritec_tbwjzz", runs[0].Extras, "投标文件制作工具" });
                }
                finally
                {
                    WELRITEC.BaseLibrary.ApplicationConsts.StartupPath = startup;
                }
                Assert.True(SpinWait.SpinUntil(() => File.Exists(started), 10000));
                Assert.Equal(runs[0].Extras, File.ReadAllText(started, Encoding.UTF8));
            }
            finally
            {
                SmartPluginLoader.PluginsBaseDirectory = before;
            }
        }

        /// <summary>
        /// A project entered from the home page (its enterDetail broadcast) is stored; 返回 shows it among the recent projects.
        /// </summary>
        [Fact]
        public void AProjectEnteredFromTheHomePageIsListedOnReturn()
        {
            UiThread.Run(() => WithMain(main =>
            {
                ObjectListViewEx.ObjectListView recent = Field<ObjectListViewEx.ObjectListView>(Field<FrmMyRencentlyProject>(main, "_myRecentlyPrjControl"), "olvPrjList");
                Assert.Equal(0, recent.GetItemCount());
                _plugin.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "003" });
                FrmProjectDetails details = null;
                Assert.True(UiThread.PumpUntil(() => (details = Field<FrmProjectDetails>(main, "frmDetails")) != null && details.Visible, 10000));
                UiThread.Raise(Field<Label>(details, "lblBack"), "OnClick", EventArgs.Empty);
                Assert.Equal(1, recent.GetItemCount());
                Assert.Equal("ZB-3", ((TenderProject)recent.GetModelObject(0)).TenderNo);
            }));
        }

        [Fact]
        public void ObjectionsRepliesClarificationsAndAReverseAuction()
        {
            UiThread.Run(() => WithMain(main =>
            {
                FrmProjectDetails details = EnterProject(main, "ZB-1", "001");
                FrmObjectionClarify clarify = (FrmObjectionClarify)Tabs(details).Single(t => t.Text == "澄清答疑").Controls[0];
                Tabs(details).Single(t => t.Text == "澄清答疑").Parent.GetType().GetProperty("SelectedIndex").SetValue(Tabs(details).Single(t => t.Text == "澄清答疑").Parent, 2);
                Assert.True(UiThread.PumpUntil(() => Objects(clarify, "olvObjectionList").Count == 1, 10000));
                Objection objection = (Objection)Objects(clarify, "olvObjectionList")[0];
                using (FrmShowObjectionDetails shown = new FrmShowObjectionDetails(details.TenderProjectPacks, objection, false))
                {
                    shown.Show();
                    UiThread.Pump(200);
                    Assert.Equal("关于工期的疑问", Field<Label>(shown, "titlelbl").Text);
                    Assert.Equal("关于工期的答复", Field<Label>(shown, "labRecoveryTitle").Text);
                }
                // 发送回执 on a reply not yet acknowledged opens with the receipt panel shown.
                objection.RecoveryReceiptStatus = "00";
                using (FrmShowObjectionDetails send = new FrmShowObjectionDetails(details.TenderProjectPacks, objection, true))
                {
                    send.Show();
                    UiThread.Pump(200);
                    Assert.True(Field<Control>(send, "panSend").Visible);
                }

                // A new objection goes to the platform and the list shows it.
                using (CreatObjection create = new CreatObjection(details.TenderProjectPacks))
                {
                    create.Show();
                    Controls(create).OfType<TextBox>().ElementAt(0).Text = "关于资质的疑问";
                    Controls(create).OfType<TextBox>().ElementAt(1).Text = "联合体可否投标？";
                    Controls(create).OfType<Button>().First(b => b.Text == "提交").PerformClick();
                    Assert.Equal(DialogResult.OK, create.DialogResult);
                }
                Assert.Equal(2, _space.Collection("objections").Count);
                Assert.Equal("ZB-1/01", (string)_space.Collection("objections")[1]["packCodes"]);

                // The tenderer's clarification is read and acknowledged.
                typeof(FrmObjectionClarify).GetMethod("InitData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clarify, new object[] { "lblClarify" });
                Assert.True(UiThread.PumpUntil(() => Objects(clarify, "olvClarifyView").Count == 1, 10000));
                Clarify notice = (Clarify)Objects(clarify, "olvClarifyView")[0];
                Assert.Equal("00", notice.ReceiptStatus);
                // The list offers 发送回执 beside 查看 (the shipped IsClarifyReceipt).
                Assert.Equal(0x04, Convert.ToInt32(Field<ObjectListViewEx.OLVColumn>(clarify, "olvOper").GetValue(notice)) & 0x04);
                using (FrmShowClarify shown = new FrmShowClarify(notice, details.TenderProjectPacks, true))
                {
                    shown.Show();
                    Controls(shown).OfType<Button>().First(b => b.Text == "确认收到").PerformClick();
                    Assert.Equal(DialogResult.OK, shown.DialogResult);
                }
                Assert.Equal("CL1", (string)_space.Collection("clarifyReceipts").Single()["id"]);

                // A reverse-auction project: the bidder's place among the last offers, and its own offers.
                // The first page's module loads end in Invoke on its windows: they finish before the next project replaces it.
                UiThread.Pump(3000);
                details = EnterProject(main, "ZB-4", "004");
                // Its tabs come after its title (the first page's modules may still be loading).
                TabPage auction = null;
                Assert.True(UiThread.PumpUntil(() => (auction = Tabs(details).FirstOrDefault(t => t.Text == "反向竞价")) != null, 10000), "no 反向竞价 tab: " + Field<Label>(details, "lblTitle").Text + " | " + string.Join(",", Tabs(details).Select(t => t.Text)));
                Field<TabControl>(details, "tabDetails").SelectedTab = auction;
                CtrlReverseAuction reverse = (CtrlReverseAuction)auction.Controls[0];
                Assert.True(UiThread.PumpUntil(() => Field<Label>(reverse, "lblCurrentRanking").Text == "2", 10000), Field<Label>(reverse, "lblCurrentRanking").Text);
                Assert.True(UiThread.PumpUntil(() => Objects(reverse, "olvBidHistory").Count == 1, 10000));
                // An offer goes in the currency the bidder chose.
                List<string> said = new List<string>();
                using (Answer(() => CloseMessages(said)))
                {
                    Field<ComboBox>(reverse, "comBoxCurrency").SelectedValue = "USD";
                    Field<TextBox>(reverse, "txtTolprice").Text = "470000";
                    Field<Button>(reverse, "btnSubmitPrice").PerformClick();
                    Assert.True(UiThread.PumpUntil(() => said.Any(m => m.Contains("报价成功")), 10000), string.Join(" | ", said));
                }
                Assert.Equal("USD", (string)_space.Collection("bidPrices")[2]["currency"]);
                // Its 5-minute refresh would outlive this test's server and put up a message box on a pool thread.
                Field<System.Timers.Timer>(reverse, "_IntervalTimer").Dispose();
            }));
        }

        [Fact]
        public void TheWinNoticeModuleShowsTheNoticeAndItsFeeAndReceivesIt()
        {
            byte[] pdf = WinNotice();
            string shown = Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetBulletinPdfFilePath(), "n1.pdf");

            UiThread.Run(() => WithMain(main =>
            {
                FrmProjectDetails details = EnterProject(main, "ZB-1", "001");
                TabPage page = Tabs(details).Single(t => t.Text == "中标通知书");
                Field<TabControl>(details, "tabDetails").SelectedTab = page;
                WELRITEC.BidWinNotice.FrmMain notice = (WELRITEC.BidWinNotice.FrmMain)page.Controls[0];
                Assert.True(UiThread.PumpUntil(() => Items<WELRITEC.BidWinNotice.View.Controls.CtrlBiddingName>(notice).Count == 1, 10000));
                Assert.Equal("n1", Items<WELRITEC.BidWinNotice.View.Controls.CtrlBiddingName>(notice)[0].Name);
                string fee = Controls(Items<WELRITEC.BidWinNotice.View.Controls.BidWinningServiceFeeCtrl>(notice).Single()).OfType<Label>().First().Text;
                Assert.Contains("第一标段", fee);
                Assert.Contains("5000", fee);
                Assert.Contains("支付状态：未支付", fee);

                // The first notice is opened: its PDF is downloaded and shown, and the notice is received.
                Assert.True(UiThread.PumpUntil(() => (string)_space.Collection("bidNotices")[0]["receiveStatus"] == "01", 10000));
                Assert.True(UiThread.PumpUntil(() => Field<Label>(notice, "lblExport").Enabled, 10000));
                Assert.Equal(pdf, File.ReadAllBytes(shown));
            }));
        }

        /// <summary>
        /// Another project entered while the win notice's PDF of the one before still downloads: the download ends
        /// after the module's window went with its page, and the notice is received all the same (the program goes on).
        /// </summary>
        [Fact]
        public void ANoticeWhosePageWasLeftWhileItsPdfDownloadedIsReceived()
        {
            WinNotice();
            // The platform's file download held until the page is left.
            Func<PlatformServer.Request, PlatformServer.Reply> download = ((Dictionary<string, Func<PlatformServer.Request, PlatformServer.Reply>>)typeof(PlatformServer.Server)
                .GetField("_handlers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_space.Server))["download"];
            bool asked = false;
            using (ManualResetEvent left = new ManualResetEvent(false))
            {
                _space.Server.Register(request => { asked = true; left.WaitOne(); return download(request); }, "download");
                UiThread.Run(() => WithMain(main =>
                {
                    Control notice = Tabs(EnterProject(main, "ZB-1", "001")).Single(t => t.Text == "中标通知书").Controls[0];
                    Assert.True(UiThread.PumpUntil(() => asked, 10000), "the notice's download");
                    EnterProject(main, "ZB-3", "003");
                    Assert.True(notice.IsDisposed);
                    left.Set();
                    Assert.True(UiThread.PumpUntil(() => (string)_space.Collection("bidNotices")[0]["receiveStatus"] == "01", 10000));
                }));
            }
        }

        /// <summary>
        /// A dialog closed over a project page (as 订单详情 after 已完成支付) enables it again: 平台交易服务费 (179), 中标通知书
        /// (190), 异议与投诉 (032), 远程开标 (188) and 中标候选人公示 (049) keep their lists and ask the platform nothing (190's
        /// and 032's reloads ran on the interface thread while 179's waited for it, which held the program).
        /// </summary>
        [Fact]
        public void ADialogClosedOverAProjectPageReloadsNoneOfItsLists()
        {
            Dictionary<string, Func<PlatformServer.Request, PlatformServer.Reply>> handlers = (Dictionary<string, Func<PlatformServer.Request, PlatformServer.Reply>>)typeof(PlatformServer.Server)
                .GetField("_handlers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_space.Server);
            int asked = 0;
            foreach (string name in new[] { "getBiddingResultNoticetList", "listBidderRaiseObjectionPages", "getOpeningStatus", "getWinCandidateList" })
            {
                Func<PlatformServer.Request, PlatformServer.Reply> list = handlers[name];
                _space.Server.Register(request => { Interlocked.Increment(ref asked); return list(request); }, name);
            }
            UiThread.Run(() => WithMain(main =>
            {
                FrmProjectDetails details = EnterProject(main, "ZB-1", "001");
                foreach (string tab in new[] { "平台交易服务费", "中标通知书", "异议与投诉", "远程开标", "中标候选人公示" })
                    Field<TabControl>(details, "tabDetails").SelectedTab = Tabs(details).Single(t => t.Text == tab);
                Assert.True(UiThread.PumpUntil(() => asked >= 5, 10000), "the lists' loads: " + asked);
                UiThread.Pump(2000);
                int loaded = asked;
                MainProgramTests.Answer(() => WELRITEC.FrmMessageBox.FrmMessage.ShowModal("提示"), () =>
                {
                    Form box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => f.Visible);
                    box?.Close();
                    return box != null;
                });
                UiThread.Pump(2000);
                Assert.Equal(loaded, asked);
            }));
        }

        /// <summary>
        /// Another project entered while the PDF of 中标结果公示 (288), then of 中标候选人公示 (049), of the one before still
        /// downloads: the download ends after the module's window went with its page, and the program goes on.
        /// </summary>
        [Fact]
        public void PublicitiesWhosePageWasLeftWhileTheirPdfsDownloadedLeaveTheProgramRunning()
        {
            File.WriteAllText(Path.Combine(_space.Data, "files", "w1"), "%PDF-1.4 publicity");
            JArray files = _space.Collection("files");
            files.Add(new JObject { ["fileId"] = "w1", ["fileName"] = "公示.pdf", ["fileMD5"] = Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(_space.Data, "files", "w1")) });
            File.WriteAllText(Path.Combine(_space.Data, "files.json"), files.ToString(), Encoding.UTF8);
            string url = _space.Server.BaseUrl + "download?fileId=w1";
            File.WriteAllText(Path.Combine(_space.Data, "winResults.json"), "[{\"bulletinId\":\"PW1\",\"title\":\"市政道路中标结果公示\",\"tenderNoNumber\":\"001\",\"bulletinFileUrl\":\"" + url + "\"}]");
            File.WriteAllText(Path.Combine(_space.Data, "winCandidates.json"), "[{\"bulletinId\":\"PC1\",\"title\":\"市政道路中标候选人公示\",\"tenderNoNumber\":\"001\",\"bulletinEndTime\":\"2099-01-01 00:00:00\",\"bulletinFileUrl\":\"" + url + "\"}]");
            Dictionary<string, string> pdfs = new Dictionary<string, string> { ["中标结果公示"] = "PW1.pdf", ["中标候选人公示"] = "市政道路中标候选人公示.pdf" };
            foreach (string pdf in pdfs.Values)
                File.Delete(Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetBulletinPdfFilePath(), pdf));
            // The platform's file download held until the page is left.
            Func<PlatformServer.Request, PlatformServer.Reply> download = ((Dictionary<string, Func<PlatformServer.Request, PlatformServer.Reply>>)typeof(PlatformServer.Server)
                .GetField("_handlers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_space.Server))["download"];
            int asked = 0;
            using (ManualResetEvent left = new ManualResetEvent(false))
            {
                _space.Server.Register(request => { Interlocked.Increment(ref asked); left.WaitOne(); return download(request); }, "download");
                UiThread.Run(() => WithMain(main =>
                {
                    foreach (KeyValuePair<string, string> pdf in pdfs)
                    {
                        left.Reset();
                        asked = 0;
                        FrmProjectDetails details = EnterProject(main, "ZB-1", "001");
                        Field<TabControl>(details, "tabDetails").SelectedTab = Tabs(details).Single(t => t.Text == pdf.Key);
                        Assert.True(UiThread.PumpUntil(() => asked == 1, 10000), pdf.Key + "'s download");
                        EnterProject(main, "ZB-3", "003");
                        left.Set();
                        Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetBulletinPdfFilePath(), pdf.Value)), 10000), pdf.Key + "'s PDF");
                        UiThread.Pump(1000);
                    }
                }));
            }
        }

        /// <summary>
        /// The notice's PDF on the file server, and the platform's notice of the bidder for project 001, its PDF not downloaded yet.
        /// </summary>
        private byte[] WinNotice()
        {
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 notice");
            File.WriteAllBytes(Path.Combine(_space.Data, "files", "n1"), pdf);
            JArray files = _space.Collection("files");
            using (MD5 hash = MD5.Create())
                files.Add(new JObject { ["fileId"] = "n1", ["fileName"] = "中标通知书.pdf", ["fileMD5"] = BitConverter.ToString(hash.ComputeHash(pdf)).Replace("-", "").ToLower(), ["fileSize"] = pdf.Length.ToString() });
            File.WriteAllText(Path.Combine(_space.Data, "files.json"), files.ToString(), Encoding.UTF8);
            File.WriteAllText(Path.Combine(_space.Data, "bidNotices.json"), new JArray(new JObject
            {
                ["noticeId"] = "n1", ["noticeTitle"] = "第一标段中标通知书", ["noticeType"] = "01", ["userName"] = "bidder1", ["tenderNoNumber"] = "001",
                ["noticeDownUrl"] = _space.Server.BaseUrl + "download?fileId=n1", ["packName"] = "第一标段", ["payStatus"] = "00",
                ["serviceAmount"] = "5000", ["accountNo"] = "6222000011112222"
            }).ToString(), Encoding.UTF8);
            string shown = Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetBulletinPdfFilePath(), "n1.pdf");
            if (File.Exists(shown)) File.Delete(shown);
            return pdf;
        }

        /// <summary>
        /// The plugin's main control shown as the main window shows it, for the body; closed afterwards.
        /// </summary>
        private void WithMain(Action<FrmMain> body)
        {
            FrmMain main = (FrmMain)_plugin.MainControl;
            main.Size = new System.Drawing.Size(1200, 700);
            main.Show();
            try
            {
                UiThread.Pump(300);
                body(main);
            }
            finally
            {
                // The file items measure their folders on threads of their own that end in BeginInvoke:
                // the page stays until they have (a control without a window would end the process).
                UiThread.Pump(1000);
                main.Dispose();
                // Notes still up would outlive this thread (their closing timer runs on it) and
                // stay among the open forms of later tests.
                CloseMessages(new List<string>());
            }
        }

        private static FrmProjectDetails EnterProject(FrmMain main, string tenderNo, string tenderNoNumber)
        {
            Field<FrmMyRencentlyProject>(main, "_myRecentlyPrjControl").DoEnterProj(new TenderProject { TenderNo = tenderNo, TenderNoNumber = tenderNoNumber });
            FrmProjectDetails details = null;
            Assert.True(UiThread.PumpUntil(() => (details = Field<FrmProjectDetails>(main, "frmDetails")) != null && details.Visible
                && Field<Label>(details, "lblTitle").Text.StartsWith("[" + tenderNo + "]"), 10000));
            return details;
        }

        /// <summary>
        /// Runs the check every 100 ms on this thread, also inside the modal dialogs it opens.
        /// </summary>
        private static Timer Answer(Action check)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => check();
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The text of the open message boxes (FrmMessage, and the self-closing notes it shows for
        /// a plain message), which are closed.
        /// </summary>
        private static void CloseMessages(List<string> messages)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => (f is WELRITEC.FrmMessageBox.FrmMessage || f is SkinForm.Utils.FrmAutoCloseInformation) && !f.InvokeRequired).ToList())
            {
                messages.Add(string.Join("\n", Controls(box).Select(c => c.Text)));
                box.DialogResult = DialogResult.OK;
                box.Close();
            }
        }

        private static List<TabPage> Tabs(FrmProjectDetails details)
        {
            return Field<TabControl>(details, "tabDetails").TabPages.Cast<TabPage>().ToList();
        }

        private static List<T> Items<T>(Control root) where T : Control
        {
            return Controls(root).OfType<T>().Reverse().ToList();
        }

        private static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child))
                    yield return inner;
            }
        }

        private static List<object> Objects(Control owner, string listName)
        {
            ObjectListViewEx.ObjectListView list = Field<ObjectListViewEx.ObjectListView>(owner, listName);
            return list.Objects == null ? new List<object>() : list.Objects.Cast<object>().ToList();
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(owner) as T;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// A bidding document as the platform sells it: the index, an appendix, its properties.
        /// </summary>
        private static byte[] BiddingDocument()
        {
            return Zip(new Dictionary<string, string>
            {
                ["BiddingFileIndex.xml"] = "<?xml version=\"1.0\" encoding=\"utf-8\"?><biddingFileItemList><fileItem><fileId>BiddingFile</fileId><name><![CDATA[招标文件]]></name><fileName><![CDATA[招标文件.pdf]]></fileName><type>BiddingFile</type></fileItem></biddingFileItemList>",
                ["BiddingAppendixIndex.xml"] = "<?xml version=\"1.0\" encoding=\"utf-8\"?><fileItemList><fileItem><fileId>att1</fileId><name><![CDATA[技术规范]]></name><fileName><![CDATA[技术规范.txt]]></fileName><type>attachment</type></fileItem></fileItemList>",
                ["DocProps.xml"] = "<?xml version=\"1.0\" encoding=\"utf-8\"?><docProps><billType>00</billType></docProps>",
                ["BiddingFile.pdf"] = "%PDF-1.4",
                ["TenderStruct.xml"] = "<chapterList><chapter><name>投标文件</name><chapterType>01,02,03</chapterType></chapter></chapterList>",
                ["att1.txt"] = "技术规范"
            });
        }

        /// <summary>
        /// A document exported for import: its data items name the project.
        /// </summary>
        private static byte[] ImportedDocument()
        {
            string items = "<?xml version=\"1.0\" encoding=\"utf-8\"?><dataItemList>"
                + "<dataItem><id><![CDATA[tenderName]]></id><value><![CDATA[乡村供水管网工程]]></value></dataItem>"
                + "<dataItem><id><![CDATA[tenderNo]]></id><value><![CDATA[DR-9]]></value></dataItem></dataItemList>";
            return Zip(new Dictionary<string, string>
            {
                ["DataItems.xml"] = items,
                ["DocProps.xml"] = "<?xml version=\"1.0\" encoding=\"utf-8\"?><docProps><stageType>01</stageType><billType>00</billType></docProps>",
                ["BiddingFileIndex.xml"] = "<biddingFileItemList />",
                ["BiddingFile.pdf"] = "%PDF-1.4"
            });
        }

        private static byte[] Zip(Dictionary<string, string> entries)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                {
                    foreach (KeyValuePair<string, string> entry in entries)
                    {
                        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry.Key).Open(), new UTF8Encoding(false)))
                            writer.Write(entry.Value);
                    }
                }
                return buffer.ToArray();
            }
        }
    }
}
