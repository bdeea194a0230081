using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceService.Model;
using WELRITEC.Membership;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The order centre (171) as the main window opens it, for an account logged in through 200's
    /// Membership against the stand-in platform server: the cart page with the server's cart goods,
    /// the order list, and an online payment that the platform reports unpaid until its data has
    /// the order paid.
    /// </summary>
    public class OrderCentreTests : IDisposable, IClassFixture<OrderCentreTests.ThreadEnd>
    {
        private const string Cart = @"[
 {""goodsId"":""G1"",""userName"":""bidder1"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderName"":""办公楼改造工程"",""price"":""200"",""goodsType"":""00"",
  ""packInfoList"":[{""packId"":""P1"",""packNo"":""ZB-1/01"",""packName"":""土建"",""stageId"":""S1""}]},
 {""goodsId"":""G2"",""userName"":""bidder1"",""tenderId"":""T2"",""tenderNo"":""ZB-2"",""tenderName"":""道路养护采购"",""price"":""300"",""goodsType"":""00"",
  ""packInfoList"":[{""packId"":""P2"",""packNo"":""ZB-2"",""packName"":""道路养护采购"",""stageId"":""S2""}]},
 {""goodsId"":""G3"",""userName"":""other"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderName"":""办公楼改造工程"",""price"":""200"",""goodsType"":""00""}]";

        private const string Orders = @"[
 {""orderNo"":""O1"",""userName"":""bidder1"",""goodsType"":""00"",""payStatus"":""01"",""payType"":""01"",""payPrice"":""200"",""createTime"":""2026-03-01 09:00:00"",
  ""goodsInfoList"":[{""goodsId"":""G9"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderName"":""办公楼改造工程"",""price"":""200"",""goodsType"":""00""}]},
 {""orderNo"":""O2"",""userName"":""bidder1"",""goodsType"":""00"",""payStatus"":""00"",""payType"":""01"",""payPrice"":""300"",""createTime"":""2026-03-02 09:00:00"",
  ""goodsInfoList"":[{""goodsId"":""G8"",""tenderId"":""T2"",""tenderNo"":""ZB-2"",""tenderName"":""道路养护采购"",""price"":""300"",""goodsType"":""00""}]},
 {""orderNo"":""O3"",""userName"":""other"",""goodsType"":""00"",""payStatus"":""00"",""payType"":""01"",""payPrice"":""200"",""createTime"":""2026-03-03 09:00:00"",
  ""goodsInfoList"":[{""goodsId"":""G7"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderName"":""办公楼改造工程"",""price"":""200"",""goodsType"":""00""}]}]";

        // The platform's online pay mode 03, which paymentType.xml offers as three pay ways.
        private const string PayModes = @"[{""payConfigId"":""PC1"",""payType"":""01"",""payMode"":""03"",""payWay"":""0"",""payModeDesc"":""在线支付""}]";

        private readonly PlatformWorkspace _space;

        public OrderCentreTests()
        {
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"name\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]",
                "shoppingCart", Cart, "orders", Orders, "payModes", PayModes);
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
        }

        public void Dispose()
        {
            // A list load still running would meet the stopped server and leave its failure message open.
            const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            object page = typeof(CtrlOrder).GetField("instance", Any).GetValue(null);
            Thread load = page == null ? null : (Thread)typeof(CtrlOrder).GetField("th", Any).GetValue(page);
            if (load != null)
                OrderCentreThread.Run(() => UiThread.PumpUntil(() => !load.IsAlive, 10000));
            _space.Dispose();
        }

        [Fact]
        public void TheOrderCentreOpensOnTheCartGoodsTheServerHolds()
        {
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                try
                {
                    Assert.True(FrmMain.Instance.Visible);
                    Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 2, 10000));
                    Assert.Equal(new[] { "G1", "G2" }, All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Select(i => i._goods.GoodsId).OrderBy(id => id));
                    Assert.Contains(All(CtrlShoppingCart.Instance), c => c.Name == "lblTitle" && c.Text == "[ ZB-1/01 ]土建");

                    Named<CheckBox>(CtrlShoppingCart.Instance, "cbAll").Checked = true;
                    UiThread.Pump(100);
                    Assert.StartsWith("已选商品 2 件，合计：500", Named<Label>(CtrlShoppingCart.Instance, "lblSelected").Text);
                }
                finally
                {
                    FrmMain.Instance.Close();
                }
                Assert.False(FrmMain.Instance.Visible);
            });
        }

        /// <summary>
        /// The application's exit closes the order centre: only a user's close hides it.
        /// </summary>
        [Fact]
        public void TheOrderCentreLetsTheApplicationExit()
        {
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                try
                {
                    FormClosingEventArgs exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                    typeof(Form).GetMethod("OnFormClosing", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(FrmMain.Instance, new object[] { exit });
                    Assert.False(exit.Cancel);
                }
                finally
                {
                    FrmMain.Instance.Close();
                }
            });
        }

        [Fact]
        public void TheOrderListShowsTheAccountsOrdersAndFiltersTheUnpaid()
        {
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadOrderInfoFrm("00", "");
                try
                {
                    Assert.True(UiThread.PumpUntil(() => All(CtrlOrder.Instance).OfType<CtrlOrderItem>().Count() == 2, 10000));
                    Dictionary<string, string> actions = All(CtrlOrder.Instance).OfType<CtrlOrderItem>()
                        .ToDictionary(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.Split('（')[0], i => Named<Label>(i, "lblShowDetail").Text);
                    Assert.Equal("查看详情", actions["O1"]);
                    Assert.Equal("继续支付", actions["O2"]);

                    // 查看详情 of the paid order, which has no invoice title: its details open (the invoice lines empty).
                    string invoiceTitle = null;
                    MainProgramTests.Answer(() => UiThread.Raise(Named<Label>(All(CtrlOrder.Instance).OfType<CtrlOrderItem>()
                        .Single(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.StartsWith("O1")), "lblShowDetail"), "OnClick", EventArgs.Empty), () =>
                    {
                        FrmPayFinish details = System.Windows.Forms.Application.OpenForms.OfType<FrmPayFinish>().FirstOrDefault(f => f.Visible);
                        if (details == null || Named<Label>(details, "lblAmount").Text == "") return false;
                        invoiceTitle = ((Label)MainProgramTests.Field(details, "lblTitle")).Text;
                        details.Close();
                        return true;
                    });
                    Assert.Equal("发票抬头：", invoiceTitle);

                    UiThread.Raise(Named<Label>(CtrlOrder.Instance, "lblNoPayOrder"), "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => All(CtrlOrder.Instance).OfType<CtrlOrderItem>().Count() == 1, 10000));
                    Assert.StartsWith("O2", Named<Label>(All(CtrlOrder.Instance).OfType<CtrlOrderItem>().Single(), "lblOrderNoAndCreateTime").Text);

                    // With the advanced search open, 近3个月的订单 asks from three months back, which leaves out the orders of March 2026.
                    UiThread.Raise(Named<Label>(CtrlOrder.Instance, "lblSerio"), "OnClick", EventArgs.Empty);
                    typeof(CtrlOrder).GetMethod("miDateRange_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(CtrlOrder.Instance, new object[] { MainProgramTests.Field(CtrlOrder.Instance, "toolStripMenuItem15"), EventArgs.Empty });
                    Thread load = (Thread)MainProgramTests.Field(CtrlOrder.Instance, "th");
                    Assert.True(UiThread.PumpUntil(() => !load.IsAlive, 10000), "the load ends");
                    System.Windows.Forms.Application.DoEvents();
                    Assert.Empty(All(CtrlOrder.Instance).OfType<CtrlOrderItem>());
                }
                finally
                {
                    FrmMain.Instance.Close();
                }
            });
        }

        /// <summary>
        /// 取消订单 of an unpaid order, confirmed with 是: the platform has it cancelled and its row says 已取消 without its
        /// pay and cancel links (the confirmation, which disables the window, does not reload the list under it).
        /// </summary>
        [Fact]
        public void ACancelledOrdersRowShowsItCancelled()
        {
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadOrderInfoFrm("00", "");
                try
                {
                    Func<CtrlOrderItem> row = () => All(CtrlOrder.Instance).OfType<CtrlOrderItem>().SingleOrDefault(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.StartsWith("O2"));
                    Assert.True(UiThread.PumpUntil(() => row() != null, 10000));
                    UiThread.Raise(Named<Label>(row(), "lblCancelOrder"), "OnClick", EventArgs.Empty);
                    FrmMessage box = null;
                    Assert.True(UiThread.PumpUntil(() => (box = Forms().OfType<FrmMessage>().FirstOrDefault(f => f.Visible)) != null, 10000), "no confirmation");
                    box.BeginInvoke((Action)(() => UiThread.Raise(Named<Button>(box, "btOk"), "OnClick", EventArgs.Empty)));
                    Assert.True(UiThread.PumpUntil(() => (string)_space.Collection("orders").OfType<JObject>().Single(o => (string)o["orderNo"] == "O2")["payStatus"] == "02", 10000));
                    Assert.True(UiThread.PumpUntil(() => Named<Control>(row(), "pnlCancelOver").Visible && !Named<Control>(row(), "lblCancelOrder").Visible, 5000), "the row still offers to pay or cancel");
                }
                finally
                {
                    FrmMain.Instance.Close();
                }
            });
        }

        [Fact]
        public void AListLoadReplacedByANewerOneShowsNoFailure()
        {
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadOrderInfoFrm("00", "");
                List<string> messages = new List<string>();
                System.Windows.Forms.Timer closer = CloseMessages(messages);
                try
                {
                    // The first load waits for this thread to take its loading panel; the second aborts it.
                    Thread.Sleep(300);
                    CtrlOrder.Instance.GetOrderData();
                    Assert.True(UiThread.PumpUntil(() => All(CtrlOrder.Instance).OfType<CtrlOrderItem>().Count() == 2, 10000));
                    UiThread.Pump(1000);
                    Assert.Empty(messages);
                }
                finally
                {
                    closer.Dispose();
                    FrmMain.Instance.Close();
                }
            });
        }

        [Fact]
        public void AnOnlinePaymentStaysUnpaidUntilThePlatformHasItPaid()
        {
            ShoppingCartController controller = ShoppingCartController.GetMainController();
            MessageInfo message = new MessageInfo();
            ShoppingCartGoods goods = controller.GetShoppingCartGoods(ref message).Single(g => g.GoodsId == "G2");
            string orderGoods = JsonConvert.SerializeObject(new[] { new OrderGoodsInfo(goods) });
            NewCreateOrderInfo created = controller.CreateOrderOrContinuePay("联系人", "13800000000", "01", "", "", "", "", "", "", orderGoods, "",
                Consts.PayType_OnLine, "", "00", "C1", "01", ref message);
            Assert.NotNull(created);
            JObject stored = _space.Collection("orders").OfType<JObject>().Single(o => (string)o["orderNo"] == created.orderNo);
            Assert.Equal("00", (string)stored["payStatus"]);
            Assert.Equal("300", (string)stored["payPrice"]);

            UiThread.Run(() =>
            {
                using (FrmConfirmLayer layer = new FrmConfirmLayer(created.orderNo, "00"))
                {
                    layer.Show();
                    Label finish = Named<Label>(layer, "lblFinish");
                    UiThread.Raise(finish, "OnClick", EventArgs.Empty);
                    Assert.Equal(DialogResult.None, layer.DialogResult);
                    Assert.StartsWith("尚未查询到支付成功", Named<Label>(layer, "lblState").Text);

                    // The outside pay service has the order paid: the platform's data says so.
                    _space.Server.Store.Update("orders", items => items.OfType<JObject>().Single(o => (string)o["orderNo"] == created.orderNo)["payStatus"] = "01");
                    UiThread.Raise(finish, "OnClick", EventArgs.Empty);
                    Assert.Equal(DialogResult.Yes, layer.DialogResult);
                }
            });
            Assert.Equal(Consts.OrderStatus_Finish, controller.GetOrderDetail("00", created.orderNo, ref message).OrderStatus);
        }

        /// <summary>
        /// 返回订单中心 on the confirm layers of two backdrops, one after the other: each click asks the order
        /// centre once (the first backdrop, closed, passes nothing on).
        /// </summary>
        [Fact]
        public void EachBackdropsReturnToTheOrderCentreIsPassedOnOnce()
        {
            System.Reflection.FieldInfo field = typeof(FrmBackground).GetField("GoOrderCenter", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            object kept = field.GetValue(null);
            field.SetValue(null, null);
            int asked = 0;
            FrmBackground.GoOrderCenter += () => asked++;
            try
            {
                UiThread.Run(() =>
                {
                    for (int round = 1; round <= 2; round++)
                    {
                        using (FrmBackground backdrop = new FrmBackground("O2", "00"))
                        using (System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 100 })
                        {
                            click.Tick += (sender, e) =>
                            {
                                FrmConfirmLayer layer = Forms().OfType<FrmConfirmLayer>().FirstOrDefault(f => f.Visible);
                                if (layer == null) return;
                                click.Stop();
                                UiThread.Raise(Named<Control>(layer, "lblOrderCenter"), "OnClick", EventArgs.Empty);
                            };
                            click.Start();
                            backdrop.Show();
                            Assert.True(UiThread.PumpUntil(() => asked >= round, 10000), "no click passed on in round " + round);
                            UiThread.Pump(300);
                            Assert.Equal(round, asked);
                            backdrop.Close();
                        }
                    }
                });
            }
            finally
            {
                field.SetValue(null, kept);
            }
        }

        [Fact]
        public void AnOrderKeepsAnAddressWithQuotationMarks()
        {
            ShoppingCartController controller = ShoppingCartController.GetMainController();
            MessageInfo message = new MessageInfo();
            ShoppingCartGoods goods = controller.GetShoppingCartGoods(ref message).Single(g => g.GoodsId == "G2");
            NewCreateOrderInfo created = controller.CreateOrderOrContinuePay("联系人", "13800000000", "01", "", "", "", "", "\"星光\"大厦3层", "",
                JsonConvert.SerializeObject(new[] { new OrderGoodsInfo(goods) }), "", Consts.PayType_OnLine, "", "00", "C1", "01", ref message);
            Assert.NotNull(created);
            Assert.Equal("\"星光\"大厦3层", (string)_space.Collection("orders").OfType<JObject>().Single(o => (string)o["orderNo"] == created.orderNo)["consigneeAddress"]);
        }

        [Fact]
        public void SettlingTheCartCreatesAnUnpaidOrderInThePayModeThePlatformOffers()
        {
            // What the pay page kept from an earlier payment: contact, receiver, address and an invoice title without e-mail.
            OrderDetail kept = new OrderDetail
            {
                Linker = "联系人", LinkerTel = "13800000000", ConsigneeLinker = "收票人", ConsigneeLinkerTel = "13800000000",
                ConsigneeAddress = "福建省福州市鼓楼区五四路1号",
                InvoiceInfo = new InvoiceInfo { InvoiceId = "I1", InvoiceType = "00", InvoiceTitle = "测试投标单位", TaxNo = "91350000MA2Y000001", ConsigneeName = "收票人", ConsigneeMobilenum = "13800000000" }
            };
            _space.Server.Store.Add("invoices", JObject.Parse(@"{""id"":""I1"",""userName"":""bidder1"",""departName"":""测试投标单位"",""invoiceType"":""00"",""taxpayerIdentificationNumber"":""91350000MA2Y000001"",""consigneeName"":""收票人"",""consigneeMobilenum"":""13800000000""}"));
            File.WriteAllText(Path.Combine(Consts.Instance.GetLocalProjectPath(), "payInfo.txt"), JsonConvert.SerializeObject(kept), Encoding.UTF8);
            // The 投标服务费 of G1's pack beside its 招标文件: the order holds both.
            _space.Server.Store.Add("shoppingCart", JObject.Parse(@"{""goodsId"":""G5"",""userName"":""bidder1"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderName"":""办公楼改造工程"",""price"":""50"",""goodsType"":""01"",""packInfoList"":[{""packId"":""P1"",""stageId"":""S1""}]}"));
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                List<string> messages = new List<string>();
                System.Windows.Forms.Timer closer = CloseMessages(messages);
                try
                {
                    Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 3, 10000));
                    Named<CheckBox>(CtrlShoppingCart.Instance, "cbAll").Checked = true;
                    UiThread.Raise(Named<Control>(CtrlShoppingCart.Instance, "lblSettle"), "OnClick", EventArgs.Empty);
                    Assert.Equal(3, Named<FlowLayoutPanel>(CtrlPayInfo.Instance, "flpShowPayMode").Controls.Count);
                    Assert.Equal("鼓楼区", Named<Label>(CtrlPayInfo.Instance, "lblCountry").Text);
                    Control pay = Named<Control>(CtrlPayInfo.Instance, "lblPay");
                    Assert.True(pay.Enabled);
                    Named<TextBox>(CtrlPayInfo.Instance, "tbxMail").Text = "k@example.com";

                    UiThread.Raise(pay, "OnClick", EventArgs.Empty);
                    Func<JObject> created = () => _space.Collection("orders").OfType<JObject>().SingleOrDefault(o => (string)o["linker"] == "联系人");
                    Assert.True(UiThread.PumpUntil(() => created() != null, 20000), string.Join("; ", messages));
                    Assert.Equal(new[] { "00", "550", "03", "0", "PC1" }, new[] { "payStatus", "payPrice", "payMode", "payWay", "payConfigId" }.Select(f => (string)created()[f]));

                    // The confirm layer of the online payment (on the order's own thread): back to the order list.
                    FrmConfirmLayer layer = null;
                    Assert.True(UiThread.PumpUntil(() => (layer = Forms().OfType<FrmConfirmLayer>().FirstOrDefault(f => f.Visible)) != null, 30000), "no confirm layer; messages: " + string.Join("; ", messages) + "; open: " + UiThread.OpenWindows());
                    layer.BeginInvoke((Action)(() => UiThread.Raise(Named<Control>(layer, "lblOrderCenter"), "OnClick", EventArgs.Empty)));
                    // The list's loading panel waits up to 5 s at a time for a lock that a load thread holds while it calls this thread.
                    Assert.True(UiThread.PumpUntil(() => All(CtrlOrder.Instance).OfType<CtrlOrderItem>().Any(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.StartsWith((string)created()["orderNo"]))
                        && !Forms().Any(f => f.Visible && (f is FrmConfirmLayer || f is WELRITEC.ShoppingCartAndOrder.Controls.FrmBackground)), 45000), "order not listed; messages: " + string.Join("; ", messages) + "; open: " + UiThread.OpenWindows());
                    Assert.All(messages, m => Assert.StartsWith("打开默认浏览器失败", m));
                    // 继续支付 of the order: the pay page, locked, shows the order's receiver address and the e-mail typed, and pays again.
                    UiThread.Raise(Named<Label>(All(CtrlOrder.Instance).OfType<CtrlOrderItem>().First(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.StartsWith((string)created()["orderNo"])), "lblShowDetail"), "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => !Named<Control>(CtrlPayInfo.Instance, "ctrlProvincesCities1").Enabled, 15000), "the order's pay page not shown; messages: " + string.Join("; ", messages));
                    Assert.Equal("鼓楼区", Named<Label>(CtrlPayInfo.Instance, "lblCountry").Text);
                    Assert.Equal("k@example.com", Named<TextBox>(CtrlPayInfo.Instance, "tbxMail").Text);
                    UiThread.Raise(pay, "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => (layer = Forms().OfType<FrmConfirmLayer>().FirstOrDefault(f => f.Visible)) != null, 30000), "no confirm layer again; messages: " + string.Join("; ", messages));
                    layer.BeginInvoke((Action)(() => UiThread.Raise(Named<Control>(layer, "lblOrderCenter"), "OnClick", EventArgs.Empty)));
                    Assert.True(UiThread.PumpUntil(() => !Forms().Any(f => f.Visible && (f is FrmConfirmLayer || f is WELRITEC.ShoppingCartAndOrder.Controls.FrmBackground)), 45000), "the confirm layer stays; open: " + UiThread.OpenWindows());
                }
                finally
                {
                    closer.Dispose();
                    FrmMain.Instance.Close();
                }
            });
        }

        /// <summary>
        /// 立即支付 after a project's page (266) with its 招标公告 tab was opened on the interface thread: the online
        /// payment's confirm layer, modal on the order's thread, disables the page, whose 177 pack list only repaints
        /// then (it reloaded on the order's thread and waited for this thread, which waited for its rows).
        /// </summary>
        [Fact]
        public void PayingTheCartAfterAProjectPageWasOpenedShowsTheConfirmLayer()
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"},{\"packId\":\"P2\",\"packCode\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\"}]";
            File.WriteAllText(Path.Combine(_space.Data, "projects.json"), "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]", Encoding.UTF8);
            File.WriteAllText(Path.Combine(_space.Data, "bulletins.json"), "[{\"bulletinId\":\"B9\",\"title\":\"办公设备采购招标公告\",\"bulletinType\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"realTime\":\"2024-05-01 09:00:00\",\"packInfoList\":" + packs + "}]", Encoding.UTF8);
            File.WriteAllText(Path.Combine(_space.Data, "biddingDocuments.json"), "[{\"userName\":\"bidder1\",\"bulletinId\":\"B9\",\"tenderNoNumber\":\"009\",\"tenderId\":\"T9\",\"tenderDocumentSaleMethod\":\"00\",\"packList\":["
                + "{\"stageId\":\"S9-1\",\"procfileId\":\"F1\",\"packName\":\"第一标段\",\"packPrice\":\"200\",\"payStatus\":\"00\"},{\"stageId\":\"S9-2\",\"procfileId\":\"F2\",\"packName\":\"第二标段\",\"packPrice\":\"300\",\"payStatus\":\"00\"}]}]", Encoding.UTF8);
            File.WriteAllText(Path.Combine(Consts.Instance.GetLocalProjectPath(), "payInfo.txt"), JsonConvert.SerializeObject(new OrderDetail { Linker = "联系人", LinkerTel = "13800000000", ConsigneeLinker = "收票人", ConsigneeLinkerTel = "13800000000",
                Email = "a@b.cn", ConsigneeAddress = "福建省福州市鼓楼区五四路1号", InvoiceInfo = new InvoiceInfo { InvoiceId = "I1", InvoiceType = "00", InvoiceTitle = "测试投标单位", TaxNo = "91350000MA2Y000001" } }), Encoding.UTF8);
            OrderCentreThread.Run(() =>
            {
                BiddingInfoTests.FreshLoadingBox();
                WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                plugin.Mount(new WELRITEC.MainV3.PluginHostContext(), Membership.GetIMemberShip());
                Form projects = (Form)plugin.MainControl;
                projects.Size = new System.Drawing.Size(1200, 700);
                projects.Show();
                WELRITEC.FormBase.Common.LoadHelper.ParentForm = projects;
                List<string> messages = new List<string>();
                System.Windows.Forms.Timer closer = CloseMessages(messages);
                try
                {
                    plugin.ReceiveBroadcast(new WELRITEC.AppFrame.BroadcastMsg { Action = "enterDetail", Data = "009" });
                    TabPage bulletin = null;
                    Assert.True(UiThread.PumpUntil(() => (bulletin = BiddingInfoTests.All(projects).OfType<TabPage>().FirstOrDefault(t => t.Text == "招标公告")) != null, 10000), "the 招标公告 tab");
                    ((TabControl)bulletin.Parent).SelectedTab = bulletin;
                    Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.All(bulletin).Count(c => c.GetType().Name == "CtrlBidItem" && c.IsHandleCreated) == 2, 10000), "the bulletin tab's packs");
                    ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                    Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 2, 10000));
                    Named<CheckBox>(CtrlShoppingCart.Instance, "cbAll").Checked = true;
                    UiThread.Raise(Named<Control>(CtrlShoppingCart.Instance, "lblSettle"), "OnClick", EventArgs.Empty);
                    UiThread.Raise(Named<Control>(CtrlPayInfo.Instance, "lblPay"), "OnClick", EventArgs.Empty);
                    FrmConfirmLayer layer = null;
                    Assert.True(UiThread.PumpUntil(() => (layer = Forms().OfType<FrmConfirmLayer>().FirstOrDefault(f => f.Visible)) != null, 30000), "no confirm layer; messages: " + string.Join("; ", messages));
                    layer.BeginInvoke((Action)(() => UiThread.Raise(Named<Control>(layer, "lblOrderCenter"), "OnClick", EventArgs.Empty)));
                    Assert.True(UiThread.PumpUntil(() => !Forms().Any(f => f.Visible && (f is FrmConfirmLayer || f is FrmBackground)), 45000), "the confirm layer stays; open: " + UiThread.OpenWindows());
                    Assert.All(messages, m => Assert.StartsWith("打开默认浏览器失败", m));
                }
                finally
                {
                    closer.Dispose();
                    FrmMain.Instance.Close();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                    ProjectModules5Tests.UntilThePagesLoadsEnd(projects);
                    projects.Dispose();
                }
            });
        }

        [Fact]
        public void ACartGoodWithoutItsProjectIdStopsThePayPage()
        {
            _space.Server.Store.Add("shoppingCart", JObject.Parse(@"{""goodsId"":""G4"",""userName"":""bidder1"",""tenderNo"":""ZB-4"",""tenderName"":""无项目编号"",""price"":""100"",""goodsType"":""00""}"));
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                List<string> messages = new List<string>();
                System.Windows.Forms.Timer closer = CloseMessages(messages);
                try
                {
                    Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 3, 10000));
                    Named<CheckBox>(All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Single(i => i._goods.GoodsId == "G4"), "cbGoodsItem").Checked = true;
                    UiThread.Raise(Named<Control>(CtrlShoppingCart.Instance, "lblSettle"), "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => messages.Count > 0, 10000));
                    Assert.StartsWith("初始化商品信息失败", messages[0]);
                }
                finally
                {
                    closer.Dispose();
                    FrmMain.Instance.Close();
                }
            });
        }

        /// <summary>
        /// With the bank-flow pay form (PayForm 00), settling the cart and 关联流水: the flow chosen in the bank-flow
        /// module's dialog is related to the goods (createPayOrderNew) and the order centre, which the dialog disabled,
        /// takes clicks again; 继续支付 of another order then shows that order's pay page.
        /// </summary>
        [Fact]
        public void ACartPaidByARelatedBankFlowLeavesTheOrderCentreEnabled()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ShoppingCart", "shoppingCart.config");
            byte[] shipped = File.ReadAllBytes(config);
            PlatformWorkspace.Write(config, Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(shipped).Replace("</appSettings>",
                "<add key=\"PayForm\" value=\"00\" /><add key=\"isNeedNotInvoiceManager\" value=\"true\" /></appSettings>")));
            Consts.getConfigFile = new WELRITEC.GetProjectConfigFile.GetConfigFile(config);
            _space.Server.Store.Add("bankFlows", JObject.Parse(@"{""userName"":""bidder1"",""id"":""F5"",""hstseqnum"":""000125"",""amount"":""500"",""useStatus"":""未使用""}"));
            try
            {
                OrderCentreThread.Run(() =>
                {
                    ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                    List<string> messages = new List<string>();
                    System.Windows.Forms.Timer closer = CloseMessages(messages);
                    try
                    {
                        Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 2, 10000));
                        Named<CheckBox>(CtrlShoppingCart.Instance, "cbAll").Checked = true;
                        UiThread.Raise(Named<Control>(CtrlShoppingCart.Instance, "lblSettle"), "OnClick", EventArgs.Empty);
                        FrmPayInfoBankFlow pay = FrmPayInfoBankFlow.Instance;
                        Assert.True(UiThread.PumpUntil(() => Named<Label>(pay, "lblAmount").Text.StartsWith("500"), 10000), "amount: " + Named<Label>(pay, "lblAmount").Text);
                        Named<TextBox>(pay, "tbxLinker").Text = "zhang";
                        Named<TextBox>(pay, "tbxLinkerTel").Text = "13800000000";
                        Func<Form> flowForm = () => Forms().FirstOrDefault(f => f.GetType().FullName == "WELRITEC.Order.BankFlow.View.FrmMain" && f.Visible);
                        MainProgramTests.Answer(() =>
                        {
                            UiThread.Raise(Named<Control>(pay, "lblBankFlow"), "OnClick", EventArgs.Empty);
                            Assert.True(UiThread.PumpUntil(() => messages.Count > 0, 30000), "no answer; open: " + UiThread.OpenWindows());
                        }, () =>
                        {
                            Form flow = flowForm();
                            if (flow == null || Named<ListView>(flow, "olvBankFlow").Items.Count == 0) return false;
                            Named<ListView>(flow, "olvBankFlow").Items[0].Selected = true;
                            flow.BeginInvoke((MethodInvoker)(() => UiThread.Raise(Named<Control>(flow, "btnOk"), "OnClick", EventArgs.Empty)));
                            return true;
                        });
                        Assert.Equal(new[] { "关联流水成功！" }, messages);
                        Assert.True(UiThread.PumpUntil(() => flowForm() == null, 10000), "the bank-flow dialog stays");
                        Assert.True(FrmMain.Instance.Enabled, "the order centre stays disabled");
                        Assert.Equal("已使用", (string)_space.Collection("bankFlows").OfType<JObject>().Single(f => (string)f["id"] == "F5")["useStatus"]);
                        // 继续支付 of another unpaid order (paid online): its pay page shows, not the bank-flow page left behind.
                        _space.Server.Store.Update("orders", all => all.OfType<JObject>().Single(o => (string)o["orderNo"] == "O2")["payMode"] = "03");
                        Assert.True(UiThread.PumpUntil(() => All(CtrlOrder.Instance).OfType<CtrlOrderItem>().Any(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.StartsWith("O2")), 20000), "O2 not listed");
                        UiThread.Raise(Named<Label>(All(CtrlOrder.Instance).OfType<CtrlOrderItem>().First(i => Named<Label>(i, "lblOrderNoAndCreateTime").Text.StartsWith("O2")), "lblShowDetail"), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => CtrlPayInfo.Instance.Visible, 15000), "O2's pay page not shown");
                        Assert.False(pay.Visible, "the bank-flow page stays over the order's pay page");
                        // Both pages fill one panel: the one shown last is its front page.
                        Assert.Equal(0, CtrlPayInfo.Instance.Parent.Controls.GetChildIndex(CtrlPayInfo.Instance));
                        // 返回订单中心, then a checkout of the cart: its bank-flow page shows over O2's pay page.
                        UiThread.Raise(Named<Label>(CtrlPayInfo.Instance, "lblBackCart"), "OnClick", EventArgs.Empty);
                        UiThread.Raise(Named<Label>(FrmMain.Instance, "lblShoppingCar"), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Any(), 10000));
                        Named<CheckBox>(CtrlShoppingCart.Instance, "cbAll").Checked = true;
                        UiThread.Raise(Named<Control>(CtrlShoppingCart.Instance, "lblSettle"), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => pay.Visible && pay.Parent.Controls.GetChildIndex(pay) == 0, 10000), "O2's pay page stays over the checkout");
                    }
                    finally
                    {
                        closer.Dispose();
                        FrmMain.Instance.Close();
                    }
                });
            }
            finally
            {
                PlatformWorkspace.Write(config, shipped);
                Consts.getConfigFile = new WELRITEC.GetProjectConfigFile.GetConfigFile(config);
            }
        }

        /// <summary>
        /// 删除 of a cart good that the platform no longer holds: the platform's answer is told and the
        /// group's wait ends.
        /// </summary>
        [Fact]
        public void DeletingACartGoodThePlatformNoLongerHoldsSaysSoAndEndsTheWait()
        {
            OrderCentreThread.Run(() =>
            {
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                List<string> messages = new List<string>();
                System.Windows.Forms.Timer closer = null;
                try
                {
                    Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 2, 10000));
                    _space.Server.Store.Update("shoppingCart", all => all.OfType<JObject>().Single(o => (string)o["goodsId"] == "G1").Remove());
                    CtrlShoppingCartGoodsItem row = All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Single(i => i._goods.GoodsId == "G1");
                    Control group = row.Parent.Parent;
                    MainProgramTests.Answer(() => UiThread.Raise(Named<Control>(row, "lblDel"), "OnClick", EventArgs.Empty), () =>
                    {
                        FrmMessage ask = Forms().OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                        if (ask == null) return false;
                        Named<Button>(ask, "btOk").PerformClick();
                        return true;
                    });
                    closer = CloseMessages(messages);
                    Assert.True(UiThread.PumpUntil(() => messages.Count > 0, 10000), "the failure is not told");
                    Assert.Equal(new[] { "删除失败！商品不存在" }, messages);
                    Assert.False(Named<Control>(group, "pnlLoading").Visible, "the delete's wait stays");
                }
                finally
                {
                    closer?.Dispose();
                    FrmMain.Instance.Close();
                }
            });
        }

        /// <summary>
        /// A point typed inside a yuan amount is refused where it leaves more than two decimals.
        /// </summary>
        [Fact]
        public void APointTypedInsideAnAmountKeepsItsTwoDecimals()
        {
            OrderCentreThread.Run(() =>
            {
                using (Control_Amount amount = new Control_Amount())
                {
                    TextBox box = Named<TextBox>(amount, "txtXX");
                    box.Text = "12345";
                    box.Select(1, 0);
                    KeyPressEventArgs early = new KeyPressEventArgs('.');
                    amount.NumberDotTextbox_KeyPress(box, early);
                    Assert.True(early.Handled, "1.2345 taken");
                    box.Select(3, 0);
                    KeyPressEventArgs late = new KeyPressEventArgs('.');
                    amount.NumberDotTextbox_KeyPress(box, late);
                    Assert.False(late.Handled, "123.45 refused");
                }
            });
        }

        /// <summary>
        /// Keeps the text of each message box the page shows from now on and closes it.
        /// </summary>
        private static System.Windows.Forms.Timer CloseMessages(List<string> texts)
        {
            HashSet<FrmMessage> earlier = new HashSet<FrmMessage>(Forms().OfType<FrmMessage>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (FrmMessage box in Forms().OfType<FrmMessage>().Where(f => !earlier.Contains(f) && f.Visible).ToList())
                {
                    // A box on the payment's own thread holds that thread's dialogs: it is closed there,
                    // by its button (Mono ignores Close on a box that another thread's dialog disabled).
                    earlier.Add(box);
                    Action close = () =>
                    {
                        lock (texts) texts.Add(Named<Control>(box, "richtextBoxMainInfo").Text);
                        UiThread.Raise(Named<Button>(box, "btCancel"), "OnClick", EventArgs.Empty);
                    };
                    if (box.InvokeRequired) box.BeginInvoke(close); else close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The open forms as they stand (the payment's own thread adds and drops forms meanwhile).
        /// </summary>
        private static List<Form> Forms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        private static T Named<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>
        /// Ends the order centre's UI thread after the class.
        /// </summary>
        public sealed class ThreadEnd : IDisposable
        {
            public void Dispose()
            {
                OrderCentreThread.End();
            }
        }

        /// <summary>
        /// The order centre window and its pages are single instances for the whole process, as in
        /// the program: they live on one UI thread that keeps running between tests. That thread
        /// pumps messages only while a test body runs on it: Mono's X11 driver does not bear a
        /// second thread reading the display while the other tests' threads make and drop windows.
        /// </summary>
        private static class OrderCentreThread
        {
            private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();
            private static readonly Thread Worker = Start();

            public static void End()
            {
                Run(() => Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList().ForEach(f => f.Dispose()));
                Work.CompleteAdding();
                Worker.Join(10000);
            }

            private static Thread Start()
            {
                Thread thread = new Thread(() =>
                {
                    foreach (Action body in Work.GetConsumingEnumerable())
                        body();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                return thread;
            }

            public static void Run(Action body)
            {
                Exception error = null;
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    Work.Add(() =>
                    {
                        try { body(); }
                        catch (Exception e) { error = e; }
                        finally { done.Set(); }
                    });
                    if (!done.WaitOne(TimeSpan.FromMinutes(3)))
                        throw new TimeoutException("order centre test still running after 3 minutes; open windows: " + UiThread.OpenWindows());
                }
                if (error != null)
                    throw new Exception("UI test failed: " + error.Message, error);
            }
        }
    }
}
