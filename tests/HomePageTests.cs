using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using WELRITEC.PlatFormPlugin;
using WELRITEC.ProcurementChangeBulletion.View;
using WELRITEC.ProcurementOrderManagement.View;
using WELRITEC.RecentMessages.View.Controls;
using Xunit;
using Cart = WELRITEC.ShoppingCartAndOrder;
using Goods = System.Collections.Generic.List<WELRITEC.ShoppingCartAndOrderService.ShoppingCartGoods>;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The home page (024) in the main window (251) after log-in, against the stand-in server: its
    /// lists, its modules (IPlatFormPlugin: 047's recent messages, 261's change bulletins, 264's
    /// orders, on the non-tender platform's page) and the help centre plugin (178).
    /// </summary>
    public class HomePageTests : IDisposable
    {
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        private readonly MainProgramTests _env = new MainProgramTests();

        public HomePageTests()
        {
            Write("mailToasts", @"[
 {""id"":""T1"",""userName"":""bidder1"",""title"":""投标保证金已到账"",""mailContent"":""办公楼改造工程的投标保证金已到账。"",""createTime"":""2026-03-01 09:00:00"",""mailType"":""01"",""mailSourceType"":""01"",""viewState"":""00""},
 {""id"":""T2"",""userName"":""bidder1"",""title"":""开标提醒"",""mailContent"":""道路养护采购将于明日开标。"",""createTime"":""2026-03-02 09:00:00"",""mailType"":""02"",""mailSourceType"":""02"",""mailSourceName"":""示例招标人"",""viewState"":""00""},
 {""id"":""T3"",""userName"":""other"",""title"":""他人的消息"",""createTime"":""2026-03-03 09:00:00"",""viewState"":""00""}]");
            Write("changeBulletins", @"[
 {""packId"":""P1"",""bizId"":""B1"",""userName"":""bidder1"",""tenderNo"":""CG-1"",""tenderName"":""办公用品采购变更公告"",""tenderMethod"":""11"",""projectBuyersName"":""示例采购人"",""quoteEndTime"":""2026-04-01 09:00:00"",""relDate"":""2026-03-01 09:00:00""},
 {""packId"":""P2"",""bizId"":""B2"",""userName"":""bidder1"",""tenderNo"":""CG-2"",""tenderName"":""车辆维修服务变更公告"",""tenderMethod"":""13"",""projectBuyersName"":""示例采购人"",""quoteEndTime"":""2026-04-02 09:00:00"",""relDate"":""2026-03-02 09:00:00""},
 {""packId"":""P3"",""bizId"":""B3"",""userName"":""other"",""tenderNo"":""CG-3"",""tenderName"":""他人的变更公告"",""relDate"":""2026-03-03 09:00:00""}]");
            Write("procurementOrders", @"[
 {""id"":""O1"",""userName"":""bidder1"",""orderCode"":""DD-1"",""orderName"":""办公用品订单"",""purchaseDepartName"":""示例采购人"",""orderTotalMoney"":""1200"",""orderStatus"":""04"",""createTime"":""" + Today + @" 09:00:00""},
 {""id"":""O2"",""userName"":""bidder1"",""orderCode"":""DD-2"",""orderName"":""车辆维修订单"",""purchaseDepartName"":""示例采购人"",""orderTotalMoney"":""800"",""orderStatus"":""04"",""createTime"":""" + Today + @" 10:00:00""},
 {""id"":""O3"",""userName"":""bidder1"",""orderCode"":""DD-3"",""orderName"":""已接订单"",""orderStatus"":""09"",""createTime"":""" + Today + @" 11:00:00""},
 {""id"":""O4"",""userName"":""other"",""orderCode"":""DD-4"",""orderName"":""他人的订单"",""orderStatus"":""04"",""createTime"":""" + Today + @" 08:00:00""}]");
            Write("orderProducts", @"[{""orderId"":""O1"",""productName"":""打印纸"",""quantity"":""20"",""unit"":""箱"",""unitPrice"":""60""}]");
            M.SetCloseAction("Exit");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        private void Write(string collection, string json)
        {
            File.WriteAllText(Path.Combine(_env._data, collection + ".json"), json, Encoding.UTF8);
        }

        private JObject Stored(string collection, string field, string value)
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(_env._data, collection + ".json"))).OfType<JObject>().Single(o => (string)o[field] == value);
        }

        /// <summary>
        /// Opens the main window logged in on the non-tender platform (ProjectManagerModule 01), whose
        /// home page holds the module in its right-hand tabs; the module's tab is clicked (it loads),
        /// then runs the body.
        /// </summary>
        private void OnHomePage<T>(string tab, Action<T> body) where T : Control, IPlatFormPlugin
        {
            WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("ProjectManagerModule", "01");
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "main window");
                    Assert.Equal("welritec_homepage", SmartPluginLoader.PluginList[0].AppId);
                    Control home = SmartPluginLoader.PluginList[0].MainControl;
                    T module = ((System.Collections.Generic.List<IPlatFormPlugin>)M.Field(home, "iPlatFormPlugins")).OfType<T>().Single();
                    Control title = home.Controls.Find("lblTitle", true).Single(l => l.Text == tab);
                    UiThread.Raise(title, "OnClick", EventArgs.Empty);
                    body(module);
                    // Loads still on their pool threads end before the window closes.
                    UiThread.Pump(500);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        private static ObjectListView List(Control module, string name)
        {
            return (ObjectListView)M.Find(module, name);
        }

        private static void ClickCell(ObjectListView list, int row, int column)
        {
            Rectangle cell = list.GetCellBounds(list.GetItem(row), column);
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            UiThread.Raise(list, "OnMouseDown", at);
            UiThread.Raise(list, "OnMouseUp", at);
        }

        /// <summary>
        /// Recent messages: the account's messages, newest first; one opened shows its title and
        /// content, and the platform has it read when the list comes back.
        /// </summary>
        [Fact]
        public void RecentMessagesListTheAccountsMessagesAndOpenOne()
        {
            OnHomePage<RecentMessagesCtrl>("最近消息", module =>
            {
                ObjectListView list = List(module, "olvRecentMessage");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2, 10000));
                Assert.Equal(new[] { "开标提醒", "投标保证金已到账" }, Enumerable.Range(0, 2).Select(i => list.GetItem(i).SubItems[1].Text));

                string title = null, content = null;
                M.Answer(() => ClickCell(list, 0, 1),
                    () =>
                    {
                        Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f is FrmShowSingleMessage);
                        if (shown == null)
                            return false;
                        title = M.Find(shown, "lblTitle").Text;
                        content = M.Find(shown, "txtContent").Text;
                        shown.Close();
                        return true;
                    });
                Assert.Equal("开标提醒", title);
                Assert.Equal("道路养护采购将于明日开标。", content);
                Assert.Equal("01", (string)Stored("mailToasts", "id", "T2")["viewState"]);
                // The list loads again (on a pool thread) and shows the message read. Under Mono the
                // dialog also refreshes its owner, this list, whose Refresh loads it too: all loads end
                // before the page closes.
                Assert.True(UiThread.PumpUntil(() => !M.Find(module, "pnlFormLoading").Visible && list.GetItemCount() == 2
                    && ((WELRITEC.MessageCenterService.Models.OlvShowMessageInfo)list.GetModelObject(0)).viewState == "01", 10000));
                UiThread.Pump(500);
            });
        }

        /// <summary>
        /// Recent messages: a load that fails shows the network warning; once the host refreshes
        /// the module and the load succeeds, the list shows without the warning.
        /// </summary>
        [Fact]
        public void RecentMessagesWarningGoesWhenARefreshLoads()
        {
            string messages = File.ReadAllText(Path.Combine(_env._data, "mailToasts.json"), Encoding.UTF8);
            Write("mailToasts", "not json");
            OnHomePage<RecentMessagesCtrl>("最近消息", module =>
            {
                Control panel = M.Find(module, "pnlCtrl");
                Assert.True(UiThread.PumpUntil(() => panel.Controls.OfType<WELRITEC.FormBase.Controls.CtrlNetWarn>().Any(), 10000), "warning");

                Write("mailToasts", messages);
                module.RefreshData();
                ObjectListView list = List(module, "olvRecentMessage");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2 && !M.Find(module, "pnlFormLoading").Visible, 10000));
                Assert.Empty(panel.Controls.OfType<WELRITEC.FormBase.Controls.CtrlNetWarn>());
            });
        }

        /// <summary>
        /// Change bulletins on the home page: the account's bulletins, newest first.
        /// </summary>
        [Fact]
        public void ChangeBulletinsListTheAccountsBulletins()
        {
            OnHomePage<FrmChangeBulletinForHomePage>("变更公告", module =>
            {
                ObjectListView list = List(module, "olvShowList");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2, 10000));
                Assert.Equal(new[] { "【车辆维修服务变更公告】", "【办公用品采购变更公告】" }, Enumerable.Range(0, 2).Select(i => list.GetItem(i).SubItems[0].Text.Trim()));
            });
        }

        /// <summary>
        /// My orders on the home page: today's orders still to accept; one opened and accepted is
        /// accepted on the platform and leaves the list.
        /// </summary>
        [Fact]
        public void MyOrdersListTheOrdersToAcceptAndOneIsAccepted()
        {
            OnHomePage<FrmOrderListForHomePage>("我的订单", module =>
            {
                ObjectListView list = List(module, "OlvOrderList");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2, 10000));
                int row = Enumerable.Range(0, 2).Single(i => ((WELRITEC.ProjectManager.NonTender.Models.OrderInfo)list.GetModelObject(i)).Id == "O1");

                string products = null;
                M.Answer(() => ClickCell(list, row, list.Columns.Count - 1),
                    () =>
                    {
                        Form detail = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "订单详情");
                        if (detail == null)
                            return false;
                        products = ((ListView)M.Find(detail, "lvProducts")).Items[0].Text;
                        ((Button)M.Find(detail, "btnReceive")).PerformClick();
                        return true;
                    });
                Assert.Equal("打印纸", products);
                Assert.Equal("09", (string)Stored("procurementOrders", "id", "O1")["orderStatus"]);
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1, 10000));
            });
        }

        /// <summary>
        /// The home page, the main window's first page after log-in: my bidding documents with the
        /// countdown to their deadline, the purchase notices, my invitations and their counts, my
        /// projects, from the platform; a document clicked opens its project's detail page.
        /// </summary>
        [Fact]
        public void TheHomePageShowsTheAccountsDocumentsNoticesAndInvitations()
        {
            string end = DateTime.Now.AddDays(3).AddHours(5).AddMinutes(30).ToString("yyyy-MM-dd HH:mm:ss");
            Write("biddingDocuments", @"[
 {""userName"":""bidder1"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""tenderName"":""市政道路改造工程"",""title"":""市政道路改造工程招标文件"",""qualificationMethod"":""01"",""stageType"":""01"",""tenderMethod"":""00"",""tenderDocumentReceiveStartTime"":""2026-01-10 09:00:00"",""tenderDocumentReceiveEndTime"":""" + end + @""",""submitEndTime"":""2099-01-02 09:00:00"",""openBidStartTime"":""" + Today + @" 09:30:00"",
  ""packList"":[{""packId"":""P1"",""stageId"":""S1-1"",""packName"":""第一标段"",""packPrice"":""200"",""payStatus"":""00"",""bidPriceUnit"":""元"",""tenderDocumentReceiveEndTime"":""" + end + @"""}]},
 {""userName"":""bidder1"",""tenderId"":""T3"",""tenderNo"":""ZB-3"",""tenderNoNumber"":""003"",""tenderName"":""食堂改造工程"",""title"":""食堂改造工程招标文件"",""qualificationMethod"":""01"",""stageType"":""01"",""tenderMethod"":""00"",""tenderDocumentReceiveStartTime"":""2026-02-10 10:00:00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00"",""submitEndTime"":""2099-01-01 09:00:00"",
  ""packList"":[{""packId"":""P3"",""stageId"":""S3"",""packName"":""食堂改造工程"",""packPrice"":""0"",""payStatus"":""00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00""}]},
 {""userName"":""other"",""tenderNo"":""ZB-9"",""title"":""他人的招标文件"",""packList"":[]}]");
            Write("bulletins", @"[
 {""bulletinId"":""B1"",""bulletinType"":""01"",""title"":""市政道路改造工程招标公告"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""projectBuyersName"":""示例招标人"",""realTime"":""2026-01-10 09:00:00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00""},
 {""bulletinId"":""B2"",""bulletinType"":""01"",""title"":""食堂改造工程招标公告"",""tenderNo"":""ZB-3"",""tenderNoNumber"":""003"",""projectBuyersName"":""示例招标人"",""realTime"":""2026-02-10 10:00:00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00""}]");
            Write("invitations", @"[
 {""userName"":""bidder1"",""id"":""I1"",""tenderNoNumber"":""005"",""tenderName"":""档案馆装修工程"",""title"":""档案馆装修工程投标邀请书"",""projectBuyersName"":""示例招标人"",""invitationPublishTime"":""2026-03-01 09:00:00"",""submitEndTime"":""2099-01-01 09:00:00""},
 {""userName"":""bidder1"",""id"":""I2"",""tenderNoNumber"":""006"",""tenderName"":""绿化养护服务"",""title"":""绿化养护服务投标邀请书"",""projectBuyersName"":""示例招标人"",""invitationPublishTime"":""2026-03-02 09:00:00"",""submitEndTime"":""2099-01-01 09:00:00""},
 {""userName"":""other"",""id"":""I3"",""title"":""他人的邀请"",""invitationPublishTime"":""2026-03-03 09:00:00""}]");
            Write("nonTenderProjects", @"[
 {""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""tenderName"":""市政道路改造工程"",""packId"":""P1""},
 {""tenderId"":""T3"",""tenderNo"":""ZB-3"",""tenderNoNumber"":""003"",""tenderName"":""食堂改造工程"",""packId"":""P3""}]");
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait 1");
                    ISmartPlugin plugin = SmartPluginLoader.PluginList[0];
                    Assert.Equal("welritec_homepage", plugin.AppId);
                    Control home = plugin.MainControl;
                    Assert.Same(M.Field(main, "pnlMain"), home.Parent);

                    Control documents = M.Find(home, "tlpBiddingDocuments");
                    Assert.True(UiThread.PumpUntil(() => documents.Controls.Count == 2, 30000), "documents " + documents.Controls.Count);
                    Control first = documents.Controls.Cast<Control>().Single(c => M.Find(c, "lblTitleName").Text == "市政道路改造工程招标文件");
                    Assert.Contains(documents.Controls.Cast<Control>(), c => M.Find(c, "lblTitleName").Text == "食堂改造工程招标文件");
                    Assert.True(UiThread.PumpUntil(() => M.Find(first, "lblDate").Text == "03" && M.Find(first, "lblHour").Text == "05", 5000),
                        M.Find(first, "lblDate").Text + "/" + M.Find(first, "lblHour").Text);

                    Control notices = M.Find(home, "pnlNoticeList");
                    Assert.True(UiThread.PumpUntil(() => Texts(notices, "lblBulletinName").Length == 2, 30000),
                        "wait 2: notices shown " + string.Join(", ", Texts(notices, "lblBulletinName")) + " (of " + notices.Controls.Find("lblBulletinName", true).Length + " made)");
                    Assert.Equal(new[] { "市政道路改造工程招标公告", "食堂改造工程招标公告" }, Texts(notices, "lblBulletinName").OrderBy(t => t));
                    Control invitationTab = M.Find(home, "ctrlTabTitleContainerNotice").Controls.Cast<Control>().Single(t => M.Find(t, "lblTitle").Text == "我的邀请");
                    UiThread.Raise(M.Find(invitationTab, "lblTitle"), "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => Texts(notices, "lblTitle").Length == 2, 30000), "wait 3: invitations shown " + string.Join(", ", Texts(notices, "lblTitle")));
                    Assert.Equal(new[] { "档案馆装修工程投标邀请书", "绿化养护服务投标邀请书" }, Texts(notices, "lblTitle").OrderBy(t => t));
                    Assert.True(UiThread.PumpUntil(() => M.Find(M.Find(home, "cpciMyInvite"), "lblCount").Text == "2"
                        && M.Find(M.Find(home, "cpciTodayOpening"), "lblCount").Text == "1", 30000), "wait 4");

                    // 我的项目 (myProject.xml's navigator, 192's list of the projects joined).
                    ObjectListView myProjects = (ObjectListView)M.Find(M.Find(home, "pnlMyProject"), "tlvList");
                    Assert.True(UiThread.PumpUntil(() => myProjects.GetItemCount() == 2, 30000), "my projects " + myProjects.GetItemCount());
                    // The icon beside each row's 查看详情 is the light grey placeholder, not a black square.
                    Assert.Equal(Color.FromArgb(0xEE, 0xEE, 0xEE).ToArgb(), ((Bitmap)myProjects.AllColumns.Single(c => c.ImageGetter != null).ImageGetter(myProjects.GetModelObject(0))).GetPixel(8, 8).ToArgb());

                    // 查看详情 of a row of 我的项目 opens that project's page.
                    Type consts = typeof(WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager).Assembly.GetType("WELRITEC.ProjectManager.Common.Consts");
                    consts.GetField("_msg").SetValue(null, null);
                    myProjects.SelectedIndex = 1;
                    ClickCell(myProjects, 1, 0);
                    string number = ((WELRITEC.ProjectService.Model.TenderProjectPacks)myProjects.GetModelObject(1)).TenderNoNumber;
                    Assert.True(UiThread.PumpUntil(() => M.Field(consts, "_msg") != null, 30000), "the project page got nothing for " + number);
                    Assert.Equal(number, ((BroadcastMsg)M.Field(consts, "_msg")).Data);

                    UiThread.Raise(M.Find(first, "lblTitleName"), "OnClick", EventArgs.Empty);
                    Control projects = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_projectmanager").MainControl;
                    Assert.True(UiThread.PumpUntil(() => projects.Parent == M.Field(main, "pnlMain"), 30000));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        private const string TwoPackDocument = @"[
 {""userName"":""bidder1"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""tenderName"":""市政道路改造工程"",""title"":""市政道路改造工程招标文件"",""qualificationMethod"":""01"",""stageType"":""01"",""tenderMethod"":""00"",""tenderDocumentSaleMethod"":""00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00"",""submitEndTime"":""2099-01-02 09:00:00"",
  ""packList"":[{""packId"":""P1"",""stageId"":""S1-1"",""packName"":""第一标段"",""packPrice"":""200"",""payStatus"":""00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00""},
              {""packId"":""P2"",""stageId"":""S1-2"",""packName"":""第二标段"",""packPrice"":""300"",""payStatus"":""00"",""tenderDocumentReceiveEndTime"":""2099-01-01 09:00:00""}]}]";

        /// <summary>
        /// The main window's home page with the account's documents, the body run on it (the home page control).
        /// </summary>
        private void OnTheHomePage(Action<FrmMain, Control> body)
        {
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000));
                    Control home = SmartPluginLoader.PluginList[0].MainControl;
                    Assert.True(UiThread.PumpUntil(() => M.Find(home, "tlpBiddingDocuments").Controls.Count == 1, 30000), "the document card");
                    body(main, home);
                    UiThread.Pump(500);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// A document whose packs cost 50 and 300 shows its price range lowest first.
        /// </summary>
        [Fact]
        public void TheDocumentCardShowsItsPackPriceRange()
        {
            Write("biddingDocuments", TwoPackDocument.Replace("\"packPrice\":\"200\"", "\"packPrice\":\"50\""));
            OnTheHomePage((main, home) =>
            {
                Control price = M.Find(M.Find(home, "tlpBiddingDocuments"), "lblPrice");
                Assert.True(UiThread.PumpUntil(() => price.Text != "", 5000), "the price");
                Assert.Equal("50-300元", price.Text);
            });
        }

        /// <summary>
        /// 加入购物车 of a document with two packs: the pack chooser opens above the button (and stays open
        /// while its window is made), and the pack chosen in it goes into the cart.
        /// </summary>
        [Fact]
        public void ThePackChooserAddsTheChosenPackToTheCart()
        {
            Write("biddingDocuments", TwoPackDocument);
            OnTheHomePage((main, home) =>
            {
                Control button = M.Find(M.Find(home, "tlpBiddingDocuments"), "lblAddCar");
                Point at = button.PointToScreen(new Point(button.Width / 2, button.Height / 2));
                Process.Start(new ProcessStartInfo("xdotool", "mousemove --sync " + at.X + " " + at.Y) { UseShellExecute = false }).WaitForExit();
                UiThread.Raise(button, "OnClick", EventArgs.Empty);
                UiThread.Pump(1000);
                Control chooser = home.Controls.Find("CtrlPackBackground", true).Single();
                Assert.True(chooser.Visible && !chooser.IsDisposed);
                Rectangle shown = chooser.RectangleToScreen(chooser.ClientRectangle);
                Assert.True(shown.Bottom <= at.Y && Math.Abs(shown.Left - at.X) <= 8, shown + " for the click at " + at);
                ObjectListView packs = (ObjectListView)M.Find(chooser, "olvShowList");
                ClickCell(packs, Enumerable.Range(0, packs.GetItemCount()).Single(i => packs.GetItem(i).SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text.Contains("第二标段"))), 0);
                // Each pack's check box, ticked or not, is drawn (the picture its cell shows has something in it).
                ImageGetterDelegate box = ((OLVColumn)MainProgramTests.Field(chooser, "olvChecks")).ImageGetter;
                Func<int, bool> drawn = i => { Bitmap b = (Bitmap)box(packs.GetModelObject(i)); return Enumerable.Range(0, b.Width * b.Height).Any(p => b.GetPixel(p % b.Width, p / b.Width).A > 0); };
                Assert.True(Enumerable.Range(0, packs.GetItemCount()).All(drawn), "a pack's check box is not drawn");
                UiThread.Raise(M.Find(chooser, "lblAddPayChoose"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(_env._data, "shoppingCart.json")), 10000));
            });
            JObject goods = JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "shoppingCart.json"))).OfType<JObject>().Single();
            Assert.Equal(new[] { "S1-2" }, goods["packInfoList"].Select(p => (string)p["stageId"]));
        }

        /// <summary>
        /// 立即购买 of a document with two packs: the pack chosen in the pack chooser and 去支付 open the pay page (171) on that
        /// pack's goods, from which an order of it is made.
        /// </summary>
        [Fact]
        public void BuyingAChosenPackAtOnceOpensThePayPageOnItForItsOrder()
        {
            Write("biddingDocuments", TwoPackDocument);
            Write("payModes", @"[{""payConfigId"":""PC1"",""payType"":""01"",""payMode"":""03"",""payWay"":""0"",""payModeDesc"":""在线支付""}]");
            OnTheHomePage((main, home) =>
            {
                UiThread.Raise(M.Find(M.Find(home, "tlpBiddingDocuments"), "lblBuyNow"), "OnClick", EventArgs.Empty);
                Control chooser = home.Controls.Find("CtrlPackBackground", true).Single();
                ObjectListView packs = (ObjectListView)M.Find(chooser, "olvShowList");
                ClickCell(packs, Enumerable.Range(0, packs.GetItemCount()).Single(i => packs.GetItem(i).SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text.Contains("第二标段"))), 0);
                Func<Goods> goods = () => (Goods)M.Field(Cart.CtrlPayInfo.Instance, "_shoppingCartGoods");
                try
                {
                    M.Answer(() =>
                    {
                        // The chooser removes itself after its handler has removed it (a NullReferenceException, which the program logs).
                        try { UiThread.Raise(M.Find(chooser, "lblAddPayChoose"), "OnClick", EventArgs.Empty); } catch (System.Reflection.TargetInvocationException) { }
                        UiThread.Pump(1000);
                    }, () => M.Open<WELRITEC.FrmMessageBox.FrmMessage>() == null ? goods().Count == 1 : throw new Exception(M.Find(M.Open<WELRITEC.FrmMessageBox.FrmMessage>(), "richtextBoxMainInfo").Text));
                    Assert.Equal(new[] { "S1-2", "300" }, new[] { goods()[0].PackInfoList[0].StageId, goods()[0].price });
                    WELRITEC.CommonMessage.MessageInfo message = new WELRITEC.CommonMessage.MessageInfo();
                    Assert.NotNull(Cart.ShoppingCartController.GetMainController().CreateOrderOrContinuePay("联系人", "13800000000", "03", "", "", "", "", "", "",
                        Newtonsoft.Json.JsonConvert.SerializeObject(goods().Select(g => new Cart.Model.OrderGoodsInfo(g))), "", Cart.Consts.PayType_OnLine, "", "00", "PC1", "0", ref message));
                }
                finally
                {
                    Cart.FrmMain.Instance.Close();
                    // The order centre's windows (171's singletons) were made on this test's thread: later tests make their own.
                    foreach (Type page in typeof(Cart.FrmMain).Assembly.GetTypes().Where(t => typeof(Control).IsAssignableFrom(t)))
                        page.GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.SetValue(null, null);
                }
            });
            JObject order = JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "orders.json"))).OfType<JObject>().Single();
            Assert.Equal(new[] { "300", "S1-2" }, new[] { (string)order["payPrice"], (string)order["goodsInfoList"].Single()["packInfoList"][0]["stageId"] });
        }

        /// <summary>
        /// The home page after another page and a box: its counts show their names, and it keeps its windows and
        /// its lists what they hold (no reload) when it comes back and when a box opens and closes.
        /// </summary>
        [Fact]
        public void TheHomePageKeepsItsListsAcrossPagesAndBoxes()
        {
            Write("biddingDocuments", TwoPackDocument);
            Write("bulletins", @"[{""bulletinId"":""B1"",""bulletinType"":""01"",""title"":""市政道路改造工程招标公告"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""projectBuyersName"":""示例招标人"",""realTime"":""2026-01-10 09:00:00""}]");
            OnTheHomePage((main, home) =>
            {
                Label name = (Label)M.Find(M.Find(home, "cpciMyInvite"), "lblName");
                Assert.True(UiThread.PumpUntil(() => name.Text == "我的邀请", 30000));
                Size needed = TextRenderer.MeasureText(name.Text, name.Font);
                Assert.True(name.Height >= needed.Height && name.Width >= needed.Width, name.Size + " for " + needed);

                Control cards = M.Find(home, "tlpBiddingDocuments");
                Control card = cards.Controls[0];
                Control notices = M.Find(home, "pnlNoticeList");
                Assert.True(UiThread.PumpUntil(() => Texts(notices, "lblBulletinName").Length == 1, 30000));
                // Its windows stay as they are (made again, they lose their stacking: empty-state panels over the lists).
                IntPtr window = home.Handle;
                main.ctrlHeaderClick(new WELRITEC.AppFrame.BroadcastMsg { Data = "welritec_help" });
                main.ctrlHeaderClick(new WELRITEC.AppFrame.BroadcastMsg { Data = "welritec_homepage" });
                M.Answer(() => WELRITEC.FrmMessageBox.FrmMessage.ShowModal("提示"), () =>
                {
                    Form box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => f.Visible);
                    if (box == null) return false;
                    box.Close();
                    return true;
                });
                UiThread.Pump(2000);
                Assert.True(home.Visible);
                Assert.Same(card, cards.Controls.Cast<Control>().Single());
                Assert.Equal(new[] { "市政道路改造工程招标公告" }, Texts(notices, "lblBulletinName"));
                Assert.Equal(window, home.Handle);
            });
        }

        /// <summary>
        /// The texts of the named labels of the visible items under the panel.
        /// </summary>
        private static string[] Texts(Control panel, string name)
        {
            return panel.Controls.Find(name, true).Where(c => c.Visible && c.Parent.Visible).Select(c => c.Text).ToArray();
        }

        /// <summary>
        /// The help centre from the main window: the help page of the category of the home page's
        /// help link clicked (a "jump" to welritec_help with the category), and of a category
        /// chosen in its list.
        /// </summary>
        [Fact]
        public void TheHelpPluginOpensTheHelpPageOfTheChosenCategory()
        {
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000));
                    // The home page's help link 在线投标 sends the host a "jump" to the help centre with its category.
                    UiThread.Raise(M.Find(SmartPluginLoader.PluginList[0].MainControl, "lblOnlineBidding"), "OnClick", EventArgs.Empty);
                    Control help = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_help").MainControl;
                    Assert.Same(M.Field(main, "pnlMain"), help.Parent);
                    Assert.Equal("在线投标", M.Find(help, "lblTitle").Text);
                    // Mono's WebBrowser has no engine here (its Url stays null): the page opened is the form's.
                    Assert.EndsWith(Path.Combine("HelpHtmlFiles", "OnlineBidding", "index.html"), (string)M.Field(help, "helpFile"));

                    ListBox categories = (ListBox)M.Find(help, "lstCategory");
                    categories.SelectedIndex = categories.Items.IndexOf("常见问题");
                    Assert.Equal("常见问题", M.Find(help, "lblTitle").Text);
                    Assert.EndsWith(Path.Combine("HelpHtmlFiles", "Problems", "index.html"), (string)M.Field(help, "helpFile"));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }
    }
}
