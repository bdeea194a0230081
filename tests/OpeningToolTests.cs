using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.PriceModels;
using Xunit;
using Tool = WELRITEC.BatchPacksBidOpeningV3;

namespace Enterprise.Tests
{
    /// <summary>
    /// The opening result table: the project page's 开标 tab (266) shows each pack's opening stage, and an
    /// opened one's 查看开标结果 opens the table of the platform's published result (View/Finish/FrmFinishOlv).
    /// </summary>
    public class OpeningToolTests
    {
        /// <summary>
        /// Project 009 with P1 opened and P2 not: P1's stage offers 查看开标结果, P2's does not; the link opens P1's table,
        /// one row per supplier with its price (getAllSupplierBidPriceList of stage S9-1), under a header drawn in the
        /// table's style (the back colour of 175's header style, which its header delegate frames).
        /// </summary>
        [Fact]
        public void TheOpeningTabShowsTheResultTableOfAnOpenedPack()
        {
            OnTheTable(false, (ws, table) =>
            {
                ObjectListViewEx.ObjectListView list = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(table, "olvFinishList");
                Assert.Equal(new[] { "测试投标单位", "另一投标单位" }, list.Objects.Cast<Tool.Model.Supplier>().Select(s => s.SupplierName));
                Assert.Contains("投标总价", list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                using (System.Drawing.Bitmap strip = new System.Drawing.Bitmap(list.Width, 1))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(strip))
                {
                    g.CopyFromScreen(list.PointToScreen(new System.Drawing.Point(0, 10)), System.Drawing.Point.Empty, strip.Size);
                    return Enumerable.Range(0, strip.Width).Any(x => strip.GetPixel(x, 0).ToArgb() == System.Drawing.Color.FromArgb(236, 242, 247).ToArgb());
                }
            });
        }

        /// <summary>
        /// The table's 开标异议 (shown as the setting IsShowBidOpeningObjection asks) opens 221's objection window for the
        /// pack, which lists the pack's objections with the reply; a new one raised there reaches the platform.
        /// </summary>
        [Fact]
        public void TheResultTablesObjectionRaisesAnObjectionToThePack()
        {
            Form objection = null;
            OnTheTable(true, (ws, table) =>
            {
                Control open = MainProgramTests.Find(table, "labBidOpeningObjection");
                Assert.True(open.Visible, "开标异议 not shown");
                table.BeginInvoke((MethodInvoker)(() => UiThread.Raise(open, "OnClick", EventArgs.Empty)));
                return true;
            }, (ws, table) =>
            {
                objection = MainProgramTests.Open<WELRITEC.BidOpeningObjection.View.FrmMain>();
                if (objection == null || !BiddingInfoTests.All(objection).Any(c => c.GetType().Name == "CtrlObjection"))
                    return false;
                Assert.Equal("唱标价格有误 已回复", string.Join(";", BiddingInfoTests.All(objection).Where(c => c.GetType().Name == "CtrlObjection")
                    .Select(c => BiddingInfoTests.Named<Control>(c, "labAskTitle").Text + " " + BiddingInfoTests.Named<Control>(c, "labRecoveryStatus").Text)));
                TextBox[] boxes = BiddingInfoTests.All(objection).OfType<TextBox>().ToArray();
                boxes[0].Text = "开标记录有误";
                boxes[1].Text = "第二家报价与投标文件不符";
                objection.BeginInvoke((MethodInvoker)(() => BiddingInfoTests.All(objection).OfType<Button>().Single(b => b.Text == "提交异议").PerformClick()));
                return true;
            }, (ws, table) =>
            {
                JObject raised = ws.Collection("bidOpeningObjections").OfType<JObject>().FirstOrDefault(o => (string)o["title"] == "开标记录有误");
                if (raised == null)
                    return false;
                Assert.Equal("P1", (string)raised["packCodes"]);
                objection.Close();
                return true;
            });
        }

        /// <summary>
        /// A price in 万元 reads in capital words as the yuan it stands for: 12.5 万元 is 壹拾贰万伍仟元.
        /// </summary>
        [Fact]
        public void ATenThousandYuanPriceReadsAsItsYuan()
        {
            UiThread.Run(() =>
            {
                Tool.Model.BidOpeningResult result = new Tool.Model.BidOpeningResult();
                Tool.Model.Supplier row = new Tool.Model.Supplier { SupplierName = "测试投标单位", TenderTime = "2024-05-20 09:10:00", BidOpeningStatus = "01", BidPriceList = new BidPriceInfoList() };
                row.BidPriceList.BidPriceItems.Add(new BidPriceInfo { PriceItem = new PriceItem { Name = "投标总价", Unit = "万元", Value = "12.5" } });
                result.SupplierList.Add(row);
                using (ObjectListViewEx.ObjectListView list = new ObjectListViewEx.ObjectListView())
                {
                    Tool.BidOpenningResultToOlv.CreateBidOpenningResultTotalGrid(result, list);
                    string cell = (string)list.Columns.Cast<ObjectListViewEx.OLVColumn>().Single(c => c.Text == "投标总价").GetValue(row);
                    Assert.Contains("大写：壹拾贰万伍仟元", cell);
                }
            });
        }

        /// <summary>
        /// A bidder that abandoned (no price in the published result) keeps its own row in the result grid, after the
        /// bidder that priced: the grid is built, one row each.
        /// </summary>
        [Fact]
        public void AnAbandonedBidderKeepsItsRowInTheResultGrid()
        {
            UiThread.Run(() =>
            {
                Tool.Model.BidOpeningResult result = new Tool.Model.BidOpeningResult();
                Tool.Model.Supplier priced = new Tool.Model.Supplier { SupplierName = "测试投标单位", TenderTime = "2024-05-20 09:10:00", BidOpeningStatus = "01", BidPriceList = new BidPriceInfoList() };
                priced.BidPriceList.BidPriceItems.Add(new BidPriceInfo { PriceItem = new PriceItem { Name = "投标总价", Unit = "元", Value = "980000" } });
                result.SupplierList.Add(priced);
                result.SupplierList.Add(new Tool.Model.Supplier { SupplierName = "另一投标单位", BidPriceList = new BidPriceInfoList() });
                using (SourceGrid.Grid grid = new SourceGrid.Grid { Width = 1000 })
                {
                    Tool.BidOpenningResultToSourceGrid.CreateBidOpenningResultTotalGrid(result, grid);
                    Assert.Equal(3, grid.RowsCount);
                    Assert.Equal("另一投标单位", grid[2, 1].DisplayText);
                }
            });
        }

        /// <summary>
        /// The page of project 009 (ProjectModules3Tests' helpers; P1 opened, its result published; P2 not opened), its 开标
        /// tab, P1's 查看开标结果; once the table is loaded the steps run in turn on it (MainProgramTests.Answer), then it closes.
        /// </summary>
        private static void OnTheTable(bool objections, params Func<PlatformWorkspace, Form, bool>[] steps)
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"P1\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\",\"openingStatus\":\"01\"},"
                + "{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\"}]";
            const string raised = "[{\"id\":\"O1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"packCodes\":\"P1\",\"title\":\"唱标价格有误\",\"content\":\"我方报价唱错\","
                + "\"recoveryStatus\":\"01\",\"recoveryContent\":\"已核实更正\"}]";
            Tool.Model.BidOpeningResult published = new Tool.Model.BidOpeningResult();
            foreach (string[] supplier in new[] { new[] { "测试投标单位", "980000" }, new[] { "另一投标单位", "1050000" } })
            {
                Tool.Model.Supplier row = new Tool.Model.Supplier { SupplierName = supplier[0], TenderTime = "2024-05-20 09:10:00", BidOpeningStatus = "01", BidPriceList = new BidPriceInfoList() };
                row.BidPriceList.BidPriceItems.Add(new BidPriceInfo { PriceItem = new PriceItem { Name = "投标总价", Unit = "元", Value = supplier[1] } });
                published.SupplierList.Add(row);
            }
            // The platform's table, without the namespace the helper's serializer adds (266 reads it with none).
            string results = new JArray(new JObject { ["stageId"] = "S9-1", ["allSupplierBidPriceList"] = Comm.Library.XML.XmlSerializerHelper.Serializer(published)
                .Replace(" xmlns=\"" + Comm.Library.XML.XmlSerializerHelper.NameSpace + "\"", "") }).ToString();
            BindingFlags hidden = BindingFlags.Static | BindingFlags.NonPublic;
            Action<PlatformWorkspace, Form> body = (ws, main) =>
            {
                // The settings are changed once the page has its tabs (the page reads them while it builds them).
                TabPage page = (TabPage)typeof(ProjectModules3Tests).GetMethod("Tab", hidden).Invoke(null, new object[] { main, "开标" });
                if (objections)
                {
                    // The workspace restores the settings afterwards.
                    string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
                    PlatformWorkspace.Write(settings, File.ReadAllText(settings, Encoding.UTF8).Replace("<appSettings>", "<appSettings><add key=\"IsShowBidOpeningObjection\" value=\"true\" />"), Encoding.UTF8);
                    MainProgramTests.Reload();
                }
                LinkLabel[] links = null;
                Assert.True(UiThread.PumpUntil(() => (links = new[] { "P1", "P2" }.Select(code => BiddingInfoTests.All(page).OfType<WELRITEC.ProjectManager.Controls.CtrlBidOpeningItem>()
                    .Where(i => i.Tag is WELRITEC.ProjectService.Model.PackInfo && ((WELRITEC.ProjectService.Model.PackInfo)i.Tag).PackCode == code)
                    .Select(i => BiddingInfoTests.Named<LinkLabel>(i, "llblResult")).FirstOrDefault()).ToArray()).All(l => l != null), 30000), "no packs on 开标");
                Assert.True(links[0].Visible && !links[1].Visible, "查看开标结果 not only on the opened pack");
                MethodInfo click = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                Form table = null;
                Func<bool> loaded = () => (table = MainProgramTests.Open<WELRITEC.ProjectManager.View.Finish.FrmFinishOlv>()) != null && MainProgramTests.Find(table, "pnlContent").Visible;
                MainProgramTests.Answer(() => click.Invoke(links[0], new object[] { new LinkLabelLinkClickedEventArgs(links[0].Links[0]) }),
                    new[] { loaded }.Concat(steps.Select(step => (Func<bool>)(() => step(ws, table)))).Concat(new Func<bool>[] { () => { table.Close(); return true; } }).ToArray());
            };
            typeof(ProjectModules3Tests).GetMethod("OnTheProjectPage", hidden).Invoke(null, new object[] { packs, body, new[] { "bidOpeningResults", results, "bidOpeningObjections", raised } });
        }
    }
}
