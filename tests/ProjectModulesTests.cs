using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The modules of a project's detail page (issue 20), reached as the bidder does: the project
    /// manager's page of a project (266) with the modules of its navigation XML, against a stand-in
    /// platform server of the test's own.
    /// </summary>
    public class ProjectModulesTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// The bulletin tab (079) shows the bulletin's bidding document through 177's module: one row
        /// per pack the document sells, its price and whether it is bought; a pack of the project that
        /// the document does not list has no row.
        /// </summary>
        [Fact]
        public void TheBulletinsBiddingDocumentListsThePacksItSellsWithTheirState()
        {
            const string documents = "[{\"bulletinId\":\"B9\",\"tenderNoNumber\":\"009\",\"tenderId\":\"T9\",\"title\":\"办公设备采购招标文件\",\"tenderDocumentSaleMethod\":\"00\",\"packList\":["
                + "{\"stageId\":\"S9-1\",\"procfileId\":\"F1\",\"packName\":\"第一标段\",\"packPrice\":\"200\",\"payStatus\":\"03\"},"
                + "{\"stageId\":\"S9-2\",\"procfileId\":\"F2\",\"packName\":\"第二标段\",\"packPrice\":\"300\",\"payStatus\":\"00\"}]},"
                + "{\"bulletinId\":\"B8\",\"tenderNoNumber\":\"009\",\"packList\":[{\"stageId\":\"S9-3\",\"packName\":\"第三标段\",\"packPrice\":\"100\",\"payStatus\":\"00\"}]}]";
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
            const string notices = "[{\"noticeId\":\"n1\",\"noticeTitle\":\"第一标段中标通知书\",\"noticeType\":\"01\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"payStatus\":\"00\",\"serviceAmount\":\"1500\"},"
                + "{\"noticeId\":\"n2\",\"noticeTitle\":\"他人的中标通知书\",\"noticeType\":\"01\",\"userName\":\"bidder2\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"payStatus\":\"00\",\"serviceAmount\":\"900\"}]";
            OnTheProjectPage("[]", "[]", main =>
            {
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "平台交易服务费")) != null, 10000));
                ((TabControl)page.Parent).SelectedTab = page;
                ObjectListViewEx.ObjectListView list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(page, "tlvBidNoticeList");
                List<object> shown = null;
                Assert.True(UiThread.PumpUntil(() => (shown = list.Objects == null ? null : list.Objects.Cast<object>().ToList()) != null && shown.Count > 0, 10000));
                Assert.Equal(new[] { "第一标段中标通知书 1500 00" }, shown.Select(n => string.Join(" ", new[] { "NoticeTitle", "ServiceAmount", "PayStatus" }.Select(f => n.GetType().GetProperty(f).GetValue(n)))));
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
        /// server's getWinResultList); a bulletin of another project is not listed.
        /// </summary>
        [Fact]
        public void TheWinResultPublicityTabListsTheProjectsBulletins()
        {
            const string results = "[{\"bulletinId\":\"W1\",\"title\":\"办公设备采购中标结果公示\",\"tenderNoNumber\":\"009\",\"bulletinEndTime\":\"2099-01-01 00:00:00\"},"
                + "{\"bulletinId\":\"W2\",\"title\":\"其他项目中标结果公示\",\"tenderNoNumber\":\"010\"}]";
            OnTheProjectPage("[]", "[]", main =>
            {
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "中标结果公示")) != null, 10000), "no 中标结果公示 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                List<string> titles = null;
                Assert.True(UiThread.PumpUntil(() => (titles = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBiddingName")
                    .Select(c => c.Controls.OfType<Label>().First().Text).ToList()).Count > 0, 10000), "no bulletin listed");
                Assert.Equal(new[] { "办公设备采购中标结果公示" }, titles);
            }, "winResults", results);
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
