using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceManager.View;
using WELRITEC.InvoiceService.Model;
using FrmMain = WELRITEC.MainV3.FrmMain;
using WELRITEC.Membership;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The cart from the main window after the log-in (251 with the home page, 024, and the order
    /// centre's cart, 171), against the stand-in platform server: a bidding document added to the
    /// cart from the home page's document list, the cart count of the main window, and a pack
    /// already in the cart.
    /// </summary>
    public class CartAndPayTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();

        public CartAndPayTests()
        {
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

        private JArray Stored(string collection)
        {
            string file = Path.Combine(_env._data, collection + ".json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        /// <summary>
        /// 加入购物车 of a one-pack document on the home page: the platform holds the pack in the
        /// account's cart, the main window's cart count follows, and the document's button says
        /// it is in the cart and takes no second add; the platform refuses the pack again, and takes it beside the pack's
        /// 投标服务费.
        /// </summary>
        [Fact]
        public void ADocumentAddedToTheCartFromTheHomePageCountsInTheMainWindowAndOnlyOnce()
        {
            string end = DateTime.Now.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");
            Write("biddingDocuments", @"[
 {""userName"":""bidder1"",""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""tenderName"":""市政道路改造工程"",""title"":""市政道路改造工程招标文件"",""qualificationMethod"":""01"",""stageType"":""01"",""tenderMethod"":""00"",""tenderDocumentReceiveStartTime"":""2026-01-10 09:00:00"",""tenderDocumentReceiveEndTime"":""" + end + @""",""submitEndTime"":""2099-01-02 09:00:00"",
  ""packList"":[{""packId"":""P1"",""packNo"":""ZB-1/01"",""stageId"":""S1"",""packName"":""第一标段"",""packPrice"":""200"",""payStatus"":""00"",""tenderDocumentReceiveEndTime"":""" + end + @"""}]}]");
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait for the main window");
                    Control home = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_homepage").MainControl;
                    Control documents = M.Find(home, "tlpBiddingDocuments");
                    Assert.True(UiThread.PumpUntil(() => documents.Controls.Count == 1, 10000), "wait for the document list: " + documents.Controls.Count);
                    Control add = M.Find(documents.Controls[0], "lblAddCar");
                    Assert.True(add.Visible && add.Enabled, "the document's 加入购物车");
                    Assert.Equal(0, (int)M.Field(main, "goodsCount"));

                    UiThread.Raise(add, "OnClick", EventArgs.Empty);
                    JObject good = Stored("shoppingCart").OfType<JObject>().Single();
                    Assert.Equal(new[] { "bidder1", "T1", "200", "S1" }, new[] { (string)good["userName"], (string)good["tenderId"], (string)good["price"], (string)good["packInfoList"][0]["stageId"] });
                    Assert.True(UiThread.PumpUntil(() => (int)M.Field(main, "goodsCount") == 1, 10000), "wait for the main window's cart count");

                    // The list comes again from the platform: the pack is in the cart, the button takes no second add.
                    Func<Control[]> buttons = () => documents.Controls.Cast<Control>().SelectMany(c => c.Controls.Find("lblAddCar", true)).ToArray();
                    // Under load two reloads of the list can overlap and each lay out the document.
                    Assert.True(UiThread.PumpUntil(() => buttons().Length > 0 && buttons().All(b => b.Text == "已加入购物车"), 30000),
                        "wait for the document in the cart: " + string.Join("|", buttons().Select(b => b.Text)));
                    Assert.DoesNotContain(buttons(), b => b.Enabled);
                    MessageInfo refused = new MessageInfo();
                    Assert.False(WELRITEC.ShoppingCartAndOrder.Interface.ShoppingCart.Instance.AddShoppingCart("001", "[{\"stageId\":\"S1\",\"packId\":\"P1\"}]", "00", ref refused));
                    Assert.Single(Stored("shoppingCart"));
                    // With only the pack's 投标服务费 in the cart, the pack's document is taken.
                    Write("shoppingCart", @"[{""goodsId"":""G9"",""userName"":""bidder1"",""tenderId"":""T1"",""price"":""50"",""goodsType"":""01"",""packInfoList"":[{""packId"":""P1"",""stageId"":""S1""}]}]");
                    Assert.True(WELRITEC.ShoppingCartAndOrder.Interface.ShoppingCart.Instance.AddShoppingCart("001", "[{\"stageId\":\"S1\",\"packId\":\"P1\"}]", "00", ref refused));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// Buying a pack's bidding document through 260's pages as the project page opens them (购买:
        /// FrmPayDoc; 购买情况: FrmPayInfo): the order is made and stays unpaid (the pay page is the
        /// outside pay service's); once the platform's data has it paid, the purchase shows paid.
        /// </summary>
        [Fact]
        public void ADocumentFeeOrderStaysUnpaidUntilThePlatformHasItPaid()
        {
            Write("projects", @"[{""tenderId"":""T1"",""tenderNo"":""ZB-1"",""tenderNoNumber"":""001"",""tenderName"":""市政道路改造工程"",""isPack"":""01"",
  ""packInfoList"":[{""packCode"":""ZB-1/02"",""packName"":""第二标段"",""stageId"":""S1-2"",""isSaleDocfee"":""01"",""docFee"":""300"",""bidDocPayStatus"":""00""}]}]");
            Write("payModes", "[{\"payModeId\":\"01\",\"payMode\":\"网银支付\"}]");
            WELRITEC.ProjectService.Model.TenderProjectPacks project = new WELRITEC.ProjectService.Model.TenderProjectPacks { TenderNo = "ZB-1", TenderNoNumber = "001", TenderName = "市政道路改造工程" };
            WELRITEC.BaseModel.User.UserInfo user = Membership.GetIMemberShip().MembershipAccountInfo;
            Func<JObject> pack = () => (JObject)Stored("projects")[0]["packInfoList"][0];
            Func<string> status = () =>
            {
                using (WELRITEC.Pay.FrmPayInfo info = new WELRITEC.Pay.FrmPayInfo("S1-2", project, user, "01", "BidDocFee"))
                {
                    info.Show();
                    ListView fees = (ListView)M.Field(info, "lvFee");
                    Assert.True(UiThread.PumpUntil(() => fees.Items.Count == 1, 10000), "wait for the purchase's fee");
                    return fees.Items[0].SubItems[3].Text;
                }
            };
            List<string> messages = new List<string>();
            UiThread.Run(() =>
            {
                using (Timer closer = CloseMessages(messages))
                using (WELRITEC.Pay.FrmPayDoc pay = new WELRITEC.Pay.FrmPayDoc("S1-2", project, user, "01", false))
                {
                    pay.Show();
                    Button payButton = (Button)M.Field(pay, "btnPay");
                    Assert.True(UiThread.PumpUntil(() => payButton.Enabled, 10000), "wait for the fee and the pay modes");
                    ((TextBox)M.Field(pay, "txtLinker")).Text = "张三";
                    ((TextBox)M.Field(pay, "txtLinkTel")).Text = "13800000000";
                    payButton.PerformClick();
                    Assert.Equal(DialogResult.OK, pay.DialogResult);
                }
                Assert.All(messages, m => Assert.StartsWith("打开支付页面失败", m));
                Assert.False(string.IsNullOrEmpty((string)pack()["bidDocFeeOrderNo"]));
                Assert.Equal("未支付", status());

                _env._server.Store.Update("projects", items => items[0]["packInfoList"][0]["bidDocPayStatus"] = "01");
                Assert.Equal("已支付", status());
            });
        }

        /// <summary>
        /// The invoice title chosen for an order in 247's dialog (as the pay page opens it; named by departName, as
        /// 247 writes it) goes with the order to the platform; once paid, the order's details (171) show the title,
        /// 下载发票 lists the invoices the platform issued for it, and one is downloaded to the file chosen.
        /// </summary>
        [Fact]
        public void AnOrdersChosenInvoiceTitleShowsInItsDetailsWhoseInvoiceIsDownloaded()
        {
            Write("invoices", @"[{""id"":""I1"",""userName"":""bidder1"",""invoiceType"":""00"",""departName"":""测试投标单位"",""taxpayerIdentificationNumber"":""91350000MA2Y000001""},
 {""id"":""I9"",""userName"":""other"",""invoiceType"":""00"",""invoiceTitle"":""他人的抬头""}]");
            Write("shoppingCart", @"[{""goodsId"":""G2"",""userName"":""bidder1"",""tenderId"":""T2"",""tenderNo"":""ZB-2"",""tenderName"":""道路养护采购"",""price"":""300"",""goodsType"":""00"",
  ""packInfoList"":[{""packId"":""P2"",""packNo"":""ZB-2"",""packName"":""道路养护采购"",""stageId"":""S2""}]}]");
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n% invoice FP-001\n%%EOF\n");
            Directory.CreateDirectory(Path.Combine(_env._data, "files"));
            File.WriteAllBytes(Path.Combine(_env._data, "files", "inv1"), pdf);
            Write("files", "[{\"fileId\":\"inv1\",\"fileMD5\":\"" + BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(pdf)).Replace("-", "").ToLower() + "\"}]");

            InvoiceInfo chosen = null;
            UiThread.Run(() =>
            {
                using (FrmChoiceInvoice choice = new FrmChoiceInvoice(Membership.GetIMemberShip().MembershipAccountInfo))
                {
                    choice.ChoiceInvoiceEvent += invoice => chosen = invoice;
                    choice.InitUser();
                    choice.Show();
                    ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)M.Find(choice, "olvInvoiceList");
                    Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1, 10000), "wait for the account's invoice titles");
                    list.SelectedIndex = 0;
                    UiThread.Raise(M.Find(choice, "lblChoose"), "OnClick", EventArgs.Empty);
                }
            });
            Assert.Equal(new[] { "I1", "测试投标单位" }, new[] { chosen.InvoiceId, chosen.InvoiceTitle });

            ShoppingCartController controller = ShoppingCartController.GetMainController();
            MessageInfo message = new MessageInfo();
            ShoppingCartGoods goods = controller.GetShoppingCartGoods(ref message).Single();
            NewCreateOrderInfo created = controller.CreateOrderOrContinuePay("联系人", "13800000000", "03", chosen.InvoiceId, chosen.InvoiceType, "", "", "", "",
                Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new OrderGoodsInfo(goods) }), "", Consts.PayType_OnLine, chosen.InvoiceTitle, "00", "PC1", "0", ref message);
            Assert.NotNull(created);
            // The outside pay service has the order paid and the platform issued its invoice.
            _env._server.Store.Update("orders", items => items.OfType<JObject>().Single(o => (string)o["orderNo"] == created.orderNo)["payStatus"] = "01");
            Write("orderInvoices", @"[{""userName"":""bidder1"",""orderNo"":""" + created.orderNo + @""",""invoiceOrderId"":""FP-001"",""invoiceTitle"":""测试投标单位"",""invoiceNo"":""00000001"",""invoiceKind"":""02"",""totalAmount"":""300"",""createTime"":""2026-03-02 10:00:00"",""fileId"":""inv1""}]");

            string target = Path.Combine(_env._root, "FP-001.pdf");
            List<string> messages = new List<string>();
            UiThread.Run(() =>
            {
                FrmPayFinish details = new FrmPayFinish(created.orderNo, "00");
                details.Show();
                using (Timer closer = CloseMessages(messages))
                {
                    try
                    {
                        Control download = (Control)M.Field(details, "lblDowload");
                        Control title = (Control)M.Field(details, "lblTitle");
                        Assert.True(UiThread.PumpUntil(() => title.Text == "发票抬头：测试投标单位" && download.Enabled, 10000), "wait for the paid order's details: " + title.Text + " " + download.Enabled);
                        FrmDownloadInvoice invoices = null;
                        ObjectListViewEx.ObjectListView list = null;
                        M.Answer(() => UiThread.Raise(download, "OnClick", EventArgs.Empty),
                            () =>
                            {
                                invoices = M.Open<FrmDownloadInvoice>();
                                list = invoices == null ? null : (ObjectListViewEx.ObjectListView)M.Find(invoices, "OlvInvoiceList");
                                if (list == null || list.GetItemCount() != 1) return false;
                                Assert.Equal("FP-001", ((InvoiceDownloadInfo)list.GetModelObject(0)).InvoiceOrderId);
                                list.SelectedIndex = 0;
                                ObjectListViewEx.CellClickEventArgs click = new ObjectListViewEx.CellClickEventArgs();
                                typeof(ObjectListViewEx.CellEventArgs).GetProperty("ColumnIndex").SetValue(click, list.Columns.Count - 1);
                                // From the dialog's own loop: the save dialog the click opens is modal.
                                invoices.BeginInvoke((Action)(() => typeof(FrmDownloadInvoice).GetMethod("OlvInvoiceList_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                    .Invoke(invoices, new object[] { list, click })));
                                return true;
                            },
                            () =>
                            {
                                FileDialog save = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(SaveDialogOf).FirstOrDefault(d => d != null);
                                if (save == null) return false;
                                ((ComboBox)M.Field(save, "fileNameComboBox")).Text = target;
                                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(save, new object[] { null, EventArgs.Empty });
                                return true;
                            },
                            () =>
                            {
                                // Done: the file is there and the page has shown it (opening its folder, which this machine can't).
                                if (!(File.Exists(target) && new FileInfo(target).Length == pdf.Length && list.Enabled && messages.Count > 0)) return false;
                                invoices.Close();
                                return true;
                            });
                        Assert.Equal(pdf, File.ReadAllBytes(target));
                        Assert.All(messages, m => Assert.StartsWith("打开文件失败", m));

                        // 复制 copies the order number while its details still load.
                        FrmPayFinish loading = new FrmPayFinish(created.orderNo, "00");
                        loading.Show();
                        try
                        {
                            UiThread.Raise((Control)M.Field(loading, "lblFuZhi"), "OnClick", EventArgs.Empty);
                            Assert.Equal(created.orderNo, Clipboard.GetText());
                            Assert.True(UiThread.PumpUntil(() => ((Control)M.Field(loading, "lblTitle")).Text == title.Text, 10000));
                        }
                        finally
                        {
                            loading.Close();
                        }
                    }
                    finally
                    {
                        details.Close();
                    }
                }
            });
        }

        /// <summary>
        /// The file dialog whose window the form is (Mono's dialog form keeps its dialog in a field).
        /// </summary>
        private static FileDialog SaveDialogOf(Form form)
        {
            for (Type type = form.GetType(); type != null && type != typeof(Form); type = type.BaseType)
            {
                foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (typeof(FileDialog).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(CommonDialog))
                        return field.GetValue(form) as FileDialog;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the text of each message box shown from now on and closes it.
        /// </summary>
        private static Timer CloseMessages(List<string> texts)
        {
            HashSet<Form> earlier = new HashSet<Form>(Application.OpenForms.OfType<FrmMessage>());
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (FrmMessage box in Application.OpenForms.OfType<FrmMessage>().Where(f => !earlier.Contains(f) && f.Visible).ToList())
                {
                    earlier.Add(box);
                    texts.Add(M.Find(box, "richtextBoxMainInfo").Text);
                    UiThread.Raise(M.Find(box, "btCancel"), "OnClick", EventArgs.Empty);
                }
            };
            timer.Start();
            return timer;
        }
    }
}
