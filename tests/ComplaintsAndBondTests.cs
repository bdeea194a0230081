using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The project page's complaints (032) and bid bond (158) modules, reached as the bidder does: the
    /// project manager's page of a project (266) with the tabs of its navigation XML, against a stand-in platform
    /// server of the test's own.
    /// </summary>
    public class ComplaintsAndBondTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// 异议与投诉 (032): the answered objection is listed as 已回复 and its reply's files show; one raised there
        /// (the form's fields, an attachment) is sent with its letter and the attachment and listed after it.
        /// </summary>
        [Fact]
        public void TheComplaintsTabRaisesOneWithAnAttachmentListsItAndShowsTheReply()
        {
            OnTheProjectPage((space, manager, main) =>
            {
                File.WriteAllText(Path.Combine(space.Data, "files", "R1"), "%PDF-1.4 reply");
                File.WriteAllText(Path.Combine(space.Data, "files.json"), "[{\"fileId\":\"R1\",\"fileName\":\"答复.pdf\",\"fileMD5\":\""
                    + Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(space.Data, "files", "R1")) + "\"}]");
                File.WriteAllText(Path.Combine(space.Data, "complaints.json"), "[{\"objectionId\":\"C1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"title\":\"评标结果异议\",\"objectionMode\":\"00\","
                    + "\"createTime\":\"2024-05-02 10:00:00\",\"sortNo\":1,\"useStatus\":\"03\",\"receiptAttachmentFileList\":[{\"id\":\"R1\",\"name\":\"答复.pdf\",\"ext\":\"pdf\",\"fileType\":\"00\",\"downloadUrl\":\""
                    + space.Server.BaseUrl + "download?fileId=R1\"},{\"id\":\"R2\",\"name\":\"答复说明.txt\",\"ext\":\"txt\",\"fileType\":\"01\"}]}]");
                manager.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "异议与投诉" && !t.IsDisposed)) != null, 10000), "no 异议与投诉 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                WELRITEC.ComplaintsObjection.FrmComplanintsMain tab = BiddingInfoTests.All(page).OfType<WELRITEC.ComplaintsObjection.FrmComplanintsMain>().Single();
                Func<List<WELRITEC.ComplaintsObjection.Views.CtrlComplaintsObjectionItem>> rows = () => BiddingInfoTests.All(tab).OfType<WELRITEC.ComplaintsObjection.Views.CtrlComplaintsObjectionItem>().ToList();
                Assert.True(UiThread.PumpUntil(() => rows().Count == 1, 10000), "the answered objection is not listed");
                Assert.Equal("已回复", BiddingInfoTests.Named<Label>(rows()[0], "lblUseStatus").Text);

                // 查看: the reply's tab with its attachment.
                List<string> replyFiles = null;
                bool previewed = false;
                Drive<WELRITEC.ComplaintsObjection.Views.FrmSeeObjection>(rows()[0], "lblSeeOver", see =>
                {
                    replyFiles = BiddingInfoTests.All(see).OfType<WELRITEC.Attachment.CtrlAttachmentItem>().Select(c => BiddingInfoTests.Named<Label>(c, "lblName").Text).ToList();
                    previewed = BiddingInfoTests.All(see).OfType<WELRITEC.PDFSignatureLibrary.CtrlPDFPreview>().Any();
                    return replyFiles.Count > 0 && previewed;
                });
                Assert.Equal(new[] { "答复说明.txt" }, replyFiles);
                Assert.True(previewed, "the reply's PDF is not shown");
                // The dialog closed, the page still shows its list.
                Assert.True(UiThread.PumpUntil(() => rows().Count == 1, 10000) && tab.Visible, "the module's page is blank after 查看");

                // 提出异议: the form filled in, an attachment added, sent.
                string attachment = Path.Combine(space.Root, "证明材料.pdf");
                File.WriteAllText(attachment, "%PDF-1.4 proof");
                bool filled = false;
                Drive<WELRITEC.ComplaintsObjection.Views.FrmPutComplaint>(tab, "lblQuestions", put =>
                {
                    if (!filled)
                    {
                        filled = true;
                        BiddingInfoTests.Named<CheckedListBox>(put, "clbPacks").SetItemChecked(0, true);
                        foreach (string name in new[] { "tbxAddress", "tbxLegalRepresentative", "tbxLegalPhone", "tbxLegalEmail", "tbxContact", "tbxPhone", "tbxEmail", "tbxObjectionMatters" })
                            BiddingInfoTests.Named<TextBox>(put, name).Text = "a1@b.cn";
                        BiddingInfoTests.Named<TextBox>(put, "tbxObjectionTitle").Text = "资格审查异议";
                        Assert.True((bool)typeof(WELRITEC.ComplaintsObjection.Views.FrmPutComplaint).GetMethod("AddAttachment", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(put, new object[] { attachment }));
                        BiddingInfoTests.Named<Button>(put, "btnSubmit").PerformClick();
                    }
                    return false;
                });
                Assert.True(UiThread.PumpUntil(() => rows().Count == 2, 10000), "the raised objection is not listed");
                JObject raised = space.Collection("complaints").OfType<JObject>().Single(c => (string)c["title"] == "资格审查异议");
                Assert.Equal("S9-1", (string)raised["stageIds"]);
                Assert.Equal(new[] { "00", "01" }, raised["attachmentFileList"].Select(f => (string)f["fileType"]).OrderBy(t => t));
                Assert.Contains("证明材料.pdf", raised["attachmentFileList"].Select(f => (string)f["name"]));
                Assert.Contains(rows(), r => BiddingInfoTests.Named<Label>(r, "lblTitle").Text == "资格审查异议" && BiddingInfoTests.Named<Label>(r, "lblUseStatus").Text == "未回复");
            });
        }

        /// <summary>
        /// 异议与投诉 (032): an ended objection is listed as 已结束 with its 查看.
        /// </summary>
        [Fact]
        public void TheComplaintsTabListsAnEndedObjectionAsEnded()
        {
            OnTheProjectPage((space, manager, main) =>
            {
                File.WriteAllText(Path.Combine(space.Data, "complaints.json"), "[{\"objectionId\":\"C1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"title\":\"评标结果异议\",\"objectionMode\":\"00\","
                    + "\"createTime\":\"2024-05-02 10:00:00\",\"sortNo\":1,\"useStatus\":\"04\"}]");
                manager.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "异议与投诉" && !t.IsDisposed)) != null, 10000), "no 异议与投诉 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                WELRITEC.ComplaintsObjection.Views.CtrlComplaintsObjectionItem row = null;
                Assert.True(UiThread.PumpUntil(() => (row = BiddingInfoTests.All(page).OfType<WELRITEC.ComplaintsObjection.Views.CtrlComplaintsObjectionItem>().FirstOrDefault()) != null, 10000), "the objection is not listed");
                Assert.Equal("已结束", BiddingInfoTests.Named<Label>(row, "lblUseStatus").Text);
                Assert.True(BiddingInfoTests.Named<Label>(row, "lblSeeOver").Visible, "no 查看");
            });
        }

        /// <summary>
        /// The complaint form's supplier dropdown (032) keeps a set supplier that its list lacks beside the listed one.
        /// </summary>
        [Fact]
        public void TheSupplierDropdownKeepsASetSupplierThatItsListLacks()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form())
                {
                    WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan.MultiSelectDropdown dropdown = new WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan.MultiSelectDropdown();
                    form.Controls.Add(dropdown);
                    form.Show();
                    dropdown.SetDataSource(new List<WELRITEC.ComplaintsObjection.Controllers.SupplierRegisterInfo> { new WELRITEC.ComplaintsObjection.Controllers.SupplierRegisterInfo { SupplierId = "S1", SupplierName = "甲公司" } });
                    dropdown.SetSelectedItems("S1,S9", "甲公司,丙公司");
                    UiThread.Pump(300);
                    Assert.Equal(new[] { "S1", "S9" }, dropdown.SelectedItems.Select(s => s.SupplierId).OrderBy(id => id));
                }
            });
        }

        /// <summary>
        /// 投标保证金 (158): the account's bond of the project (getSupplierBidBondListNew) with its amount and, unpaid, its
        /// deadline and countdown; another bidder's is not listed.
        /// </summary>
        [Fact]
        public void TheBidBondTabListsMyBondWithItsDeadline()
        {
            const string bonds = "[{\"Id\":\"d1\",\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"title\":\"第一标段投标保证金\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"price\":\"5000\",\"bidPriceUnit\":\"元\",\"endTime\":\"2099-06-01 09:00:00\",\"bidCashDepositPayStatus\":\"00\",\"transferTypes\":\"02\"},"
                + "{\"Id\":\"d2\",\"stageId\":\"S9-2\",\"packName\":\"第二标段\",\"title\":\"他人的保证金\",\"userName\":\"bidder2\",\"tenderNoNumber\":\"009\",\"price\":\"3000\",\"endTime\":\"2099-06-01 09:00:00\",\"bidCashDepositPayStatus\":\"00\"}]";
            OnTheProjectPage((space, manager, main) =>
            {
                manager.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "投标保证金" && !t.IsDisposed)) != null, 10000), "no 投标保证金 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                List<Control> rows = null;
                Assert.True(UiThread.PumpUntil(() => (rows = BiddingInfoTests.All(page).Where(c => c.GetType().Name == "CtrlBidBondItem").ToList()).Count > 0
                    && BiddingInfoTests.Named<Label>(rows[0], "lblDeadLine").Text.Length > 3, 10000), "rows: " + (rows == null ? 0 : rows.Count));
                Assert.Single(rows);
                Assert.Equal("第一标段投标保证金", BiddingInfoTests.Named<Label>(rows[0], "lblName").Text);
                Assert.Equal("5000元", BiddingInfoTests.Named<Label>(rows[0], "lblPrice").Text);
                Assert.StartsWith("截止：", BiddingInfoTests.Named<Label>(rows[0], "lblDeadLine").Text);
            }, "bidBonds", bonds);
        }

        /// <summary>
        /// 投标保证金 (158) where the platform masks the bond accounts (bidBond.config hasBidBondShowEncryptionAccountInfo
        /// 01): a bond paid by transfer shows its account masked; clicked, the account asks for the bidder's consent to the
        /// service fee, whose 确定 shows the account in full.
        /// </summary>
        [Fact]
        public void TheBidBondsMaskedAccountShowsInFullOnceTheNoticeIsConfirmed()
        {
            const string bonds = "[{\"Id\":\"d1\",\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"title\":\"第一标段投标保证金\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"price\":\"3000\",\"endTime\":\"2099-06-01 09:00:00\","
                + "\"bidCashDepositPayStatus\":\"00\",\"transferTypes\":\"00\",\"status\":\"04\",\"account\":\"6222020200112233445\",\"accountName\":\"示例保证金专户\",\"bankName\":\"示例银行\"}]";
            OnTheProjectPage((space, manager, main) =>
            {
                manager.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "投标保证金" && !t.IsDisposed)) != null, 10000), "no 投标保证金 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                Func<Control> row = () => BiddingInfoTests.All(page).FirstOrDefault(c => c.GetType().Name == "CtrlBidBondItem" && !c.IsDisposed);
                Assert.True(UiThread.PumpUntil(() => row() != null, 10000), "no bond row");
                Type consts = row().GetType().Assembly.GetType("WELRITEC.BidBond.Common.Consts");
                object settings = consts.GetProperty("Instance").GetValue(null);
                string config = Path.Combine(Path.GetDirectoryName(consts.Assembly.Location), "Config", "bidBond.config");
                string before = File.Exists(config) ? File.ReadAllText(config) : null;
                File.WriteAllText(config, "<configuration><appSettings><add key=\"hasBidBondShowEncryptionAccountInfo\" value=\"01\" /></appSettings></configuration>");
                try
                {
                    consts.GetMethod("NewConfigFileClass").Invoke(settings, null);
                    BiddingInfoTests.All(page).OfType<Form>().First(f => f.GetType().FullName == "WELRITEC.BidBond.View.FrmMain").Refresh();
                    Func<Label> account = () => row() == null ? null : BiddingInfoTests.Named<Label>(row(), "lblAccountInfo");
                    Assert.True(UiThread.PumpUntil(() => account() != null && account().Text.Contains("*"), 10000), "not masked: " + account()?.Text);
                    Assert.Equal("保证金帐号：6*****************5", account().Text);

                    UiThread.Raise(account(), "OnClick", EventArgs.Empty);
                    Form notice = null;
                    Assert.True(UiThread.PumpUntil(() => (notice = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmMsgTip" && f.Visible)) != null, 10000), "no notice");
                    BiddingInfoTests.Named<Button>(notice, "btnOK").PerformClick();
                    Assert.Equal("保证金帐号：6222020200112233445", account().Text);
                }
                finally
                {
                    if (before == null) File.Delete(config); else File.WriteAllText(config, before);
                    consts.GetMethod("NewConfigFileClass").Invoke(settings, null);
                }
            }, "bidBonds", bonds);
        }

        /// <summary>
        /// Clicks a label that opens a modal form of type T and drives that form with step (on the UI thread, until step
        /// answers true or the form closes itself); message boxes are closed and reported; the form is closed after 30 s.
        /// </summary>
        private static void Drive<T>(Control owner, string label, Func<T, bool> step) where T : Form
        {
            List<string> messages = new List<string>();
            DateTime until = DateTime.Now.AddSeconds(30);
            bool done = false;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().ToList()) { messages.Add(box.Text); box.Close(); }
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.IsDisposed);
                    if (form == null)
                        return;
                    if (step(form) || DateTime.Now > until)
                    {
                        done = DateTime.Now <= until;
                        form.Close();
                    }
                };
                timer.Start();
                UiThread.Raise(BiddingInfoTests.Named<Control>(owner, label), "OnClick", EventArgs.Empty);
                timer.Stop();
            }
            Assert.True(done || Application.OpenForms.OfType<T>().All(f => f.IsDisposed || !f.Visible), typeof(T).Name + " not driven in time; messages: " + string.Join(" | ", messages));
            Assert.True(messages.Count == 0, "messages: " + string.Join(" | ", messages));
        }

        /// <summary>
        /// The project manager's window (266) logged in as bidder1 with project 009 (two packs) on the stand-in server;
        /// body opens the project's page (enterDetail) once its data is in place.
        /// </summary>
        private static void OnTheProjectPage(Action<PlatformWorkspace, WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager, Form> body, params string[] more)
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
                    WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager manager = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                    manager.Mount(new PluginHostContext(), Membership.GetIMemberShip());
                    Form main = (Form)manager.MainControl;
                    main.Size = new System.Drawing.Size(1200, 700);
                    main.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                    try
                    {
                        body(space, manager, main);
                    }
                    finally
                    {
                        // The page's loads end while its thread pumps (see ProjectModules5Tests.UntilThePagesLoadsEnd).
                        ProjectModules5Tests.UntilThePagesLoadsEnd(main);
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                        main.Dispose();
                    }
                });
            }
        }
    }
}
