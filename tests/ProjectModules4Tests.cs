using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Modules of a project's detail page, reached as the bidder does: the project manager's page of
    /// project 009 (266; ProjectModules3Tests' private Tab) with the modules of its navigation XML.
    /// </summary>
    public class ProjectModules4Tests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";
        private const string Packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"}]";

        /// <summary>
        /// 中标候选人公示 (049): shown, its tab gets its item's name from the page and lists the project's publicity
        /// (getWinCandidateList; another project's is not listed) with the objection deadline's countdown and, beside it,
        /// my objections of the project (032's list).
        /// </summary>
        [Fact]
        public void TheWinCandidateTabShowsThePublicityItsObjectionDeadlineAndMyObjections()
        {
            const string candidates = "[{\"bulletinId\":\"WC1\",\"title\":\"办公设备采购中标候选人公示\",\"tenderNoNumber\":\"009\",\"bulletinEndTime\":\"2099-01-01 00:00:00\"},"
                + "{\"bulletinId\":\"WC2\",\"title\":\"其他项目中标候选人公示\",\"tenderNoNumber\":\"010\"}]";
            const string complaints = "[{\"objectionId\":\"C1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"title\":\"对第一中标候选人的异议\",\"objectionMode\":\"00\",\"createTime\":\"2024-05-02 10:00:00\",\"sortNo\":1,\"useStatus\":\"01\"}]";
            OnTheProjectPage((ws, main) =>
            {
                TabPage page = Tab(main, "中标候选人公示");
                List<string> titles = null;
                Assert.True(UiThread.PumpUntil(() => (titles = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBiddingName" && !c.IsDisposed)
                    .Select(c => c.Controls.OfType<Label>().First().Text).ToList()).Count > 0, 30000), "no publicity listed; the tab shows: "
                    + string.Join(" ", BiddingInfoTests.All(page).OfType<Label>().Where(l => l.Visible && l.Text.Length > 0).Select(l => l.Text)));
                Assert.Equal(new[] { "办公设备采购中标候选人公示" }, titles);
                Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.All(page).Any(c => c.GetType().Name == "CtrlTimeItem"), 20000), "no objection deadline");
                List<string> mine = null;
                Assert.True(UiThread.PumpUntil(() => (mine = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlComplaintsItemForCandidate")
                    .Select(c => BiddingInfoTests.Named<Label>(c, "lblTitle").Text).ToList()).Count > 0, 20000), "no objection listed");
                Assert.Equal(new[] { "对第一中标候选人的异议" }, mine);
            }, "winCandidates", candidates, "complaints", complaints);
        }

        /// <summary>
        /// 虚拟账户 (286): the tab lists my virtual accounts of the project's tender (getVirtualAccountPayInfo by its
        /// tenderId), unpaid; another bidder's account is not listed.
        /// </summary>
        [Fact]
        public void TheVirtualAccountTabListsMyAccountsOfTheTender()
        {
            const string accounts = "[{\"userName\":\"bidder1\",\"tenderId\":\"T9\",\"packId\":\"P1\",\"packNo\":\"01\",\"groupNo\":\"01\",\"bankName\":\"示例银行\",\"accountNo\":\"6222000000000001\",\"receivableAmount\":\"5000\",\"payStauts\":\"00\"},"
                + "{\"userName\":\"other\",\"tenderId\":\"T9\",\"packId\":\"P1\",\"accountNo\":\"6222000000000009\"}]";
            OnTheProjectPage((ws, main) =>
            {
                TabPage page = Tab(main, "虚拟账户");
                WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo pay = BiddingInfoTests.All(page).OfType<WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo>().First();
                List<string> shown = null;
                Assert.True(UiThread.PumpUntil(() =>
                {
                    System.Collections.IEnumerable rows = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(pay, "olvVirtualAccountPayInfo").Objects;
                    shown = rows == null ? null : rows.Cast<WELRITEC.VirtualAccountModels.VirtualAccountInfo>().Select(a => a.PackId + " " + a.AccountNo + " " + a.PayStauts).ToList();
                    return shown != null && shown.Count > 0;
                }, 30000), "no account listed; open: " + UiThread.OpenWindows());
                Assert.Equal(new[] { "P1 6222000000000001 00" }, shown);
            }, "virtualAccounts", accounts);
        }

        /// <summary>
        /// 虚拟账户's 导出 to a file that can't be written (its folder is missing) tells the bidder it failed.
        /// </summary>
        [Fact]
        public void AVirtualAccountExportThatFailsSaysSo()
        {
            const string accounts = "[{\"userName\":\"bidder1\",\"tenderId\":\"T9\",\"packId\":\"P1\",\"packNo\":\"01\",\"accountNo\":\"6222000000000001\",\"payStauts\":\"00\"}]";
            OnTheProjectPage((ws, main) =>
            {
                WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo pay = BiddingInfoTests.All(Tab(main, "虚拟账户")).OfType<WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo>().First();
                ObjectListViewEx.ObjectListView list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(pay, "olvVirtualAccountPayInfo");
                Assert.True(UiThread.PumpUntil(() => list.Items.Count > 0, 30000), "no account listed");
                MethodInfo export = pay.GetType().Assembly.GetType("WELRITEC.VirtualAccount.Controller.GridOperateController").GetMethod("ExportToExcel", BindingFlags.Static | BindingFlags.NonPublic);
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"), "accounts.xls");
                List<string> said = new List<string>();
                bool returned = false;
                ProjectModules2Tests.Modal(() => { export.Invoke(null, new object[] { file, list, null }); returned = true; }, said, () =>
                {
                    foreach (WELRITEC.FrmMessageBox.FrmMessage box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList())
                    {
                        said.Add(BiddingInfoTests.Named<Label>(box, "label1").Text);
                        box.DialogResult = DialogResult.OK;
                    }
                    return returned;
                });
                Assert.Equal(new[] { "导出虚拟账户列表失败" }, said);
            }, "virtualAccounts", accounts);
        }

        /// <summary>
        /// 平台交易服务费 (179) → 支付 of my unpaid win notice with its invoice, confirmed: the platform makes an unpaid order of
        /// the notice's fee (createWinPricePayOrder), whose pay page the form then opens.
        /// </summary>
        [Fact]
        public void ThePlatformFeeIsPaidThroughAnOrderOfTheFee()
        {
            const string notices = "[{\"noticeId\":\"n1\",\"noticeTitle\":\"第一标段中标通知书\",\"noticeType\":\"01\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-1\","
                + "\"packName\":\"第一标段\",\"payStatus\":\"00\",\"winServiceAmount\":\"1500\",\"invoiceInfo\":{\"id\":\"INV1\",\"invoiceType\":\"00\",\"invoiceTitle\":\"测试投标单位\"}}]";
            OnTheProjectPage((ws, main) =>
            {
                Form fees = BiddingInfoTests.All(Tab(main, "平台交易服务费")).OfType<Form>().First(f => f.GetType().FullName == "WELRITEC.PlatformTransactionServiceFee.View.FrmMain");
                ObjectListViewEx.ObjectListView list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(fees, "tlvBidNoticeList");
                object notice = null;
                Assert.True(UiThread.PumpUntil(() => (notice = list.Objects == null ? null : list.Objects.Cast<object>().FirstOrDefault()) != null, 30000), "no notice listed");
                List<string> said = new List<string>();
                bool asked = false;
                // 支付 of the row (its cell click's GoToPay), 去支付, the confirmation answered 是.
                ProjectModules2Tests.Modal(() => fees.GetType().GetMethod("GoToPay", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fees, new[] { notice }), said, () =>
                {
                    foreach (WELRITEC.FrmMessageBox.FrmMessage box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList())
                    {
                        said.Add(BiddingInfoTests.Named<Label>(box, "label1").Text);
                        box.DialogResult = DialogResult.Yes;
                    }
                    Form pay = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmPlatformTransactionServiceFee" && f.Visible);
                    if (pay == null)
                        return asked;
                    if (!asked)
                    {
                        asked = true;
                        pay.BeginInvoke((Action)(() => UiThread.Raise((Control)MainProgramTests.Field(pay, "lblToPay"), "OnClick", EventArgs.Empty)));
                    }
                    else if (said.Count > 1)
                        pay.Close();
                    return false;
                });
                Assert.DoesNotContain(said, m => m.Contains("支付平台交易服务费失败"));
                JObject order = ws.Collection("orders").OfType<JObject>().Single();
                Assert.Equal(new[] { "bidder1", "1500", "00", "n1", "INV1" }, new[] { "userName", "payPrice", "payStatus", "noticeId", "invoiceId" }.Select(f => (string)order[f]));
                Assert.Equal((string)order["orderNo"], (string)ws.Collection("bidNotices").OfType<JObject>().Single()["winServiceOrderNo"]);
            }, "bidNotices", notices);
        }

        /// <summary>
        /// A refresh's Init posted while the page builds its tabs (062's loader pumps messages there) runs after that build:
        /// each tab shows once, 投标邀请 with its module's window.
        /// </summary>
        [Fact]
        public void AProjectPageBuildsItsTabsOnce()
        {
            OnTheProjectPage("01", (ws, main) =>
            {
                Assert.True(UiThread.PumpUntil(() => Tab(main, "投标邀请") != null, 30000), "no 投标邀请 tab");
                WELRITEC.ProjectManager.FrmProjectDetails details = BiddingInfoTests.All(main).OfType<WELRITEC.ProjectManager.FrmProjectDetails>().Single();
                TabControl tabs = (TabControl)MainProgramTests.Field(details, "tabDetails");
                List<string> once = tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToList();
                details.BeginInvoke((MethodInvoker)(() => details.Init(details.TenderProjectPacks)));
                details.Init(details.TenderProjectPacks);
                UiThread.Pump(2000);
                Assert.Equal(once, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Single(BiddingInfoTests.All(Tab(main, "投标邀请")).OfType<Form>().Where(f => f.GetType().FullName == "WELRITEC.InventInfo.View.FrmMain"));
            });
        }

        private static TabPage Tab(Form main, string text)
        {
            return (TabPage)typeof(ProjectModules3Tests).GetMethod("Tab", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { main, text });
        }

        private static void OnTheProjectPage(Action<PlatformWorkspace, Form> body, params string[] more)
        {
            OnTheProjectPage("00", body, more);
        }

        /// <summary>
        /// The project manager's window (266) logged in as bidder1, the page of project 009 (one pack; tenderMethod 00 an open
        /// tender, 01 an invitation) opened as the bidding list's 查看详情 does; more: the server's further collections.
        /// </summary>
        private static void OnTheProjectPage(string tenderMethod, Action<PlatformWorkspace, Form> body, params string[] more)
        {
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"" + tenderMethod
                + "\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + Packs + "}]";
            using (PlatformWorkspace space = new PlatformWorkspace(new[] { "users", Users, "projects", projects }.Concat(more).ToArray()))
            {
                Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                UiThread.Run(() =>
                {
                    BiddingInfoTests.FreshLoadingBox();
                    WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                    plugin.Mount(new WELRITEC.MainV3.PluginHostContext(), WELRITEC.Membership.Membership.GetIMemberShip());
                    Form main = (Form)plugin.MainControl;
                    main.Size = new System.Drawing.Size(1200, 700);
                    main.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                    try
                    {
                        plugin.ReceiveBroadcast(new WELRITEC.AppFrame.BroadcastMsg { Action = "enterDetail", Data = "009" });
                        body(space, main);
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
    }
}
