using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.ProjectManager;
using WELRITEC.ProjectManager.Interface;
using WELRITEC.ProjectService.Model;
using WELRITEC.SecondPrice.Controls;
using Xunit;
using static Enterprise.Tests.SecondPriceTests;
using FrmMain = WELRITEC.ProjectManager.View.FrmMain;

namespace Enterprise.Tests
{
    /// <summary>
    /// The second-round price's groups (161's CtrlGroupItem) as the project page (266) shows them: one
    /// group a pack, holding that pack's rounds.
    /// </summary>
    public class SecondPriceEditingTests : IDisposable
    {
        private readonly PlatformWorkspace _space;
        private readonly ISmartPluginProjectManager _plugin = new ISmartPluginProjectManager();
        private readonly string _userFolder;

        public SecondPriceEditingTests()
        {
            const string Round = "{{\"userName\":\"bidder1\",\"tenderNo\":\"ZB-8\",\"tenderNoNumber\":\"008\",\"stageId\":\"S8\",\"packId\":\"{0}\",\"packNo\":\"ZB-8/{0}\",\"packName\":\"{1}\","
                + "\"offerTimes\":{2},\"offerTitle\":\"第{2}轮报价\",\"offerStage\":\"01\",\"isPack\":\"01\",\"offerEndDateTime\":\"{3}\"}}";
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]",
                "projects", "[" + string.Join(",", new[] { "8", "9" }.Select(n => "{\"tenderId\":\"T" + n + "\",\"tenderNo\":\"ZB-" + n + "\",\"tenderNoNumber\":\"00" + n
                    + "\",\"tenderName\":\"家具采购\",\"tenderMethod\":\"00\",\"isPack\":\"00\",\"qualificationMethod\":\"01\",\"createTime\":\"2026-03-01 09:00:00\",\"stageId\":\"S" + n
                    + "\",\"isSignUp\":\"01\",\"isHasSecondBidPrice\":\"01\"}")) + "]",
                "secondPrices", "[" + string.Join(",",
                    string.Format(Round, "01", "桌椅", 1, "2099-12-30 17:00:00"),
                    string.Format(Round, "02", "柜子", 1, "2099-12-30 17:00:00"),
                    string.Format(Round, "01", "桌椅", 2, "2099-12-31 17:00:00"),
                    ReEvaluated(1, "第一次复评", 1), ReEvaluated(1, "第一次复评", 2), ReEvaluated(2, "第二次复评", 2)) + "]");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            _plugin.Mount(new WELRITEC.MainV3.PluginHostContext(), Membership.GetIMemberShip());
            _userFolder = Path.GetDirectoryName(FrmMainControl.FrmMainControlManager().GetLocalProjectPath().TrimEnd(Path.DirectorySeparatorChar, '\\'));
        }

        /// <summary>A round of project ZB-9's pack after a re-evaluation (its version and name); the rounds have ended.</summary>
        private static string ReEvaluated(int version, string name, int offerTimes)
        {
            return "{\"userName\":\"bidder1\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9\",\"packId\":\"01\",\"packNo\":\"ZB-9/01\",\"packName\":\"桌椅\","
                + "\"offerTimes\":" + offerTimes + ",\"offerTitle\":\"第" + offerTimes + "轮报价\",\"offerStage\":\"01\",\"isPack\":\"01\",\"offerEndDateTime\":\"2026-01-0" + version + " 17:00:00\","
                + "\"reEvalVersion\":\"" + version + "\",\"againEvaluateName\":\"" + name + "\",\"priceHistoryStatus\":\"02\"}";
        }

        public void Dispose()
        {
            _space.Dispose();
            try { Directory.Delete(_userFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// 多轮报价 shows a group a pack (name, number, its latest deadline) with that pack's rounds.
        /// </summary>
        [Fact]
        public void EachPackShowsItsRoundsInItsOwnGroup()
        {
            ShowRounds("ZB-8", 2, groups =>
            {
                string Texts(CtrlGroupItem group) => string.Join(" ", new[] { "lblCode", "lblName", "lblEndTime" }.Select(n => Field<Label>(group, n).Text));
                Assert.Equal("[ZB-8/01] 桌椅 (截止：2099-12-31 17:00)", Texts(groups[0]));
                Assert.Equal("[ZB-8/02] 柜子 (截止：2099-12-30 17:00)", Texts(groups[1]));
                string[] Rounds(CtrlGroupItem group) => Controls(group).OfType<UCSecondPriceItem>().Where(r => r.Visible)
                    .Select(r => Controls(r).First().Text).OrderBy(t => t).ToArray();
                Assert.Equal(new[] { "第1轮报价  桌椅", "第2轮报价  桌椅" }, Rounds(groups[0]));
                Assert.Equal(new[] { "第1轮报价  柜子" }, Rounds(groups[1]));
                // The open group is tall enough to show its rows.
                Assert.True(groups[0].Height > Controls(groups[0]).OfType<UCSecondPriceItem>().Sum(r => r.Height), "group height " + groups[0].Height);
            });
        }

        /// <summary>
        /// A pack re-evaluated: a tab a re-evaluation (the latest first and chosen), each showing only its
        /// own rounds, the group as tall as they need; the ended price history reads 多轮报价已结束.
        /// </summary>
        [Fact]
        public void AReEvaluatedPackShowsTheRoundsOfTheChosenReEvaluation()
        {
            ShowRounds("ZB-9", 1, groups =>
            {
                Assert.Equal("多轮报价已结束", Field<Label>(groups[0], "labPriceHistoryStatus").Text);
                CtrlAgainEvaluateName[] tabs = Controls(groups[0]).OfType<CtrlAgainEvaluateName>().OrderBy(t => t.Left).ToArray();
                Assert.Equal(new[] { "第二次复评", "第一次复评" }, tabs.Select(t => Controls(t).Single().Text));
                string Shown() => string.Join(",", Controls(groups[0]).OfType<UCSecondPriceItem>().Select(r => Controls(r).First().Text));
                Assert.Equal("第2轮报价  桌椅", Shown());
                UiThread.Raise(Controls(tabs[1]).Single(), "OnClick", EventArgs.Empty);
                Assert.Equal("第1轮报价  桌椅,第2轮报价  桌椅", Shown());
                // The group grows to the chosen re-evaluation's two rows.
                Control list = Field<Control>(groups[0], "pnl_ItemList");
                Assert.True(list.Controls.OfType<UCSecondPriceItem>().All(r => r.Bottom <= list.ClientSize.Height), "list height " + list.ClientSize.Height);
            });
        }

        /// <summary>
        /// The project page of the project, its 多轮报价 tab shown, and the given number of groups there.
        /// </summary>
        private void ShowRounds(string tenderNo, int count, Action<CtrlGroupItem[]> check)
        {
            UiThread.Run(() =>
            {
                FrmMain main = (FrmMain)_plugin.MainControl;
                main.Size = new System.Drawing.Size(1200, 700);
                main.Show();
                try
                {
                    UiThread.Pump(300);
                    Field<FrmMyRencentlyProject>(main, "_myRecentlyPrjControl").DoEnterProj(new TenderProject { TenderNo = tenderNo, TenderNoNumber = "00" + tenderNo.Substring(3) });
                    FrmProjectDetails details = null;
                    Assert.True(UiThread.PumpUntil(() => (details = Field<FrmProjectDetails>(main, "frmDetails")) != null && details.Visible
                        && Field<Label>(details, "lblTitle").Text.StartsWith("[" + tenderNo + "]"), 10000), "the project page");
                    TabControl tabs = Field<TabControl>(details, "tabDetails");
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "多轮报价");
                    CtrlGroupItem[] groups = null;
                    Assert.True(UiThread.PumpUntil(() => (groups = Controls(tabs.SelectedTab).OfType<CtrlGroupItem>().OrderBy(g => g.Top).ToArray()).Length == count, 10000), "the packs' groups");
                    check(groups);
                }
                finally
                {
                    UiThread.Pump(300);
                    main.Dispose();
                }
            });
        }
    }
}
