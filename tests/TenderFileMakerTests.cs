using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender side's document tools, each opened as its Program opens it.
    /// </summary>
    public class TenderFileMakerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "tenderfile-" + Guid.NewGuid().ToString("N"));

        public TenderFileMakerTests()
        {
            Directory.CreateDirectory(_folder);
            // The log-in leaves the account in the exchange file that the price page's sealing control reads.
            string exchange = (string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(exchange));
            WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(new WELRITEC.BaseModel.User.UserInfo { UserName = "agent1", AccessToken = "T1" });
        }

        public void Dispose()
        {
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// The price verify tool (136) on a bidding document's folder with one pack's price table
        /// (the files the opening list writes): the pack chosen opens the bidder's price page, a price
        /// entered and composed, 验证完毕 marks the pack verified in the tool's copy of the price index.
        /// </summary>
        [Fact]
        public void ThePriceVerifyToolMarksAComposedPriceTableVerified()
        {
            WritePackPrices();
            UiThread.Run(() =>
            {
                WELRITEC.BidPriceVerifyTool.FrmMain tool = new WELRITEC.BidPriceVerifyTool.FrmMain(_folder);
                try
                {
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => { tool.Show(); UiThread.PumpUntil(() => tool.Visible && tool.IsHandleCreated, 20000); }));
                    object pack = tool.tlv_Navigation.Objects.Cast<object>().Single();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tool.tlv_Navigation, pack)));
                    WELRITEC.BidPrice.FrmPrice page = Assert.IsType<WELRITEC.BidPrice.FrmPrice>(MainProgramTests.Find(tool, "pnl_Edit").Controls[0]);
                    Button confirm = (Button)MainProgramTests.Find(tool, "btnConfirm");
                    Assert.True(confirm.Visible, "验证完毕 shown for the pack chosen");

                    MainProgramTests.Find(page, "txtXX").Text = "12345";
                    UiThread.Raise(MainProgramTests.Find(page, "lblComposeFile"), "OnClick", EventArgs.Empty);
                    string copy = Path.Combine(_folder, "TBOL");
                    WELRITEC.PriceModels.BidPriceTableItemInfo info = (WELRITEC.PriceModels.BidPriceTableItemInfo)MainProgramTests.Field(tool, "bidPriceTableItemInfo");
                    Assert.True(UiThread.PumpUntil(() => info.IsCompound == "01", 60000), "waiting for the price page to report the table composed");
                    Assert.True(Directory.GetFiles(copy, "*.pdf").Any());

                    confirm.PerformClick();
                    string index = File.ReadAllText(Path.Combine(copy, "BidPriceTableIndex.xml"));
                    Assert.Contains("<isVerify>01</isVerify>", index);
                    Assert.False(confirm.Visible);
                }
                finally
                {
                    tool.Dispose();
                }
            });
        }

        /// <summary>A bidding document's folder with one pack's price table, as the opening list writes it.</summary>
        private void WritePackPrices()
        {
            File.WriteAllText(Path.Combine(_folder, "BidPriceTableIndex.xml"), "<BidPriceTableInfoList><bidPriceTableItemInfo><name>开标一览表</name>"
                + "<packId>P1</packId><packName>第一包</packName><priceTableType>01</priceTableType></bidPriceTableItemInfo></BidPriceTableInfoList>");
            string prices = Path.Combine(_folder, "BidOpeningList");
            Directory.CreateDirectory(prices);
            File.WriteAllText(Path.Combine(prices, "BidPrice_P1.xml"), "<bidPriceList><bidPrice isSubtotal=\"0\"><priceItem><id>1</id><isPriceItem>01</isPriceItem>"
                + "<priceType>01</priceType><valueType>money</valueType><currencyCode>CNY</currencyCode><name>投标报价</name><unit>元</unit></priceItem></bidPrice></bidPriceList>");
            File.WriteAllText(Path.Combine(prices, "BidPriceFileItem_P1.xml"), "<fileItem><name>开标一览表</name>"
                + string.Concat(new[] { "leftHeader", "centerHeader", "rightHeader", "leftFooter", "centerFooter", "rightFooter" }.Select(t => "<" + t + "><name><![CDATA[]]></name></" + t + ">")) + "</fileItem>");
            File.WriteAllText(Path.Combine(prices, "BidPrice_P1.htm"), "<html><body><table><tr><td>投标报价</td><td id=\"1\"></td></tr></table></body></html>");
        }
    }
}
