using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.FrmMessageBox;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using WELRITEC.ProcurementChangeBulletion.View;
using WELRITEC.ProcurementOrderManagement.View;
using Newtonsoft.Json.Linq;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;
using NonTenderCtrlCanJoin = WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi.CtrlCanJoin;
using NonTenderCtrlRecent = WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi.CtrlRecent;

namespace Enterprise.Tests
{
    /// <summary>
    /// 招采项目 (192) from the main window (251) after log-in: its navigation's sections (projects
    /// to join, recent ones, 261's change bulletins, 264's orders), and a non-tender project entered
    /// from its list, which the main window hands to the non-tender project manager (267) with the
    /// modules of its procurement method (268: 265's project detail, 262's procurement files, 263's notices).
    /// </summary>
    public class ProcurementTests : IDisposable
    {
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");
        private readonly MainProgramTests _env = new MainProgramTests();

        public ProcurementTests()
        {
            Write("nonTenderProjects", @"[
 {""tenderId"":""N1"",""tenderNo"":""CG-1"",""tenderNoNumber"":""CG-1"",""tenderName"":""办公用品采购"",""tenderMethod"":""11"",""CategoryType"":""00"",""packId"":""P1"",""bizId"":""B1"",""procfileId"":""PF1"",""fileTypeContent"":""cg.cgwj"",""fileTypeAttment"":""cg.fj""},
 {""tenderId"":""N2"",""tenderNo"":""CG-2"",""tenderNoNumber"":""CG-2"",""tenderName"":""车辆维修服务"",""tenderMethod"":""13"",""packId"":""P2"",""bizId"":""B2""}]");
            Write("procurementBulletins", @"[{""packId"":""P1"",""bizId"":""B1"",""title"":""办公用品采购询价公告"",""tenderNo"":""CG-1"",""tenderName"":""办公用品采购"",""buyersName"":""示例采购人"",""quoteEndTime"":""2026-04-01 09:00:00"",""contentText"":""<p>询价</p>"",
  ""changeInfoList"":[{""bizId"":""B1C"",""title"":""办公用品采购变更公告"",""relDate"":""2026-03-01 09:00:00"",""quoteEndTime"":""2026-04-08 09:00:00""}]}]");
            Write("procurementFiles", @"[{""fileId"":""F1"",""title"":""采购需求"",""extend"":""pdf"",""fileType"":""cg.cgwj"",""bizId"":""PF1""}]");
            Directory.CreateDirectory(Path.Combine(_env._data, "files"));
            File.WriteAllText(Path.Combine(_env._data, "files", "F1"), "%PDF-1.4 采购需求");
            Write("procurementNotices", @"[
 {""noticeId"":""NT1"",""packId"":""P1"",""userName"":""bidder1"",""supplierId"":""S1"",""winningResultId"":""W1"",""noticeTitle"":""成交通知书"",""sendTime"":""2026-03-05 10:00:00"",""noticeContext"":""<p>成交</p>""},
 {""noticeId"":""NT2"",""packId"":""P1"",""userName"":""other"",""supplierId"":""S2"",""winningResultId"":""W1"",""noticeTitle"":""他人的通知书"",""sendTime"":""2026-03-05 10:00:00""}]");
            Write("changeBulletins", @"[
 {""packId"":""P1"",""bizId"":""B1"",""userName"":""bidder1"",""tenderNo"":""CG-1"",""tenderName"":""办公用品采购变更公告"",""tenderMethod"":""11"",""relDate"":""2026-03-01 09:00:00"",""contentText"":""<p>报价截止时间延后</p>""},
 {""packId"":""P2"",""bizId"":""B2"",""userName"":""bidder1"",""tenderNo"":""CG-2"",""tenderName"":""车辆维修服务变更公告"",""tenderMethod"":""13"",""relDate"":""2026-03-02 09:00:00""}]");
            Write("procurementOrders", @"[
 {""id"":""O1"",""userName"":""bidder1"",""orderCode"":""DD-1"",""orderName"":""办公用品订单"",""orderStatus"":""04"",""createTime"":""" + Today + @" 09:00:00""},
 {""id"":""O2"",""userName"":""other"",""orderCode"":""DD-2"",""orderName"":""他人的订单"",""orderStatus"":""04"",""createTime"":""" + Today + @" 10:00:00""}]");
            M.SetCloseAction("Exit");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        private void Write(string collection, string json)
        {
            File.WriteAllText(Path.Combine(_env._data, collection + ".json"), json, Encoding.UTF8);
        }

        /// <summary>
        /// The main window, 招采项目 opened in it at the section enName (the "jump" a link of the home
        /// page sends), and the module that section shows.
        /// </summary>
        private static void WithProcurement(Action<FrmMain, Control> body)
        {
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000));
                    // Its button in the top panel.
                    main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_biddingandprocurementproject" });
                    Control plugin = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_biddingandprocurementproject").MainControl;
                    Assert.Same(M.Field(main, "pnlMain"), plugin.Parent);
                    body(main, plugin);
                    UiThread.Pump(500);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// Clicks the section enName in 招采项目's navigation and returns the module it shows.
        /// </summary>
        private static T Section<T>(Control plugin, string enName) where T : Control
        {
            ObjectListView navi = (ObjectListView)M.Find(plugin, "tlvCategory");
            int row = Enumerable.Range(0, navi.GetItemCount()).Single(i => ((WELRITEC.BiddingProject.BLL.Model.MainNavi)navi.GetModelObject(i)).EnName == enName);
            ClickCell(navi, row, 0);
            T section = null;
            Assert.True(UiThread.PumpUntil(() => (section = M.Find(plugin, "pnlContent").Controls.OfType<T>().FirstOrDefault(c => c.Visible)) != null, 30000));
            return section;
        }

        private static void ClickCell(ObjectListView list, int row, int column)
        {
            System.Drawing.Rectangle cell = list.GetCellBounds(list.GetItem(row), column);
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The pointer over the row, the row selected by the press (Mono's list selects on the
            // window's own mouse message, which a raised event does not send), the click.
            UiThread.Raise(list, "OnMouseMove", at);
            list.SelectedIndex = row;
            UiThread.Raise(list, "OnMouseDown", at);
            UiThread.Raise(list, "OnMouseUp", at);
        }

        [Fact]
        public void TheNavigationOpensItsSectionsAChangeBulletinAndTheOrders()
        {
            WithProcurement((main, plugin) =>
            {
                NonTenderCtrlCanJoin canJoin = Section<NonTenderCtrlCanJoin>(plugin, "MyProject");
                ObjectListView projects = (ObjectListView)M.Find(canJoin, "tlvList");
                Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == 2, 30000));
                // A click on the navigation's empty part keeps its section chosen.
                ObjectListView navi = (ObjectListView)M.Find(plugin, "tlvCategory");
                object chosen = navi.SelectedObject;
                UiThread.ClickOnScreen(navi, new System.Drawing.Point(10, navi.ClientSize.Height - 10));
                UiThread.Pump(1000);
                Assert.Same(chosen, Assert.Single(navi.SelectedObjects));
                // A keyword searched lists the projects holding it (kept for every list: searched back to none).
                Control search = M.Find(canJoin, "ctrlSearch1");
                foreach (string keyword in new[] { "CG-2", "" })
                {
                    search.Controls.OfType<TextBox>().Single().Text = keyword;
                    UiThread.Raise(search.Controls.OfType<Label>().Single(), "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == (keyword == "" ? 2 : 1), 30000), keyword);
                }

                FrmChangeBulletin bulletins = Section<FrmChangeBulletin>(plugin, "ChangeBidding");
                Assert.False(canJoin.Visible);
                ObjectListView list = (ObjectListView)M.Find(bulletins, "olvShowList");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2, 30000));
                int row = Enumerable.Range(0, 2).Single(i => ((WELRITEC.ProcurementChangeBulletion.Model.ProjectListDesc)list.GetModelObject(i)).BizId == "B1");
                ClickCell(list, row, 0);
                Control shown = M.Find(bulletins, "pnlShowBulletin");
                Assert.True(UiThread.PumpUntil(() => shown.Visible && M.Find(bulletins, "lblBack").Visible, 30000));
                Assert.Empty(shown.Controls.OfType<WELRITEC.FormBase.Controls.CtrlNetWarn>());

                FrmOrderManagement orders = Section<FrmOrderManagement>(plugin, "OrderInfo");
                ObjectListView orderList = (ObjectListView)M.Find(orders, "OlvOrderList");
                Assert.True(UiThread.PumpUntil(() => orderList.GetItemCount() == 1, 30000));
                Assert.Equal("O1", ((WELRITEC.ProjectManager.NonTender.Models.OrderInfo)orderList.GetModelObject(0)).Id);
            });
        }

        /// <summary>
        /// A search kept while a box opens and closes; one that finds nothing shows the warning, whose 刷新
        /// empties the search box and lists every project again.
        /// </summary>
        [Fact]
        public void TheRetryOfASearchThatFoundNothingListsEveryProjectAgain()
        {
            WithProcurement((main, plugin) =>
            {
                NonTenderCtrlCanJoin canJoin = Section<NonTenderCtrlCanJoin>(plugin, "MyProject");
                ObjectListView projects = (ObjectListView)M.Find(canJoin, "tlvList");
                Control search = M.Find(canJoin, "ctrlSearch1");
                TextBox box = search.Controls.OfType<TextBox>().Single();
                Action<string> find = keyword =>
                {
                    box.Text = keyword;
                    UiThread.Raise(search.Controls.OfType<Label>().Single(), "OnClick", EventArgs.Empty);
                };
                find("CG-2");
                Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == 1, 30000));
                using (Form other = new Form())
                    M.Answer(() => other.ShowDialog(), () => { if (!other.Visible) return false; other.Close(); return true; });
                UiThread.Pump(1000);
                Assert.Equal(new object[] { "CG-2", 1 }, new object[] { box.Text, projects.GetItemCount() });
                find("CG-9");
                Control panel = M.Find(canJoin, "pnlMain");
                Assert.True(UiThread.PumpUntil(() => panel.Controls.OfType<WELRITEC.FormBase.Controls.CtrlNetWarn>().Any(), 30000));
                UiThread.Raise(M.Find(panel.Controls.OfType<WELRITEC.FormBase.Controls.CtrlNetWarn>().Single(), "button1"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == 2 && box.Text == "", 30000), box.Text);
            });
        }

        [Fact]
        public void ANonTenderProjectOpensWithItsNoticesAndProcurementFiles()
        {
            WithProcurement((main, plugin) =>
            {
                NonTenderCtrlCanJoin canJoin = Section<NonTenderCtrlCanJoin>(plugin, "MyProject");
                ObjectListView projects = (ObjectListView)M.Find(canJoin, "tlvList");
                Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == 2, 30000), "wait 1");
                int row = Enumerable.Range(0, 2).Single(i => ((WELRITEC.ProjectManager.NonTender.Models.NonTenderTenderProjectPacks)projects.GetModelObject(i)).PackId == "P1");
                ClickCell(projects, row, 0);

                // The main window hands the project to the non-tender project manager, with the
                // modules of its procurement method (11).
                Control manager = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_projectmanager_nontender").MainControl;
                TabControl tabs = (TabControl)M.Find(manager, "tabModules");
                Assert.True(UiThread.PumpUntil(() => manager.Visible && tabs.TabPages.Count == 4, 30000), "wait 2");
                Assert.Equal("[CG-1]办公用品采购", M.Find(manager, "lblTitle").Text);
                Assert.Equal(new[] { "项目详情", "采购文件", "报价", "通知书" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                // The project's bulletin and its change, as title tabs (on the page's detail as it is now:
                // the modules are made again when the project is entered again).
                Control detail = null, titles = null;
                Assert.True(UiThread.PumpUntil(() => (detail = tabs.TabPages.Count == 0 ? null : tabs.TabPages[0].Controls.Cast<Control>().SingleOrDefault(c => c.GetType().Name == "FrmBulletinDetail" && !c.IsDisposed)) != null
                    && (titles = M.Find(detail, "flpBiddingList")).Controls.Count == 2, 30000),
                    "wait 3: " + (titles == null ? "no detail" : titles.Controls.Count + " titles (" + string.Join(", ", titles.Controls.Cast<Control>().Select(c => c.Name)) + ")"));
                Assert.Equal(new[] { "B1", "B1C" }, titles.Controls.Cast<Control>().Select(c => c.Name));
                // The change clicked: its quote deadline in the time panel, the titles kept.
                UiThread.Raise(titles.Controls["B1C"], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Control times = M.Find(detail, "pnlTimeItem");
                Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.All(times).Any(c => c.Text == "2026-04-08 09:00"), 30000), "the change's deadline");
                Assert.Equal(2, titles.Controls.Count);

                // The modules come from their files by path (268), a copy of their own: found by name.
                Control notices = tabs.TabPages[3].Controls.Cast<Control>().Single(c => c.GetType().Name == "FrmNoticeMain");
                ObjectListView noticeList = (ObjectListView)M.Find(notices, "OlvNoticeList");
                Assert.True(UiThread.PumpUntil(() => noticeList.GetItemCount() == 1, 30000), "wait 4");

                // The procurement file downloads into the project's folder.
                Control files = tabs.TabPages[1].Controls.Cast<Control>().Single(c => c.GetType().Name == "FrmProcurementFilesMain");
                Control item = null;
                Assert.True(UiThread.PumpUntil(() => (item = M.Find(files, "pnlShowMain").Controls.Cast<Control>().FirstOrDefault(c => c.GetType().Name == "CtrlProcurementFileItem")) != null, 30000), "wait 5");
                Label look = (Label)item.GetType().GetMethod("CtrlLook").Invoke(item, null);
                Assert.Equal("下载", look.Text);
                Assert.InRange(look.Right, 1, item.ClientSize.Width);
                UiThread.Raise(look, "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => look.Text == "打开", 30000), look.Text);
                Assert.Equal("%PDF-1.4 采购需求", File.ReadAllText((string)M.Field(item, "_pathFile")));

                // The project entered is among the recent ones (招采项目 shown again).
                main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_biddingandprocurementproject" });
                NonTenderCtrlRecent recent = Section<NonTenderCtrlRecent>(plugin, "Recent");
                ObjectListView recentList = (ObjectListView)M.Find(recent, "tlvList");
                Assert.True(UiThread.PumpUntil(() => recentList.GetItemCount() == 1, 30000), "wait 6");
            });
        }

        /// <summary>
        /// The project P1's page: an attached file alone is listed among its procurement files, and
        /// its bulletin's attachment stays when the change's title is clicked.
        /// </summary>
        [Fact]
        public void AnAttachedFileIsListedAndTheAttachmentsStayWhenATitleIsClicked()
        {
            Write("procurementFiles", @"[{""fileId"":""F2"",""title"":""附件清单"",""extend"":""pdf"",""fileType"":""cg.fj"",""bizId"":""PF1""}]");
            Write("procurementBulletins", @"[{""packId"":""P1"",""bizId"":""B1"",""title"":""办公用品采购询价公告"",""attachmentList"":[{""id"":""A1"",""name"":""报价单"",""ext"":""pdf""}],
  ""changeInfoList"":[{""bizId"":""B1C"",""title"":""办公用品采购变更公告""}]}]");
            WithProcurement((main, plugin) =>
            {
                ObjectListView projects = (ObjectListView)M.Find(Section<NonTenderCtrlCanJoin>(plugin, "MyProject"), "tlvList");
                Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == 2, 30000));
                ClickCell(projects, Enumerable.Range(0, 2).Single(i => ((WELRITEC.ProjectManager.NonTender.Models.NonTenderTenderProjectPacks)projects.GetModelObject(i)).PackId == "P1"), 0);
                TabControl tabs = (TabControl)M.Find(SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_projectmanager_nontender").MainControl, "tabModules");
                Control detail = null;
                Assert.True(UiThread.PumpUntil(() => tabs.TabPages.Count == 4 && (detail = tabs.TabPages[0].Controls.Cast<Control>().SingleOrDefault(c => c.GetType().Name == "FrmBulletinDetail" && !c.IsDisposed)) != null
                    && M.Find(detail, "flpBiddingList").Controls.Count == 2 && M.Find(detail, "flpAttachments").Controls.Count == 1, 30000), "the bulletin and its attachment");
                UiThread.Raise(M.Find(detail, "flpBiddingList").Controls["B1C"], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                UiThread.Pump(1000);
                Assert.Single(M.Find(detail, "flpAttachments").Controls);

                Control files = tabs.TabPages[1].Controls.Cast<Control>().Single(c => c.GetType().Name == "FrmProcurementFilesMain");
                Assert.True(UiThread.PumpUntil(() => M.Find(files, "pnlShowMain").Controls.Cast<Control>().Any(c => c.GetType().Name == "CtrlProcurementFileItem"), 30000), "the attached file");
            });
        }

        /// <summary>
        /// 254's quote in the project P1: a price entered in its lines' grid; submitting with a line
        /// unpriced is refused naming the line (nothing sent); with both priced the quote is saved
        /// with the prices, then submitted through its sealing window without a seal (confirmed); the quotation sheet keeps its
        /// values in their columns.
        /// </summary>
        [Fact]
        public void TheQuoteRefusesAnEmptyPriceAndSavesThePricesEntered()
        {
            string end = DateTime.Now.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");
            Write("nonTenderStages", @"[{""packId"":""P1"",""id"":""ST1"",""stageId"":""ST1"",""tenderId"":""N1"",""stageNo"":""1"",""quoteEndTime"":""" + end + @""",""isLast"":""01""}]");
            Write("nonTenderOffers", @"[{""userName"":""bidder1"",""supplierId"":""S1"",""supplierName"":""示例供应商"",""linker"":""张三"",""linkerEmail"":""zs@example.com"",""offerId"":""OF1"",""packId"":""P1"",""tenderId"":""N1"",""stageId"":""ST1"",""tenderMethod"":""11"",""quoteEndTime"":""" + end + @""",""useStatus"":""00"",""isUploadReplyFile"":""02"",
  ""offerDetailList"":[{""id"":""L1"",""offerId"":""OF1"",""purchaseNo"":""1"",""productName"":""打印纸"",""quantity"":""2""},{""id"":""L2"",""offerId"":""OF1"",""purchaseNo"":""2"",""productName"":""墨盒"",""quantity"":""3""}]}]");
            string said = null, asked = null;
            WithProcurement((main, plugin) =>
            {
                NonTenderCtrlCanJoin canJoin = Section<NonTenderCtrlCanJoin>(plugin, "MyProject");
                ObjectListView projects = (ObjectListView)M.Find(canJoin, "tlvList");
                Assert.True(UiThread.PumpUntil(() => projects.GetItemCount() == 2, 30000));
                ClickCell(projects, Enumerable.Range(0, 2).Single(i => ((WELRITEC.ProjectManager.NonTender.Models.NonTenderTenderProjectPacks)projects.GetModelObject(i)).PackId == "P1"), 0);
                Control manager = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_projectmanager_nontender").MainControl;
                TabControl tabs = (TabControl)M.Find(manager, "tabModules");
                Assert.True(UiThread.PumpUntil(() => manager.Visible && tabs.TabPages.Count == 4, 30000), "project page tabs: " + tabs.TabPages.Count);
                tabs.SelectedIndex = 2;
                Control quote = tabs.TabPages[2].Controls.Cast<Control>().Single(c => c.GetType().FullName == "WELRITEC.NonTenderQuotedPrice.FrmMain");
                ObjectListView lines = null;
                Assert.True(UiThread.PumpUntil(() => (lines = quote.Controls.Find("olvSubjectInfo", true).FirstOrDefault() as ObjectListView) != null && lines.GetItemCount() == 2, 30000), "quote lines: " + lines?.GetItemCount());
                int price = Enumerable.Range(0, lines.Columns.Count).Single(i => lines.GetColumn(i).AspectName == "TaxUnitPrice");
                Action<int, string> enter = (row, text) =>
                {
                    lines.StartCellEdit(lines.GetItem(row), price);
                    lines.Controls.OfType<TextBox>().Single().Text = text;
                    lines.FinishCellEdit();
                };
                enter(0, "12.5");
                Control submit = M.Find(quote, "lblSubmit");
                // Taken before the click: the reload after the box may end before the box's answer returns.
                object first = lines.GetModelObject(0);
                M.Answer(() => UiThread.Raise(submit, "OnClick", EventArgs.Empty), () =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (box == null) return false;
                    said = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                    return true;
                });
                // Under Mono the message box refreshes its owner, the page, which loads the quote again.
                Assert.True(UiThread.PumpUntil(() => lines.GetItemCount() == 2 && lines.GetModelObject(0) != first && !M.Find(quote, "pnlFormLoading").Visible, 30000), "quote not reloaded after the refusal: " + said);
                enter(0, "12.5");
                enter(1, "8");
                Assert.Equal("49.000000", M.Find(quote, "labOfferTotal").Text);
                UiThread.Raise(M.Find(quote, "lblSave"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => Offer()["offerTotal"] != null, 30000));
                Assert.Equal("00", (string)Offer()["useStatus"]);

                // Submitted: the quotation sheet built, its sealing window's 提交 answered yes to "no seal, go on?".
                Assert.True(UiThread.PumpUntil(() => !M.Find(quote, "panSubLoading").Visible && submit.Enabled, 30000));
                Form sealing = null;
                bool closed = false;
                M.Answer(() =>
                {
                    UiThread.Raise(submit, "OnClick", EventArgs.Empty);
                    UiThread.PumpUntil(() => closed, 40000);
                }, () =>
                {
                    Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmSubmitPrice");
                    if (shown == null) return false;
                    shown.BeginInvoke((MethodInvoker)(() => UiThread.Raise(M.Find(shown, "lblSubmitPrice"), "OnClick", EventArgs.Empty)));
                    sealing = shown;
                    return true;
                }, () =>
                {
                    FrmMessage box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                    if (box == null) return false;
                    asked = M.Find(box, "label1").Text;
                    box.DialogResult = DialogResult.Yes;
                    return true;
                }, () => closed = !sealing.Visible);
                UiThread.Pump(1000);
            });
            Assert.Equal("报价物资明细行项目编号“2”的报价不能为空，请点击进行填写。", said);
            Assert.Equal("文件还没有签章，是否继续？", asked);
            JObject offer = Offer();
            Assert.Equal(new[] { "12.5", "8" }, offer["offerDetailList"].Select(l => (string)l["taxUnitPrice"]));
            Assert.Equal("01", (string)offer["useStatus"]);
            Assert.Equal("P1", (string)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "nonTenderOfferRecords.json"))).Single()["packId"]);

            // The quotation sheet: the first line's quantity stands under 数量 (the nearest caption).
            string sheet = Directory.GetFiles(_env._work, "offerPriceFile.pdf", SearchOption.AllDirectories).Single();
            System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-bbox \"" + sheet + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            var words = System.Text.RegularExpressions.Regex.Matches(text.StandardOutput.ReadToEnd(), "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\" xMax=\"([0-9.]+)\"[^>]*>([^<]*)<").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => new { X = (double.Parse(m.Groups[1].Value) + double.Parse(m.Groups[3].Value)) / 2, Y = double.Parse(m.Groups[2].Value), Right = double.Parse(m.Groups[3].Value), Text = m.Groups[4].Value }).ToList();
            var caption = words.Single(w => w.Text == "数量");
            var quantity = words.Where(w => w.Text == "2" && w.Y > caption.Y).OrderBy(w => w.Y).First();
            Assert.Equal("数量", words.Where(w => new[] { "序号", "物资描述", "数量", "计量单" }.Contains(w.Text)).OrderBy(w => System.Math.Abs(w.X - quantity.X)).First().Text);
            // The first line's total (its cell fits its text to the cell's 19 mm) ends within the cell under 含税总价.
            Assert.True(words.Single(w => w.Text == "25.000000").Right <= words.Single(w => w.Text == "含税总").X + 19 / 25.4 * 72 / 2, "the total runs past its cell");
        }

        private JObject Offer()
        {
            return (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "nonTenderOffers.json")))[0];
        }
    }
}
