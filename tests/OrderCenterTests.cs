using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.InvoiceManager.Controller;
using WELRITEC.InvoiceManager.View;
using WELRITEC.InvoiceService.Model;
using WELRITEC.Membership;
using WELRITEC.ShoppingCartAndOrder;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// What the main window's order-centre and invoice menus reach: the shopping cart's goods count
    /// (171) and the invoice titles of the invoice dialog (247 over 248), for an account logged in
    /// through 200's Membership against the stand-in platform server.
    /// </summary>
    public class OrderCenterTests : IDisposable
    {
        private readonly PlatformWorkspace _space;

        public OrderCenterTests()
        {
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"name\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]",
                "shoppingCart", "[{\"goodsId\":\"G1\",\"userName\":\"bidder1\",\"tenderNo\":\"ZB-1\",\"price\":\"200\"}," +
                                "{\"goodsId\":\"G2\",\"userName\":\"bidder1\",\"tenderNo\":\"ZB-2\",\"price\":\"300\"}," +
                                "{\"goodsId\":\"G3\",\"userName\":\"other\",\"tenderNo\":\"ZB-1\",\"price\":\"200\"}]",
                "invoices", "[{\"id\":\"I9\",\"userName\":\"other\",\"departName\":\"别家单位\",\"invoiceType\":\"00\"}]");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
        }

        public void Dispose()
        {
            _space.Dispose();
        }

        [Fact]
        public void CartCountIsTheAccountsGoodsAndIsAnnounced()
        {
            ShoppingCartController cart = ShoppingCartController.GetMainController();
            List<int> announced = new List<int>();
            ShoppingCartController.ShoppingCartGoodsChanged listener = count => announced.Add(count);
            cart.ShoppingCartGoodsChangedEvent += listener;
            try
            {
                Assert.Equal(2, cart.GetShoppingCartGoodsCount());
                Assert.Equal(new[] { 2 }, announced);

                MessageInfo message = new MessageInfo();
                Assert.True(cart.DelGoodsFromShoppingCar("G1", ref message));
                Assert.Equal(1, cart.GetShoppingCartGoodsCount());
                Assert.False(cart.DelGoodsFromShoppingCar("G3", ref message));

                // A log-in the platform no longer holds: the count is -1, not an empty cart.
                Membership.GetIMemberShip().MembershipAccountInfo.AccessToken = "expired";
                Assert.Equal(-1, cart.GetShoppingCartGoodsCount());
            }
            finally
            {
                cart.ShoppingCartGoodsChangedEvent -= listener;
            }
        }

        [Fact]
        public void InvoiceTitlesAreAddedChosenInTheDialogAndDeleted()
        {
            string info = "";
            InvoiceController invoices = InvoiceController.Instance;
            Assert.True(invoices.AddOrUpdateInvoiceInfo(new InvoiceInfo
            {
                DepartName = "测试投标单位", TaxNo = "91350000MA2Y000001", InvoiceType = "01", BankName = "示例银行", BankAccount = "6222000011112222",
                TaxPayerAddr = "福州市五四路1号", TaxPayerTel = "0591-88888888", ConsigneeAddress = "福建省福州市鼓楼区五四路1号"
            }, ref info));
            PageInfo page = new PageInfo();
            InvoiceInfo saved = invoices.GetUserInvoiceList("", "1", "10", "", ref page, ref info).Single();
            Assert.Equal("6222000011112222", saved.BankAccount);
            Assert.Equal("增值税专用发票", saved.InvoiceTypeStr);
            Assert.Equal("1", page.Total);

            InvoiceInfo chosen = null;
            UiThread.Run(() =>
            {
                using (FrmChoiceInvoice dialog = new FrmChoiceInvoice(Membership.GetIMemberShip().MembershipAccountInfo))
                {
                    dialog.InitUser();
                    dialog.ChoiceInvoiceEvent += invoice => chosen = invoice;
                    dialog.Show();
                    ObjectListView list = Controls(dialog).OfType<ObjectListView>().Single();
                    Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1, 5000));
                    list.SelectedIndex = 0;
                    UiThread.Pump(100);
                    // 修改 opens on the stored receiving address, and 保存 keeps it (the list is read again).
                    object edited = list.GetModelObject(0);
                    UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblUpdate"), "OnClick", EventArgs.Empty);
                    Assert.Equal("福建省", Controls(dialog).Single(c => c.Name == "lblProvince").Text);
                    MainProgramTests.Answer(() => UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblReply"), "OnClick", EventArgs.Empty), () =>
                    {
                        Form box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => f.Visible);
                        box?.Close();
                        return box != null;
                    });
                    Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1 && list.GetModelObject(0) != edited, 5000));
                    list.SelectedIndex = 0;
                    UiThread.Pump(100);
                    UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblChoose"), "OnClick", EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
            });
            Assert.Equal(saved.InvoiceId, chosen.InvoiceId);
            Assert.Equal("福建省福州市鼓楼区五四路1号", chosen.ConsigneeAddress);

            Assert.True(invoices.DeleteInvoiceInfo(saved.InvoiceId, ref info));
            Assert.Empty(invoices.GetUserInvoiceList("", "1", "10", "", ref page, ref info));
            Assert.Equal("I9", (string)_space.Collection("invoices").Single()["id"]);
        }

        [Fact]
        public void ANewInvoiceTitleStartsWithNoAddressAndIsRefusedWithoutOne()
        {
            string info = "";
            Assert.True(InvoiceController.Instance.AddOrUpdateInvoiceInfo(new InvoiceInfo
            {
                DepartName = "测试投标单位", TaxNo = "91350000MA2Y000001", InvoiceType = "00", ConsigneeAddress = "福建省福州市鼓楼区五四路1号"
            }, ref info));
            Assert.True(InvoiceController.Instance.AddOrUpdateInvoiceInfo(new InvoiceInfo { DepartName = "Kappa Old Co", TaxNo = "91350000MA2Y000009", InvoiceType = "00" }, ref info));
            UiThread.Run(() =>
            {
                using (FrmChoiceInvoice dialog = new FrmChoiceInvoice(Membership.GetIMemberShip().MembershipAccountInfo))
                {
                    dialog.InitUser();
                    dialog.Show();
                    ObjectListView list = Controls(dialog).OfType<ObjectListView>().Single();
                    Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2, 5000));
                    // 修改 of the title without an address after the one with an address opens with none.
                    foreach (string title in new[] { "测试投标单位", "Kappa Old Co" })
                    {
                        list.SelectedObject = list.Objects.Cast<InvoiceInfo>().Single(i => i.DepartName == title);
                        UiThread.Pump(100);
                        UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblUpdate"), "OnClick", EventArgs.Empty);
                        Assert.Equal(title == "测试投标单位" ? "福建省" : "—— 省 ——", Controls(dialog).Single(c => c.Name == "lblProvince").Text);
                        UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblCencel"), "OnClick", EventArgs.Empty);
                    }
                    UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblAdd"), "OnClick", EventArgs.Empty);
                    Assert.Equal("—— 省 ——", Controls(dialog).Single(c => c.Name == "lblProvince").Text);
                    Assert.Equal("", Controls(dialog).Single(c => c.Name == "tbxAddress").Text);
                    // 详细地址's box can be read: no panel of the dialog, nor the dialog, cuts it off.
                    Control street = Controls(dialog).Single(c => c.Name == "tbxAddress");
                    for (Control parent = street.Parent; parent != null; parent = parent.Parent)
                        Assert.True(parent.ClientRectangle.Contains(parent.RectangleToClient(street.RectangleToScreen(street.ClientRectangle))), "详细地址 is cut off by " + parent.Name);
                    Controls(dialog).Single(c => c.Name == "tbxEnterpriseName2").Text = "第二投标单位";
                    Controls(dialog).Single(c => c.Name == "tbxInvoiceNumber2").Text = "91350000MA2Y000002";
                    string refused = null;
                    MainProgramTests.Answer(() => UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblReply"), "OnClick", EventArgs.Empty), () =>
                    {
                        Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Text == "消息");
                        refused = box?.Text;
                        box?.Close();
                        return box != null;
                    });
                    Assert.Equal("消息", refused);
                }
            });
            // Only the stored titles of this account beside the other account's: the new one is not saved.
            Assert.Equal(3, _space.Collection("invoices").Count());

            // Where the payee's details are not needed (their panel, the address with it, hidden), a title needs no address.
            string config = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ShoppingCart", "shoppingCart.config");
            byte[] shipped = System.IO.File.ReadAllBytes(config);
            PlatformWorkspace.Write(config, System.Text.Encoding.UTF8.GetBytes(System.Text.Encoding.UTF8.GetString(shipped).Replace("</appSettings>",
                "<add key=\"NeedNotPayeeInformation\" value=\"true\" /></appSettings>")));
            WELRITEC.InvoiceManager.Common.Consts.Instance.NewConfigFileClass();
            try
            {
                UiThread.Run(() =>
                {
                    using (FrmChoiceInvoice dialog = new FrmChoiceInvoice(Membership.GetIMemberShip().MembershipAccountInfo))
                    {
                        dialog.InitUser();
                        dialog.Show();
                        UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblAdd"), "OnClick", EventArgs.Empty);
                        Controls(dialog).Single(c => c.Name == "tbxEnterpriseName2").Text = "第三投标单位";
                        Controls(dialog).Single(c => c.Name == "tbxInvoiceNumber2").Text = "91350000MA2Y000003";
                        MainProgramTests.Answer(() => UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblReply"), "OnClick", EventArgs.Empty), () =>
                        {
                            Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f != dialog);
                            box?.Close();
                            return box != null;
                        });
                    }
                });
            }
            finally
            {
                PlatformWorkspace.Write(config, shipped);
                WELRITEC.InvoiceManager.Common.Consts.Instance.NewConfigFileClass();
            }
            Assert.Contains(_space.Collection("invoices"), i => (string)i["departName"] == "第三投标单位");
        }

        [Fact]
        public void ABidDocumentFeeLimitedToOrdinaryInvoicesEditsASpecialTitleOnTheOrdinaryTab()
        {
            string info = "";
            Assert.True(InvoiceController.Instance.AddOrUpdateInvoiceInfo(new InvoiceInfo
            {
                DepartName = "测试投标单位", TaxNo = "91350000MA2Y000001", InvoiceType = "01", BankName = "示例银行", BankAccount = "6222000011112222",
                TaxPayerAddr = "福州市五四路1号", TaxPayerTel = "0591-88888888", ConsigneeAddress = "福建省福州市鼓楼区五四路1号"
            }, ref info));
            string config = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ShoppingCart", "shoppingCart.config");
            byte[] shipped = System.IO.File.ReadAllBytes(config);
            PlatformWorkspace.Write(config, System.Text.Encoding.UTF8.GetBytes(System.Text.Encoding.UTF8.GetString(shipped).Replace("</appSettings>",
                "<add key=\"vatSpecial\" value=\"true\" /><add key=\"BidDocumentInvoiceType\" value=\"00\" /></appSettings>")));
            WELRITEC.InvoiceManager.Common.Consts.Instance.NewConfigFileClass();
            try
            {
                UiThread.Run(() =>
                {
                    using (FrmChoiceInvoice dialog = new FrmChoiceInvoice(Membership.GetIMemberShip().MembershipAccountInfo) { FeeType = "01" })
                    {
                        dialog.InitUser();
                        dialog.Show();
                        ObjectListView list = Controls(dialog).OfType<ObjectListView>().Single();
                        Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1, 5000));
                        list.SelectedIndex = 0;
                        UiThread.Pump(100);
                        UiThread.Raise(Controls(dialog).Single(c => c.Name == "lblUpdate"), "OnClick", EventArgs.Empty);
                        Assert.False(Controls(dialog).Single(c => c.Name == "pnlSpecialInvoice").Visible);
                        Assert.True(Controls(dialog).Single(c => c.Name == "pnlCommercialInvoice").Visible);
                        Assert.True(Controls(dialog).Single(c => c.Name == "pnlInvoiceInfo2").Visible);
                    }
                });
            }
            finally
            {
                PlatformWorkspace.Write(config, shipped);
                WELRITEC.InvoiceManager.Common.Consts.Instance.NewConfigFileClass();
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child)) yield return inner;
            }
        }
    }
}
