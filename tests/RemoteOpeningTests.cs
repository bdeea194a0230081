using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 远程开标 (188), a module of a project's detail page, reached as the bidder does:
    /// the project manager's page of a project (266) with the modules of its navigation XML, against a
    /// stand-in platform server of the test's own.
    /// </summary>
    public class RemoteOpeningTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// The tab lists the opening of the project's packs (the platform's getOpeningStatus): the pack
        /// being opened offers 开标, the opened one 查看开标结果; 开标 writes the opening tool's start file in
        /// the project's folder (the account, the project, that pack) and starts 175's tool with it.
        /// </summary>
        [Fact]
        public void TheTabListsThePacksOpeningsAndEntersTheOpeningRoom()
        {
            const string openings = "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-1\",\"openingStatus\":\"02\",\"supplierOpeningStatus\":\"01\"},"
                + "{\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-2\",\"openingStatus\":\"01\",\"supplierOpeningStatus\":\"01\",\"openingResultIsOk\":\"01\",\"bidOpeningResultConfirmStatus\":\"01\"},"
                + "{\"userName\":\"bidder2\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-2\",\"openingStatus\":\"02\"}]";
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"P1\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\",\"openingTime\":\"2024-05-20 09:30:00\",\"bidDocumentDecryptionMethod\":\"00\",\"isRemoteOpening\":\"1\"},"
                + "{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\",\"openingTime\":\"2024-05-20 09:30:00\",\"bidDocumentDecryptionMethod\":\"00\",\"isRemoteOpening\":\"1\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"isRemoteOpening\":\"1\",\"packInfoList\":" + packs + "}]";
            using (PlatformWorkspace ws = new PlatformWorkspace("users", Users, "projects", projects, "remoteOpenings", openings))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                // The stage type is the entered project's (qualificationMethod), not one an earlier way in left.
                WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType = null;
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
                        TabPage page = null;
                        Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "远程开标")) != null, 10000), "no 远程开标 tab");
                        ((TabControl)page.Parent).SelectedTab = page;
                        List<Control> rows = null;
                        Assert.True(UiThread.PumpUntil(() => (rows = BiddingInfoTests.All(page).Where(c => c is WELRITEC.RemoteBidOpening.View.Controls.CtrlOpenItem && !c.IsDisposed).ToList()).Count == 2, 15000),
                            "rows: " + (rows == null ? 0 : rows.Count));
                        Assert.Equal(new[] { "[P1] 第一标段 开标中 开标", "[P2] 第二标段 已开标 查看开标结果" },
                            rows.Select(r => string.Join(" ", new[] { "lblCode", "lblName", "lblOpenStatus", "lblOper" }.Select(n => BiddingInfoTests.Named<Control>(r, n).Text))).OrderBy(s => s));

                        string startFile = Path.Combine(WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath(), "009", "batchBidOpeingStartArgsFile.xml");
                        File.Delete(startFile);
                        Control opening = rows.Single(r => BiddingInfoTests.Named<Control>(r, "lblCode").Text == "[P1]");
                        UiThread.Raise(BiddingInfoTests.Named<Label>(opening, "lblOper"), "OnClick", EventArgs.Empty);
                        Assert.True(File.Exists(startFile), "no start file " + startFile);
                        Newtonsoft.Json.Linq.JObject args = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(startFile));
                        Assert.Equal("009", (string)args["tenderNoNumber"]);
                        Assert.Equal(new[] { "S9-1" }, args["packList"].Select(p => (string)p["stageId"]));
                        // The tool started with it (run by mono): found by its start file and ended here.
                        List<int> tools = null;
                        Assert.True(UiThread.PumpUntil(() => (tools = Started(startFile)).Count > 0, 10000), "the opening tool was not started");
                        Assert.Contains(tools, pid => Cmdline(pid).Contains("WELRITEC.BatchPacksBidOpeningV3.exe"));
                        // Its three arguments: the start file, the project's stage type, the opening type.
                        Assert.Contains(tools, pid => Cmdline(pid).Contains(startFile + " 01 00"));
                        foreach (int pid in tools)
                        {
                            try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
                        }

                        // 刷新 again while the platform still answers the first (slowly): the sessions stay shown, the second
                        // reload does not add its sessions beside the first's (and fail on it).
                        ws.Server.Register(request =>
                        {
                            System.Threading.Thread.Sleep(1500);
                            return PlatformServer.Reply.Ok(new Newtonsoft.Json.Linq.JArray(Newtonsoft.Json.Linq.JArray.Parse(openings).Where(o => (string)o["userName"] == "bidder1")));
                        }, "getOpeningStatus");
                        Label refresh = BiddingInfoTests.Named<Label>(page, "lblRefresh");
                        UiThread.Raise(refresh, "OnClick", EventArgs.Empty);
                        UiThread.Pump(500);
                        UiThread.Raise(refresh, "OnClick", EventArgs.Empty);
                        UiThread.Pump(5000);
                        int sessions = BiddingInfoTests.All(BiddingInfoTests.Named<Control>(page, "pnlTimes")).OfType<WELRITEC.RemoteBidOpening.Views.Controls.CtrlCategoryItem>().Count();
                        Assert.True(BiddingInfoTests.Named<Control>(page, "pnlContent").Visible && sessions == 1, "sessions shown after two reloads: " + sessions);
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

        /// <summary>The processes whose command line names the start file (this test's own).</summary>
        private static List<int> Started(string startFile)
        {
            List<int> found = new List<int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (int.TryParse(Path.GetFileName(dir), out pid) && Cmdline(pid).Contains(startFile))
                {
                    found.Add(pid);
                }
            }
            return found;
        }

        private static string Cmdline(int pid)
        {
            try { return File.ReadAllText("/proc/" + pid + "/cmdline").Replace('\0', ' '); }
            catch (Exception) { return ""; }
        }
    }
}
