using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using ApplicationConsts = WELRITEC.BaseLibrary.ApplicationConsts;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Modules of a project's detail page, reached as the bidder does: the project manager's page of a
    /// project (266) with the modules of its navigation XML, against a stand-in platform server of the test's own.
    /// </summary>
    public class ProjectModules3Tests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// 远程开标 (188): an opened and confirmed pack's 查看开标结果 opens the opening result (093) for that pack, which
        /// fetches the platform's result (getConfirmBidOpeningResultInfo), downloads its PDF into the project folder and
        /// shows it, without the confirmation countdown.
        /// </summary>
        [Fact]
        public void RemoteOpeningShowsTheOpenedPacksResult()
        {
            const string openings = "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-2\",\"openingStatus\":\"01\",\"supplierOpeningStatus\":\"01\",\"openingResultIsOk\":\"01\",\"bidOpeningResultConfirmStatus\":\"01\"}]";
            const string packs = "[{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\",\"openingTime\":\"2024-05-20 09:30:00\",\"bidDocumentDecryptionMethod\":\"00\",\"isRemoteOpening\":\"1\"}]";
            OnTheProjectPage(packs, (ws, main) =>
            {
                string pdf = (string)typeof(BidOpeningTests).GetMethod("OnePagePdf", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                Directory.CreateDirectory(Path.Combine(ws.Data, "files"));
                File.WriteAllText(Path.Combine(ws.Data, "files", "result-S9-2"), pdf, Encoding.ASCII);
                File.WriteAllText(Path.Combine(ws.Data, "files.json"), new JArray(new JObject
                {
                    ["fileId"] = "result-S9-2", ["fileName"] = "开标记录.pdf", ["fileMD5"] = Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(ws.Data, "files", "result-S9-2"))
                }).ToString(), Encoding.UTF8);
                File.WriteAllText(Path.Combine(ws.Data, "openingResults.json"), new JArray(new JObject
                {
                    ["tenderNoNumber"] = "009", ["stageId"] = "S9-2", ["downUrl"] = ws.Server.BaseUrl + "download?fileId=result-S9-2", ["confirmTime"] = "2099-01-01 00:00:00"
                }).ToString(), Encoding.UTF8);
                TabPage page = Tab(main, "远程开标");
                Control row = null;
                Assert.True(UiThread.PumpUntil(() => (row = BiddingInfoTests.All(page).FirstOrDefault(c => c is WELRITEC.RemoteBidOpening.View.Controls.CtrlOpenItem && !c.IsDisposed)) != null, 30000),
                    "no pack row; the tab shows: " + string.Join(" ", BiddingInfoTests.All(page).Where(c => c.Visible && c is Label && c.Text != "").Select(c => c.Text)) + "; open: " + UiThread.OpenWindows());
                Label link = BiddingInfoTests.Named<Label>(row, "lblOper");
                Assert.Equal("查看开标结果", link.Text);
                DateTime clicked = DateTime.Now.AddSeconds(-1);
                Form result = null;
                MainProgramTests.Answer(() => UiThread.Raise(link, "OnClick", EventArgs.Empty), () =>
                {
                    result = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmBidResultConfirmV2" && f.Visible);
                    return result != null && !MainProgramTests.Find(result, "pnlFormLoading").Visible;
                }, () =>
                {
                    // Downloaded now into the pack's folder of the account's project data.
                    string saved = (string)MainProgramTests.Field(result, "_MainFilePath");
                    Assert.Equal(Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), "009", "S9-2", "confirmFile.pdf").Replace('\\', '/'), saved.Replace('\\', '/'));
                    Assert.True(File.GetLastWriteTime(saved) >= clicked, "not downloaded now: " + saved);
                    Assert.Equal(pdf, File.ReadAllText(saved, Encoding.ASCII));
                    Assert.False(MainProgramTests.Find(result, "ctrlCountdownLimitTime").Visible);
                    result.Close();
                    return true;
                });
            }, "remoteOpenings", openings);
        }

        /// <summary>
        /// 投标保证金 (158): an unpaid bond paid by transfer offers 关联流水, which opens the bank-flow module (258, "BackFlow"):
        /// the account's unused flows; the one chosen is related to the bond (createPayOrderNew), the bond is paid and the list
        /// reloaded.
        /// </summary>
        [Fact]
        public void TheBidBondRelatesABankFlowChosenInTheBankFlowModule()
        {
            const string bonds = "[{\"Id\":\"d1\",\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"title\":\"第一标段投标保证金\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"price\":\"5000\","
                + "\"bidPriceUnit\":\"元\",\"endTime\":\"2099-06-01 09:00:00\",\"bidCashDepositPayStatus\":\"00\",\"transferTypes\":\"03\",\"status\":\"04\"}]";
            const string flows = "[{\"userName\":\"bidder1\",\"id\":\"F1\",\"hstseqnum\":\"000123\",\"payerName\":\"测试投标单位\",\"amount\":\"5000\",\"useStatus\":\"未使用\"},"
                + "{\"userName\":\"bidder1\",\"id\":\"F2\",\"hstseqnum\":\"000456\",\"amount\":\"200\",\"useStatus\":\"已使用\"},{\"userName\":\"bidder2\",\"id\":\"F3\",\"hstseqnum\":\"000789\",\"amount\":\"5000\"}]";
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"}]";
            OnTheProjectPage(packs, (ws, main) =>
            {
                TabPage page = Tab(main, "投标保证金");
                // The list loads more than once (each load makes new rows): 关联流水 is clicked on the row of the last load,
                // again if a later load took that row away before the module's window came up.
                Func<Control> row = () => BiddingInfoTests.All(page).FirstOrDefault(c => c.GetType().Name == "CtrlBidBondItem" && !c.IsDisposed && c.IsHandleCreated);
                Control bonds158 = BiddingInfoTests.All(page).OfType<Form>().Concat(Application.OpenForms.Cast<Form>()).First(f => f.GetType().FullName == "WELRITEC.BidBond.View.FrmMain");
                Func<bool> loaded = () => !(MainProgramTests.Field(bonds158, "threadInit") is System.Threading.Thread t && t.IsAlive) && row() != null && BiddingInfoTests.Named<Control>(row(), "lblBankFlow").Visible;
                Assert.True(UiThread.PumpUntil(loaded, 30000), "no bond to relate a flow to");
                List<string> listed = null, messages = new List<string>();
                bool done = false;
                Control clicked = null;
                Func<Form> flowForm = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "WELRITEC.Order.BankFlow.View.FrmMain" && f.Visible);
                MainProgramTests.Answer(() => Assert.True(UiThread.PumpUntil(() => done, 30000), "not done; messages: " + string.Join(" | ", messages) + "; open: " + UiThread.OpenWindows()), () =>
                {
                    Form flow = flowForm();
                    Boxes(messages);
                    if (flow == null)
                    {
                        if ((clicked == null || clicked.IsDisposed) && loaded())
                        {
                            clicked = row();
                            UiThread.Raise(BiddingInfoTests.Named<Control>(clicked, "lblBankFlow"), "OnClick", EventArgs.Empty);
                        }
                        return false;
                    }
                    ListView list = BiddingInfoTests.Named<ListView>(flow, "olvBankFlow");
                    listed = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                    list.Items[0].Selected = true;
                    flow.BeginInvoke((MethodInvoker)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(flow, "btnOk"), "OnClick", EventArgs.Empty)));
                    return true;
                }, () =>
                {
                    Boxes(messages);
                    return done = flowForm() == null;
                });
                Assert.Equal(new[] { "000123" }, listed);
                Assert.Equal(new[] { "关联流水成功！" }, messages);
                Assert.True(main.Enabled, "the windows the flow's dialog disabled stay so");
                // The list reloaded: the paid bond offers 关联流水 no more (a box the reload puts up is told, not left up).
                using (Timer boxes = new Timer { Interval = 300 })
                {
                    boxes.Tick += (s, e) => Boxes(messages);
                    boxes.Start();
                    Assert.True(UiThread.PumpUntil(() => row() != null && !BiddingInfoTests.Named<Control>(row(), "lblBankFlow").Visible, 30000), "not reloaded as paid; messages: " + string.Join(" | ", messages));
                }
                Assert.Equal(new[] { "关联流水成功！" }, messages);
                Assert.Equal("已使用", (string)ws.Collection("bankFlows").OfType<JObject>().Single(f => (string)f["id"] == "F1")["useStatus"]);
                Assert.Equal("01", (string)ws.Collection("bidBonds").OfType<JObject>().Single()["bidCashDepositPayStatus"]);
            }, "bidBonds", bonds, "bankFlows", flows);
        }

        /// <summary>The boxes already told (one closed on its own thread is up a moment longer).</summary>
        private static readonly HashSet<Form> Told = new HashSet<Form>();

        /// <summary>Closes the message boxes that are up, their texts into messages.</summary>
        private static void Boxes(List<string> messages)
        {
            FieldInfo text = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == text.DeclaringType && f.Visible && !f.IsDisposed && Told.Add(f)).ToList())
            {
                messages.Add((string)text.GetValue(box));
                // A box a worker of the page put up runs on that worker's thread: it is closed there.
                if (box.InvokeRequired)
                    box.BeginInvoke((MethodInvoker)box.Close);
                else
                    box.Close();
            }
        }

        private static TabPage Tab(Form main, string text)
        {
            TabPage page = null;
            Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == text && !t.IsDisposed)) != null, 30000), "no tab " + text);
            ((TabControl)page.Parent).SelectedTab = page;
            return page;
        }

        /// <summary>
        /// The project manager's window (266) logged in as bidder1, the page of project 009 (its packs given) opened as
        /// the bidding list's 查看详情 does; more: the server's further collections (name, JSON).
        /// </summary>
        private static void OnTheProjectPage(string packs, Action<PlatformWorkspace, Form> body, params string[] more)
        {
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"isRemoteOpening\":\"1\",\"packInfoList\":" + packs + "}]";
            using (PlatformWorkspace space = new PlatformWorkspace(new[] { "users", Users, "projects", projects }.Concat(more).ToArray()))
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
