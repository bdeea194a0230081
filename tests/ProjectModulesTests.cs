using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The modules of a project's detail page, reached as the bidder does: the project
    /// manager's page of a project (266) with the modules of its navigation XML, against a stand-in
    /// platform server of the test's own.
    /// </summary>
    public class ProjectModulesTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// The bulletin tab (079) shows the bulletin's bidding document through 177's module: one row
        /// per pack the document sells, its price and whether it is bought; a pack of the project that
        /// the document does not list has no row, nor does another account's document of the bulletin add one.
        /// </summary>
        [Fact]
        public void TheBulletinsBiddingDocumentListsThePacksItSellsWithTheirState()
        {
            const string documents = "[{\"userName\":\"bidder2\",\"bulletinId\":\"B9\",\"tenderNoNumber\":\"009\",\"packList\":[{\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"packPrice\":\"200\"}]},"
                + "{\"userName\":\"bidder1\",\"bulletinId\":\"B9\",\"tenderNoNumber\":\"009\",\"tenderId\":\"T9\",\"title\":\"办公设备采购招标文件\",\"tenderDocumentSaleMethod\":\"00\",\"packList\":["
                + "{\"stageId\":\"S9-1\",\"procfileId\":\"F1\",\"packName\":\"第一标段\",\"packPrice\":\"200\",\"payStatus\":\"03\"},"
                + "{\"stageId\":\"S9-2\",\"procfileId\":\"F2\",\"packName\":\"第二标段\",\"packPrice\":\"300\",\"payStatus\":\"00\"}]},"
                + "{\"userName\":\"bidder1\",\"bulletinId\":\"B8\",\"tenderNoNumber\":\"009\",\"packList\":[{\"stageId\":\"S9-3\",\"packName\":\"第三标段\",\"packPrice\":\"100\",\"payStatus\":\"00\"}]}]";
            OnTheProjectPage(documents, "[]", main =>
            {
                List<Control> rows = null;
                Assert.True(UiThread.PumpUntil(() => (rows = BiddingInfoTests.All(main).Where(c => c.GetType().Name == "CtrlBidItem").ToList()).Count == 2, 10000),
                    "rows: " + (rows == null ? 0 : rows.Count));
                rows = rows.OrderBy(r => Text(r, "lblName")).ToList();
                Assert.Equal(new[] { "第一标段 200元", "第二标段 300元" }, rows.Select(r => Text(r, "lblName") + " " + Text(r, "lblPrice")));
                // The bought pack says so and can't be chosen; the other can be chosen to buy.
                Assert.Equal("已购买", Text(rows[0], "lblPayState"));
                Assert.Equal(new[] { false, true }, rows.Select(r => BiddingInfoTests.Named<CheckBox>(r, "cbSelect").Enabled));
            });
        }

        /// <summary>
        /// The bulletin tab's 答疑 (079) shows 085's clarifications of the project, newest first; those of
        /// another project are not listed.
        /// </summary>
        [Fact]
        public void TheBulletinsQuestionsTabListsTheProjectsClarifications()
        {
            const string clarifies = "[{\"id\":\"C1\",\"tenderNoNumber\":\"009\",\"title\":\"关于交货期的澄清\",\"clarifyType\":\"00\",\"createTime\":\"2024-05-03 09:00:00\"},"
                + "{\"id\":\"C2\",\"tenderNoNumber\":\"009\",\"title\":\"第一号补遗\",\"clarifyType\":\"00\",\"createTime\":\"2024-05-05 09:00:00\"},"
                + "{\"id\":\"C3\",\"tenderNoNumber\":\"010\",\"title\":\"其他项目的澄清\",\"clarifyType\":\"00\",\"createTime\":\"2024-05-06 09:00:00\"}]";
            OnTheProjectPage("[]", clarifies, main =>
            {
                Form bulletin = null;
                Assert.True(UiThread.PumpUntil(() => (bulletin = BiddingInfoTests.All(main).OfType<WELRITEC.BiddingInfo.FrmMain>().FirstOrDefault()) != null, 10000));
                TabPage page = BiddingInfoTests.All(main).OfType<TabPage>().Single(t => t.Text == "招标公告");
                ((TabControl)page.Parent).SelectedTab = page;
                UiThread.Raise(BiddingInfoTests.Named<Label>(bulletin, "lblQuestion"), "OnClick", EventArgs.Empty);
                List<string> titles = null;
                Assert.True(UiThread.PumpUntil(() => (titles = BiddingInfoTests.All(bulletin).Where(c => c.GetType().Name == "CtrlClarifyItemForBiddingDoc")
                    .Select(c => Text(c, "lblTitle")).ToList()).Count == 2, 10000), "clarifications: " + (titles == null ? 0 : titles.Count));
                Assert.Equal(new[] { "第一号补遗", "关于交货期的澄清" }, titles);
            });
        }

        /// <summary>
        /// The project page's 平台交易服务费 (179) lists the account's win notices of the project with their
        /// service fee (the server's getBiddingResultNoticetList); another bidder's notice is not listed.
        /// </summary>
        [Fact]
        public void ThePlatformServiceFeeTabListsMyWinNoticesWithTheirFee()
        {
            const string notices = "[{\"noticeId\":\"n1\",\"noticeTitle\":\"第一标段中标通知书\",\"noticeType\":\"01\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"payStatus\":\"00\",\"winServiceAmount\":\"1500\"},"
                + "{\"noticeId\":\"n2\",\"noticeTitle\":\"他人的中标通知书\",\"noticeType\":\"01\",\"userName\":\"bidder2\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"payStatus\":\"00\",\"winServiceAmount\":\"900\"}]";
            OnTheProjectPage("[]", "[]", main =>
            {
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "平台交易服务费")) != null, 10000));
                ((TabControl)page.Parent).SelectedTab = page;
                ObjectListViewEx.ObjectListView list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(page, "tlvBidNoticeList");
                List<object> shown = null;
                Assert.True(UiThread.PumpUntil(() => (shown = list.Objects == null ? null : list.Objects.Cast<object>().ToList()) != null && shown.Count > 0, 10000));
                Assert.Equal(new[] { "第一标段中标通知书 1500 00" }, shown.Select(n => string.Join(" ", new[] { "NoticeTitle", "WinServiceAmount", "PayStatus" }.Select(f => n.GetType().GetProperty(f).GetValue(n)))));
            }, "bidNotices", notices);
        }

        /// <summary>
        /// The 开标 tab's 开标异议 of a pack opens 221's objection window: the pack's objections with the
        /// tenderer's reply; one raised there (its title and content) is listed after it is sent.
        /// </summary>
        [Fact]
        public void TheOpeningTabsObjectionListsTheRepliesAndRaisesANewOne()
        {
            const string objections = "[{\"id\":\"O1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"packCodes\":\"P1\",\"title\":\"唱标价格有误\",\"content\":\"我方报价唱错\","
                + "\"recoveryStatus\":\"01\",\"recoveryContent\":\"已核实更正\"},{\"id\":\"O2\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"packCodes\":\"P2\",\"title\":\"第二标段的异议\",\"recoveryStatus\":\"00\"}]";
            OnTheProjectPage("[]", "[]", main =>
            {
                // The pack of the 开标 tab, as the opening result's window (266's View/Finish/FrmFinishOlv, not built) hands it to 221.
                WELRITEC.ProjectService.Model.PackInfo pack = null;
                Assert.True(UiThread.PumpUntil(() => (pack = BiddingInfoTests.All(main).OfType<WELRITEC.ProjectManager.Controls.CtrlBidOpeningItem>()
                    .Select(i => i.Tag as WELRITEC.ProjectService.Model.PackInfo).FirstOrDefault(p => p != null && p.PackCode == "P1")) != null, 10000), "no pack P1 on 开标");
                List<string> shown = null, after = null, messages = new List<string>();
                bool sent = false;
                Timer timer = new Timer { Interval = 100 };
                DateTime deadline = DateTime.Now.AddSeconds(30);
                string failure = null;
                timer.Tick += (s, e) =>
                {
                  try
                  {
                    foreach (Form box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().ToList()) { messages.Add(box.Text); box.Close(); }
                    Form frm = Application.OpenForms.OfType<WELRITEC.BidOpeningObjection.View.FrmMain>().FirstOrDefault(f => f.Visible);
                    if (frm == null)
                        return;
                    List<string> rows = BiddingInfoTests.All(frm).Where(c => c.GetType().Name == "CtrlObjection").Select(c => Text(c, "labAskTitle") + " " + Text(c, "labRecoveryStatus") + " " + Text(c, "labRecoveryContent")).ToList();
                    if (DateTime.Now > deadline)
                    {
                        // Failed rather than left waiting.
                        failure = "timed out: sent " + sent + ", rows " + string.Join(";", rows) + ", shows " + string.Join(";", BiddingInfoTests.All(frm).OfType<Label>().Select(l => l.Text).Take(12));
                        frm.Close();
                        return;
                    }
                    if (!sent && rows.Count > 0)
                    {
                        shown = rows;
                        sent = true;
                        BiddingInfoTests.All(frm).OfType<TextBox>().First().Text = "开标记录未签字";
                        BiddingInfoTests.All(frm).OfType<TextBox>().ElementAt(1).Text = "请补签开标记录";
                        frm.BeginInvoke(new Action(() => BiddingInfoTests.All(frm).OfType<Button>().Single(b => b.Text == "提交异议").PerformClick()));
                    }
                    else if (sent && rows.Count == 2)
                    {
                        after = rows;
                        frm.Close();
                    }
                  }
                  catch (Exception ex)
                  {
                      failure = ex.ToString();
                      deadline = DateTime.MinValue;
                  }
                };
                timer.Start();
                try
                {
                    new WELRITEC.BidOpeningObjection.View.FrmMain(WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount, pack, true).ShowDialog(main);
                }
                finally
                {
                    timer.Dispose();
                }
                Assert.True(failure == null, failure + " " + string.Join("|", messages));
                Assert.Equal(new[] { "唱标价格有误 已回复 已核实更正" }, shown);
                Assert.True(after != null, "after sending: " + string.Join("|", messages));
                Assert.Equal("开标记录未签字 未回复", after[1].Substring(0, "开标记录未签字 未回复".Length));
            }, "bidOpeningObjections", objections);
        }

        /// <summary>
        /// The project page's 中标结果公示 (288) lists the project's win-result publicity bulletins by title (the
        /// server's getWinResultList); a bulletin of another project is not listed. Choosing one without a file after one
        /// with its file shows that there is none.
        /// </summary>
        [Fact]
        public void TheWinResultPublicityTabListsTheProjectsBulletins()
        {
            const string results = "[{\"bulletinId\":\"W1\",\"title\":\"办公设备采购中标结果公示\",\"tenderNoNumber\":\"009\",\"bulletinEndTime\":\"2099-01-01 00:00:00\"},"
                + "{\"bulletinId\":\"W3\",\"title\":\"办公设备采购中标结果更正公示\",\"tenderNoNumber\":\"009\",\"bulletinFileUrl\":\"download?fileId=W3\"},"
                + "{\"bulletinId\":\"W2\",\"title\":\"其他项目中标结果公示\",\"tenderNoNumber\":\"010\"}]";
            OnTheProjectPage("[]", "[]", main =>
            {
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "中标结果公示")) != null, 10000), "no 中标结果公示 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                List<string> titles = null;
                Assert.True(UiThread.PumpUntil(() => (titles = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBiddingName")
                    .Select(c => c.Controls.OfType<Label>().First().Text).ToList()).Count > 0, 10000), "no bulletin listed");
                Assert.Equal(new[] { "办公设备采购中标结果公示", "办公设备采购中标结果更正公示" }, titles);
                // Built again (as its retry does), the list is not left under the loading panel.
                Control view = BiddingInfoTests.All(page).First(c => c.GetType().FullName == "WELRITEC.WinBidResultPublic.View.FrmMain");
                for (int i = 0; i < 3; i++)
                {
                    view.Refresh();
                    UiThread.PumpUntil(() => false, 500);
                    Assert.False(BiddingInfoTests.Named<Control>(page, "pnlFormLoading").Visible, "the loading panel over the built list");
                }
                // A message box over the page (which disables and enables it) leaves each bulletin listed once.
                MainProgramTests.Answer(() => WELRITEC.FrmMessageBox.FrmMessage.ShowModal("提示"), () =>
                {
                    Form box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => f.Visible);
                    if (box != null) box.Close();
                    return box != null;
                });
                UiThread.PumpUntil(() => BiddingInfoTests.All(page).Count(c => c.GetType().Name == "CtrlBiddingName") > 2, 2000);
                Assert.Equal(titles, BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBiddingName").Select(c => c.Controls.OfType<Label>().First().Text));
                // W3's file (already downloaded) is shown; back on the first, it is not.
                File.WriteAllText(Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetBulletinPdfFilePath(), "W3.pdf"), "%PDF-1.4");
                Func<string, Control> title = t => BiddingInfoTests.All(page).First(c => c.GetType().Name == "CtrlBiddingName" && c.Controls.OfType<Label>().First().Text == t);
                Func<bool> pdfShown = () => BiddingInfoTests.All(page).Any(c => c.GetType().Name == "CtrlPDFPreview" && c.Visible);
                UiThread.Raise(title(titles[1]), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(pdfShown, 10000), "W3's file not shown");
                UiThread.Raise(title(titles[0]), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The first has no file to show: nothing is waited for, the page says there is none.
                Assert.True(UiThread.PumpUntil(() => !pdfShown() && BiddingInfoTests.Named<Control>(page, "pnlNoData").Visible
                    && !BiddingInfoTests.Named<Control>(page, "pnlFormLoading").Visible, 10000), "W3's file still shown, or still loading");
            }, "winResults", results);
        }

        /// <summary>
        /// 投标响应 (122): the host's finishtransfer (the bid file of the pack's 商务标 uploaded), handed on by
        /// the project manager, confirms the bid (confirmBidComplete) and the volume shows it bid; its 投标详情
        /// lists the bid record, and a click on the record downloads its receipt and opens it.
        /// </summary>
        [Fact]
        public void TheBidResponseTabConfirmsTheBidAndShowsItsDetailsAndReceipt()
        {
            OnTheProjectPage("[]", "[]", main =>
            {
                string project = WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath() + "009";
                Directory.CreateDirectory(Path.Combine(project, "doc9"));
                File.WriteAllText(Path.Combine(project, "BidFileIndexItem.xml"), "<bidFileIndexItemList><biddingFileIndexItem stageId=\"S9-1\" fileId=\"doc9\" /></bidFileIndexItemList>");
                File.WriteAllText(Path.Combine(project, "doc9", "TenderStruct.xml"), "<chapterList><chapter><name>商务标</name><chapterType>01</chapterType></chapter></chapterList>");
                Func<WELRITEC.BidResponseV2.View.FrmMain> module = () => BiddingInfoTests.All(main).OfType<WELRITEC.BidResponseV2.View.FrmMain>().FirstOrDefault(f => !f.IsDisposed);
                Func<Control, WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem> volume = parent => BiddingInfoTests.All(parent).OfType<WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem>()
                    .FirstOrDefault(c => !c.IsDisposed && ((WELRITEC.BidResponseV2.View.Controls.CtrlContainer)c.Parent.Parent).StageId == "S9-1");
                Func<Control, string> status = c => ((Label)typeof(WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem).GetField("lblStatus", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c)).Text;
                WELRITEC.BidResponseV2.View.FrmMain first = null;
                Assert.True(UiThread.PumpUntil(() => (first = module()) != null && BiddingInfoTests.All(first).OfType<WELRITEC.BidResponseV2.View.Controls.CtrlContainer>().Any(), 10000), "no pack on 投标响应");
                TabPage page = (TabPage)first.Parent;
                ((TabControl)page.Parent).SelectedTab = page;
                // Reloaded with the pack's bidding document (its volumes) in place.
                UiThread.Raise(BiddingInfoTests.Named<Label>(first, "lblRefresh"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => volume(first) != null, 10000), "no volume of S9-1");
                // Shown at once: the first pack's block is open to its volumes (it measured itself before it was shown).
                Assert.True(UiThread.PumpUntil(() => volume(first).Parent.Parent.Height >= volume(first).Parent.Top + volume(first).Bottom, 5000), "the volume is not shown");
                Assert.Equal("未投标", status(volume(first)));

                // The platform has the application and the uploaded file; the transfer centre reports it done.
                WELRITEC.FileTransferModels.TransferItem item = new WELRITEC.FileTransferModels.TransferItem
                {
                    FileRelationId = "F9", StageId = "S9-1", TenderNoNumber = "009", ChapterType = "01", LastTime = "2024-05-01 09:00:00",
                    BidStage = ((WELRITEC.BidResponseV2.View.Controls.CtrlContainer)volume(first).Parent.Parent).BidStage
                };
                ((WELRITEC.ProjectManager.View.FrmMain)main).FinishTransfer(new BroadcastMsg { Action = "finishtransfer", ObjectData = item });
                Assert.Equal("已投标", status(volume(first)));
                // The page reloads the project: the new tab has the platform's record.
                WELRITEC.BidResponseV2.View.FrmMain second = null;
                Assert.True(UiThread.PumpUntil(() => (second = module()) != null && second != first && volume(second) != null && status(volume(second)) == "已投标", 15000), "not reloaded as bid");
                page = (TabPage)second.Parent;
                ((TabControl)page.Parent).SelectedTab = page;

                // 投标详情: the record, its receipt downloaded and shown.
                LinkLabel details = (LinkLabel)typeof(WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem).GetField("lnkDetails", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(volume(second));
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(details, new object[] { new LinkLabelLinkClickedEventArgs(details.Links[0]) });
                WELRITEC.BidResponseV2.View.Controls.FrmBidDetails frm = null;
                ObjectListViewEx.ObjectListView list = null;
                Assert.True(UiThread.PumpUntil(() => (frm = BiddingInfoTests.All(second).OfType<WELRITEC.BidResponseV2.View.Controls.FrmBidDetails>().FirstOrDefault()) != null
                    && (list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(frm, "fastOlvBiddingList")).GetItemCount() == 1, 10000), "no bid record listed");
                // Its way back, a picture only, is drawn (opaque).
                Assert.Equal(255, ((System.Drawing.Bitmap)BiddingInfoTests.Named<PictureBox>(frm, "picBack").Image).GetPixel(0, 0).A);
                WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo record = (WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo)list.GetModelObject(0);
                Assert.Equal("00", record.ReceiptType);
                string shown = null;
                List<string> messages = new List<string>();
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().ToList()) { messages.Add(box.Text); box.Close(); }
                        Form pdf = Application.OpenForms.OfType<WELRITEC.BaseLibrary.FrmShowPDF>().FirstOrDefault(f => f.Visible);
                        if (pdf != null) { shown = pdf.Text; pdf.Close(); }
                    };
                    timer.Start();
                    ObjectListViewEx.CellClickEventArgs click = new ObjectListViewEx.CellClickEventArgs();
                    typeof(ObjectListViewEx.CellEventArgs).GetProperty("Item").SetValue(click, list.GetItem(0));
                    typeof(ObjectListViewEx.CellEventArgs).GetProperty("ColumnIndex").SetValue(click, 1);
                    frm.BeginInvoke(new Action(() => typeof(WELRITEC.BidResponseV2.View.Controls.FrmBidDetails).GetMethod("fastOlvBiddingList_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { list, click })));
                    Assert.True(UiThread.PumpUntil(() => shown != null || messages.Count > 0, 20000), "no receipt shown");
                }
                Assert.Empty(messages);
                Assert.Contains("投标回执", shown);
                Assert.True(File.Exists(record.HuizhiFilePath), "receipt not saved: " + record.HuizhiFilePath);
            }, "bidApplies", "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-1\",\"bidType\":\"01\",\"fileId\":\"F9\"}]",
                "files", "[{\"fileId\":\"bid9\",\"fileRelationId\":\"F9\",\"fileSize\":\"1024\"}]");
        }

        /// <summary>
        /// The project of the tests (two packs, a bulletin B9) opened on the project manager's page, as the
        /// bidding list's 查看详情 does, with the server's biddingDocuments and clarifyAddenda.
        /// </summary>
        private static void OnTheProjectPage(string documents, string clarifies, Action<Form> body, params string[] more)
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"},{\"packId\":\"P2\",\"packCode\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\"},"
                + "{\"packId\":\"P3\",\"packName\":\"第三标段\",\"stageId\":\"S9-3\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
            string bulletins = "[{\"bulletinId\":\"B9\",\"title\":\"办公设备采购招标公告\",\"bulletinType\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"realTime\":\"2024-05-01 09:00:00\",\"packInfoList\":" + packs + "}]";
            using (new PlatformWorkspace(new[] { "users", Users, "projects", projects, "bulletins", bulletins, "biddingDocuments", documents, "clarifyAddenda", clarifies }.Concat(more).ToArray()))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                UiThread.Run(() =>
                {
                    BiddingInfoTests.FreshLoadingBox();
                    WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                    plugin.Mount(new PluginHostContext(), Membership.GetIMemberShip());
                    Form main = (Form)plugin.MainControl;
                    main.Size = new System.Drawing.Size(1200, 700);
                    main.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                    try
                    {
                        plugin.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                        body(main);
                    }
                    finally
                    {
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                        // The page's loads end in Invoke on this thread: they end before it does (see ProjectModules5Tests).
                        ProjectModules5Tests.UntilThePagesLoadsEnd(main);
                        main.Dispose();
                    }
                });
            }
        }

        private static string Text(Control parent, string name)
        {
            return BiddingInfoTests.Named<Control>(parent, name).Text;
        }
    }
}
