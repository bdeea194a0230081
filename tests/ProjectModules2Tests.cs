using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// More modules of a project's detail page, reached as the bidder does: the project manager's page
    /// of a project (266) with the modules of its navigation XML, against a stand-in platform server of the test's own.
    /// </summary>
    public class ProjectModules2Tests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// 投标保证金 (158): an unpaid bond's 上传凭证 takes a proof file (the file dialog) and submits it (the platform's
        /// fileId, the package uploaded, submitBailFeeFileInfo); the reloaded row is under audit and its 支付信息 shows
        /// the status with the proof.
        /// </summary>
        [Fact]
        public void TheBidBondTabUploadsTheProofAndShowsThePayInfo()
        {
            const string bonds = "[{\"Id\":\"d1\",\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"title\":\"第一标段投标保证金\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"price\":\"5000\","
                + "\"bidPriceUnit\":\"元\",\"endTime\":\"2099-06-01 09:00:00\",\"bidCashDepositPayStatus\":\"00\",\"transferTypes\":\"02\",\"status\":\"04\"}]";
            OnTheProjectPage((space, main) =>
            {
                string proof = System.IO.Path.Combine(space.Root, "汇款凭证.png");
                System.IO.File.WriteAllBytes(proof, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "投标保证金" && !t.IsDisposed)) != null, 10000), "no 投标保证金 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                Func<Control> row = () => BiddingInfoTests.All(page).FirstOrDefault(c => c.GetType().Name == "CtrlBidBondItem" && !c.IsDisposed);
                Assert.True(UiThread.PumpUntil(() => row() != null && "00".Equals(BiddingInfoTests.Named<Control>(row(), "lblOper").Tag) && BiddingInfoTests.Named<Control>(row(), "lblOper").Visible, 10000), "no unpaid bond to upload the proof of");

                // 上传凭证 → 取消 ends the dialog so that the main window takes a click again (a tab changes).
                List<string> messages = new List<string>();
                bool cancelled = false;
                Modal(() => UiThread.Raise(BiddingInfoTests.Named<Control>(row(), "lblOper"), "OnClick", EventArgs.Empty), messages, () =>
                {
                    Form submit = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CtrlSubmitBidBond" && f.Visible);
                    if (submit != null && !cancelled)
                    {
                        cancelled = true;
                        submit.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(submit, "btnCancel"), "OnClick", EventArgs.Empty)));
                    }
                    return cancelled && submit == null;
                });
                TabControl tabs = (TabControl)page.Parent;
                int other = tabs.SelectedIndex == 0 ? 1 : 0;
                UiThread.ClickOnScreen(tabs, tabs.GetTabRect(other).Location + new System.Drawing.Size(8, 8));
                Assert.True(UiThread.PumpUntil(() => tabs.SelectedIndex == other, 5000), "after 上传凭证 → 取消 the main window takes no click");
                tabs.SelectedTab = page;

                bool asked = false, sent = false;
                Modal(() => UiThread.Raise(BiddingInfoTests.Named<Control>(row(), "lblOper"), "OnClick", EventArgs.Empty), messages, () =>
                {
                    Form submit = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CtrlSubmitBidBond" && f.Visible);
                    FileDialog open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Namespace == "System.Windows.Forms").Select(DialogOf).FirstOrDefault(d => d != null);
                    if (open != null)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(open)).Text = proof;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(open, new object[] { null, EventArgs.Empty });
                    }
                    else if (submit != null && !asked)
                    {
                        asked = true;
                        submit.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(submit, "lblAddAttachment"), "OnClick", EventArgs.Empty)));
                    }
                    else if (submit != null && !sent && BiddingInfoTests.All(submit).Any(c => c.GetType().Name == "CtrlCertItem"))
                    {
                        sent = true;
                        submit.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(submit, "btnSubmit"), "OnClick", EventArgs.Empty)));
                    }
                    return sent && submit == null;
                });
                Assert.Equal(new[] { "提交成功！" }, messages);
                JObject bond = space.Collection("bidBonds").OfType<JObject>().Single();
                Assert.Equal("02", (string)bond["status"]);
                Assert.Equal(new[] { "汇款凭证.png" }, bond["attachmentListBond"].Select(f => (string)f["name"]));

                // The reloaded row: under audit, 支付信息 shows the status and the proof.
                Assert.True(UiThread.PumpUntil(() => row() != null && "01".Equals(BiddingInfoTests.Named<Control>(row(), "lblOper").Tag) && BiddingInfoTests.Named<Control>(row(), "lblOper").Visible, 10000), "not reloaded as submitted");
                string status = null;
                List<string> shown = null;
                Modal(() => UiThread.Raise(BiddingInfoTests.Named<Control>(row(), "lblOper"), "OnClick", EventArgs.Empty), messages, () =>
                {
                    Form pay = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmShowPayInfo" && f.Visible);
                    if (pay == null)
                        return false;
                    status = BiddingInfoTests.Named<Label>(pay, "lblStatus").Text;
                    shown = BiddingInfoTests.All(pay).Where(c => c.GetType().Name == "CtrlCertItem").Select(c => BiddingInfoTests.Named<Label>(c, "lblCertName").Text).ToList();
                    pay.Close();
                    return true;
                });
                Assert.Equal("审核中！", status);
                Assert.Equal(new[] { "汇款凭证.png" }, shown);
            }, "bidBonds", bonds);
        }

        /// <summary>
        /// 投标保证金 (158): a bond whose amount is the bidding document's (bailPriceInBiddingFile 01, no price of its own) is
        /// listed with one whose price is not a number (待定); its 上传凭证 warns that the price could not be read instead of
        /// failing and opens the upload form.
        /// </summary>
        [Fact]
        public void TheBidBondWhoseAmountIsTheBiddingDocumentsWarnsOnUpload()
        {
            const string bonds = "[{\"Id\":\"d1\",\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"title\":\"第一标段投标保证金\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"price\":\"\","
                + "\"bailPriceInBiddingFile\":\"01\",\"endTime\":\"2099-06-01 09:00:00\",\"bidCashDepositPayStatus\":\"00\",\"transferTypes\":\"02\",\"status\":\"04\"},"
                + "{\"Id\":\"d2\",\"stageId\":\"S9-2\",\"packName\":\"第二标段\",\"title\":\"第二标段投标保证金\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"price\":\"待定\",\"endTime\":\"2099-06-01 09:00:00\"}]";
            OnTheProjectPage((space, main) =>
            {
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "投标保证金" && !t.IsDisposed)) != null, 10000), "no 投标保证金 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                Func<Control> row = () => BiddingInfoTests.All(page).FirstOrDefault(c => c.GetType().Name == "CtrlBidBondItem" && !c.IsDisposed && BiddingInfoTests.Named<Label>(c, "lblName").Text == "第一标段投标保证金");
                Assert.True(UiThread.PumpUntil(() => row() != null && "00".Equals(BiddingInfoTests.Named<Control>(row(), "lblOper").Tag) && BiddingInfoTests.Named<Control>(row(), "lblOper").Visible, 10000), "no unpaid bond to upload the proof of");
                Assert.Contains(BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBidBondItem" && !c.IsDisposed), c => BiddingInfoTests.Named<Label>(c, "lblName").Text == "第二标段投标保证金");

                List<string> messages = new List<string>();
                bool cancelled = false;
                Modal(() => UiThread.Raise(BiddingInfoTests.Named<Control>(row(), "lblOper"), "OnClick", EventArgs.Empty), messages, () =>
                {
                    Form submit = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CtrlSubmitBidBond" && f.Visible);
                    if (submit != null && !cancelled)
                    {
                        cancelled = true;
                        submit.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(submit, "btnCancel"), "OnClick", EventArgs.Empty)));
                    }
                    return cancelled && submit == null;
                });
                Assert.Equal(new[] { "获取价格失败，请重试！" }, messages);
                Assert.True(row() != null && main.Visible, "the bond's page is gone");
            }, "bidBonds", bonds);
        }

        /// <summary>
        /// Runs start (which opens a modal window) with a timer that closes message boxes (their texts into messages)
        /// and calls step until it answers true; fails after 60 s, closing what is open.
        /// </summary>
        internal static void Modal(Action start, List<string> messages, Func<bool> step)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            bool done = false;
            System.Reflection.FieldInfo text = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm").GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == text.DeclaringType && f.Visible).ToList()) { messages.Add((string)text.GetValue(box)); box.Close(); }
                    if (done)
                        return;
                    if (DateTime.Now > until)
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) open.Close();
                        return;
                    }
                    done = step();
                };
                timer.Start();
                start();
                Assert.True(UiThread.PumpUntil(() => done, Math.Max(0, (int)(until - DateTime.Now).TotalMilliseconds)), "not done in time; messages: " + string.Join(" | ", messages) + "; open: " + UiThread.OpenWindows());
            }
        }

        /// <summary>The file dialog whose window the form is (Mono's dialog form keeps its dialog in a field).</summary>
        internal static FileDialog DialogOf(Form form)
        {
            for (Type type = form.GetType(); type != null && type != typeof(Form); type = type.BaseType)
            {
                foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (typeof(FileDialog).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(CommonDialog))
                        return field.GetValue(form) as FileDialog;
                }
            }
            return null;
        }

        /// <summary>
        /// The project manager's window (266) logged in as bidder1, the page of project 009 (two packs) opened as the
        /// bidding list's 查看详情 does; more: the server's further collections (name, JSON).
        /// </summary>
        internal static void OnTheProjectPage(Action<PlatformWorkspace, Form> body, params string[] more)
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"},"
                + "{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"02\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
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
