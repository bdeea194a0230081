using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.CommonMessage;
using WELRITEC.MainV3;
using WELRITEC.Membership;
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
        /// it is in the cart and takes no second add; the platform refuses the pack again.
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
                    Assert.True(UiThread.PumpUntil(() => documents.Controls.Count == 1 && M.Find(documents.Controls[0], "lblAddCar").Text == "已加入购物车", 10000), "wait for the document in the cart");
                    Assert.False(M.Find(documents.Controls[0], "lblAddCar").Enabled);
                    MessageInfo refused = new MessageInfo();
                    Assert.False(WELRITEC.ShoppingCartAndOrder.Interface.ShoppingCart.Instance.AddShoppingCart("001", "[{\"stageId\":\"S1\",\"packId\":\"P1\"}]", "00", ref refused));
                    Assert.Single(Stored("shoppingCart"));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }
    }
}
