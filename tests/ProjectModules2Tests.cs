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
    /// More modules of a project's detail page (issue 20), reached as the bidder does: the project manager's page
    /// of a project (266) with the modules of its navigation XML, against a stand-in platform server of the test's own.
    /// </summary>
    public class ProjectModules2Tests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// 中标候选人公示 (049): the project's publicity (getWinCandidateList; another project's is not listed) with
        /// its objection deadline's countdown and, beside it, my objections of the project (032's list).
        /// </summary>
        [Fact]
        public void TheWinCandidateTabShowsThePublicityItsObjectionDeadlineAndMyObjections()
        {
            const string candidates = "[{\"bulletinId\":\"WC1\",\"title\":\"办公设备采购中标候选人公示\",\"tenderNoNumber\":\"009\",\"bulletinEndTime\":\"2099-01-01 00:00:00\"},"
                + "{\"bulletinId\":\"WC2\",\"title\":\"其他项目中标候选人公示\",\"tenderNoNumber\":\"010\"}]";
            const string complaints = "[{\"objectionId\":\"C1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"title\":\"对第一中标候选人的异议\",\"objectionMode\":\"00\",\"createTime\":\"2024-05-02 10:00:00\",\"sortNo\":1,\"useStatus\":\"01\"}]";
            OnTheProjectPage(main =>
            {
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "中标候选人公示" && !t.IsDisposed)) != null, 10000), "no 中标候选人公示 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                List<string> titles = null;
                Assert.True(UiThread.PumpUntil(() => (titles = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBiddingName")
                    .Select(c => c.Controls.OfType<Label>().First().Text).ToList()).Count > 0, 10000), "no publicity listed");
                Assert.Equal(new[] { "办公设备采购中标候选人公示" }, titles);
                Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.All(page).Any(c => c.GetType().Name == "CtrlTimeItem"), 10000), "no objection deadline");
                List<string> mine = null;
                Assert.True(UiThread.PumpUntil(() => (mine = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlComplaintsItemForCandidate")
                    .Select(c => BiddingInfoTests.Named<Label>(c, "lblTitle").Text).ToList()).Count > 0, 10000), "no objection listed");
                Assert.Equal(new[] { "对第一中标候选人的异议" }, mine);
            }, "winCandidates", candidates, "complaints", complaints);
        }

        /// <summary>
        /// The project manager's window (266) logged in as bidder1, the page of project 009 (two packs) opened as the
        /// bidding list's 查看详情 does; more: the server's further collections (name, JSON).
        /// </summary>
        private static void OnTheProjectPage(Action<Form> body, params string[] more)
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"},"
                + "{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"02\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
            using (new PlatformWorkspace(new[] { "users", Users, "projects", projects }.Concat(more).ToArray()))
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
    }
}
