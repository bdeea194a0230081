using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.PriceModels;
using Xunit;
using Tool = WELRITEC.BatchPacksBidOpeningV3;

namespace Enterprise.Tests
{
    /// <summary>
    /// The opening result table (issue 28, s28): the project page's 开标 tab (266) shows each pack's opening stage, and an
    /// opened one's 查看开标结果 opens the table of the platform's published result (View/Finish/FrmFinishOlv).
    /// </summary>
    public class OpeningToolTests
    {
        /// <summary>
        /// Project 009 with P1 opened and P2 not: P1's stage offers 查看开标结果, P2's does not; the link opens P1's table,
        /// one row per supplier with its price (getAllSupplierBidPriceList of stage S9-1).
        /// </summary>
        [Fact]
        public void TheOpeningTabShowsTheResultTableOfAnOpenedPack()
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"P1\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\",\"openingStatus\":\"01\"},"
                + "{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\"}]";
            Tool.Model.BidOpeningResult published = new Tool.Model.BidOpeningResult();
            foreach (string[] supplier in new[] { new[] { "测试投标单位", "980000" }, new[] { "另一投标单位", "1050000" } })
            {
                Tool.Model.Supplier row = new Tool.Model.Supplier { SupplierName = supplier[0], TenderTime = "2024-05-20 09:10:00", BidOpeningStatus = "01", BidPriceList = new BidPriceInfoList() };
                row.BidPriceList.BidPriceItems.Add(new BidPriceInfo { PriceItem = new PriceItem { Name = "投标总价", Unit = "元", Value = supplier[1] } });
                published.SupplierList.Add(row);
            }
            string results = new JArray(new JObject { ["stageId"] = "S9-1", ["allSupplierBidPriceList"] = Comm.Library.XML.XmlSerializerHelper.Serializer(published)
                .Replace(" xmlns=\"" + Comm.Library.XML.XmlSerializerHelper.NameSpace + "\"", "") }).ToString();
            BindingFlags hidden = BindingFlags.Static | BindingFlags.NonPublic;
            Action<PlatformWorkspace, Form> body = (ws, main) =>
            {
                TabPage page = (TabPage)typeof(ProjectModules3Tests).GetMethod("Tab", hidden).Invoke(null, new object[] { main, "开标" });
                LinkLabel[] links = null;
                Assert.True(UiThread.PumpUntil(() => (links = new[] { "P1", "P2" }.Select(code => BiddingInfoTests.All(page).OfType<WELRITEC.ProjectManager.Controls.CtrlBidOpeningItem>()
                    .Where(i => i.Tag is WELRITEC.ProjectService.Model.PackInfo && ((WELRITEC.ProjectService.Model.PackInfo)i.Tag).PackCode == code)
                    .Select(i => BiddingInfoTests.Named<LinkLabel>(i, "llblResult")).FirstOrDefault()).ToArray()).All(l => l != null), 30000), "no packs on 开标");
                Assert.True(links[0].Visible && !links[1].Visible, "查看开标结果 not only on the opened pack");
                MethodInfo click = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                MainProgramTests.Answer(() => click.Invoke(links[0], new object[] { new LinkLabelLinkClickedEventArgs(links[0].Links[0]) }), () =>
                {
                    WELRITEC.ProjectManager.View.Finish.FrmFinishOlv table = MainProgramTests.Open<WELRITEC.ProjectManager.View.Finish.FrmFinishOlv>();
                    if (table == null || !MainProgramTests.Find(table, "pnlContent").Visible)
                        return false;
                    ObjectListViewEx.ObjectListView list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(table, "olvFinishList");
                    Assert.Equal(new[] { "测试投标单位", "另一投标单位" }, list.Objects.Cast<Tool.Model.Supplier>().Select(s => s.SupplierName));
                    Assert.Contains("投标总价", list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                    table.Close();
                    return true;
                });
            };
            typeof(ProjectModules3Tests).GetMethod("OnTheProjectPage", hidden).Invoke(null, new object[] { packs, body, new[] { "bidOpeningResults", results } });
        }
    }
}
