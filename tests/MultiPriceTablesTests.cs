using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bid-file tool's price chapter on a pack whose price table is a multi-price one: the price page (168) opens
    /// the table its price type and calculation method name (an offer table, a formula table, a summary table with its
    /// sub-tables), which takes the prices typed, refuses letters, and shows the amounts and the total.
    /// </summary>
    public class MultiPriceTablesTests : IDisposable
    {
        private readonly BidFileStepsTests _tool = new BidFileStepsTests();
        private string Prices => Path.Combine((string)MainProgramTests.Field(_tool, "_project"), "BidOpeningList");

        public void Dispose()
        {
            _tool.Dispose();
        }

        private static string Td(string text, string attributes = "")
        {
            return "<td cellType=\"text\" " + attributes + ">" + text + "</td>";
        }

        /// <summary>
        /// The pack's price index and the files of table <paramref name="packId"/>: its item file, its item grid
        /// (名称, 数量, 单价 and the amount column <paramref name="amount"/>) and its total grid.
        /// </summary>
        private void WriteTable(string packId, string amount)
        {
            File.WriteAllText(Path.Combine(Prices, "MulPriceFileItem_" + packId + ".xml"), "<fileItem><name>分项报价表</name><title>投标人名称：</title>"
                + "<titleValue>测试投标单位</titleValue><unit>元</unit><currencyName>人民币</currencyName><currencyCode>CNY</currencyCode><instruction>数量与单价相乘得合价。</instruction></fileItem>");
            Func<string, string> row = name => "<tr>" + Td(name) + Td("") + Td("") + Td("") + "</tr>";
            File.WriteAllText(Path.Combine(Prices, "MulPriceGrid_" + packId + ".xml"), "<table code=\"T1\" rowCount=\"3\" columnCount=\"4\"><tr isTitle=\"true\">"
                + Td("名称", "colType=\"name\" isNeedFill=\"false\" width=\"40%\"") + Td("数量", "colType=\"number\" type=\"number\" canEval=\"1\" isNeedFill=\"true\" width=\"20%\"")
                + Td("单价", "colType=\"singlePrice\" type=\"number\" canEval=\"1\" isNeedFill=\"true\" width=\"20%\"") + Td("合价", amount + " isNeedFill=\"false\" width=\"20%\"")
                + "</tr>" + row("平整场地") + row("土方开挖") + "</table>");
            File.WriteAllText(Path.Combine(Prices, "MulTotalPriceGrid_" + packId + ".xml"), "<table code=\"TT1\" rowCount=\"1\" columnCount=\"2\">"
                + "<tr rowType=\"totalPrice\" isBidPrice=\"true\" code=\"TOTAL\">" + Td("投标总价", "isTitle=\"true\" width=\"30%\"") + Td("", "width=\"70%\"") + "</tr></table>");
        }

        private void WriteIndex(string type, string method, string subTables = "")
        {
            _tool.WriteIndex(BidFileStepsTests.Chapter("F001", "投标函", "BusinessTechnology"), BidFileStepsTests.Chapter("F003", "分项报价表", "BidPrice", "BidPrice"));
            Directory.CreateDirectory(Prices);
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Prices), "DocProps.xml"), "<docProps><StageType>01</StageType></docProps>");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Prices), "BidPriceTableIndex.xml"), "<BidPriceTableInfoList><bidPriceTableItemInfo><name>分项报价表</name>"
                + "<tableName>开标一览表</tableName><packId>P1</packId><priceTableType>" + type + "</priceTableType><calPriceMethod>" + method + "</calPriceMethod>"
                + "<isContainsTotal>true</isContainsTotal>" + subTables + "</bidPriceTableItemInfo></BidPriceTableInfoList>");
        }

        /// <summary>Opens the tool as the project page starts it and chooses the price chapter: the price page shows.</summary>
        private static void OnThePricePage(Action<WELRITEC.BidPrice.FrmPrice> body)
        {
            UiThread.Run(() =>
            {
                // The step runs on the test's bid folder as the project page would give it.
                FrmMain main = null;
                try
                {
                    main = BidFileStepsTests.ShowTool();
                    var builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem priceRoot = BidFileIndexHelper.BidFileIndexItemList.Single(r => r.Type == "BidPrice");
                    tree.Expand(priceRoot);
                    BidFileIndexItem chapter = priceRoot.BidFileIndexItemList.Single();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                    body(Assert.IsType<WELRITEC.BidPrice.FrmPrice>(chapter.Editor));
                }
                finally
                {
                    main?.Dispose();
                }
            });
        }

        private static SourceGrid.Grid Grid(Control page, string name)
        {
            SourceGrid.Grid grid = null;
            Assert.True(UiThread.PumpUntil(() => (grid = page.Controls.Find(name, true).OfType<SourceGrid.Grid>().FirstOrDefault(g => g.Visible)) != null, 20000), name);
            return grid;
        }

        /// <summary>
        /// Price type 02, calculation method 01: the offer table. Letters typed into a quantity or a unit price are
        /// refused; each row's amount is its quantity times its unit price, and the total shows in figures and words.
        /// </summary>
        [Fact]
        public void TheOfferTableTakesPricesRefusesLettersAndShowsTheTotal()
        {
            WriteIndex("02", "01");
            WriteTable("P1", "colType=\"price\"");
            _tool.Start("01", "01,02,03");
            OnThePricePage(page =>
            {
                Assert.IsType<WELRITEC.BidPrice.FrmMulPriceForOffer>(Grid(page, "gridMulPrice").FindForm());
                SourceGrid.Grid grid = Grid(page, "gridMulPrice");
                BidFileMakerTests.Type(grid, 1, 1, "a12x");
                BidFileMakerTests.Type(grid, 1, 2, "5");
                BidFileMakerTests.Type(grid, 2, 1, "3");
                BidFileMakerTests.Type(grid, 2, 2, "1b0");
                Assert.Equal(new[] { "12", "5", "60" }, new[] { 1, 2, 3 }.Select(c => Convert.ToString(grid[1, c].Value)));
                Assert.Equal("30", Convert.ToString(grid[2, 3].Value));
                Assert.Equal("小写：90元\r\n大写：玖拾元整", Convert.ToString(Grid(page, "gridTotal")[0, 1].Value));
            });
        }

        /// <summary>
        /// The offer table's Excel import, after the bidder added a row: the sheet lists only the tender's two rows, so
        /// the added row goes, and the tender's rows keep their place, their values from the sheet and their kind.
        /// </summary>
        [Fact]
        public void AnImportOfTheTendersRowsDropsTheRowTheBidderAdded()
        {
            WriteIndex("02", "01");
            WriteTable("P1", "colType=\"price\"");
            _tool.Start("01", "01,02,03");
            string sheet = Path.Combine(Prices, "报价导入.xlsx");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            NPOI.SS.UserModel.ISheet rows = book.CreateSheet("Sheet0");
            string[][] cells = { new[] { "名称", "数量", "单价", "合价" }, new[] { "平整场地", "2", "5", "" }, new[] { "土方开挖", "3", "10", "" } };
            for (int r = 0; r < cells.Length; r++)
            {
                NPOI.SS.UserModel.IRow row = rows.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++)
                    row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (FileStream file = File.Create(sheet))
                book.Write(file);
            OnThePricePage(page =>
            {
                SourceGrid.Grid grid = Grid(page, "gridMulPrice");
                Form form = grid.FindForm();
                UiThread.Raise(MainProgramTests.Find(form, "lblAddRow"), "OnClick", EventArgs.Empty);
                Assert.Equal(4, grid.RowsCount);
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    OpenFileDialog dialog = (OpenFileDialog)typeof(WELRITEC.BaseHelper.FileOperateHelper).GetField("openFileDialog", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                    Form open = dialog == null ? null : (Form)typeof(FileDialog).GetField("form", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    if (open == null || !open.Visible) return;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).Text = sheet;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                };
                timer.Start();
                try
                {
                    BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(form, "lblImportExcel"), "OnClick", EventArgs.Empty));
                }
                finally
                {
                    timer.Dispose();
                }
                Assert.Equal(3, grid.RowsCount);
                Assert.Equal(new[] { "平整场地/2/5/10", "土方开挖/3/10/30" }, new[] { 1, 2 }.Select(r => string.Join("/", new[] { 0, 1, 2, 3 }.Select(c => Convert.ToString(grid[r, c].Value)))));
                Assert.All(new[] { 1, 2 }, r => Assert.NotEqual("buildByOneselfRow", ((WELRITEC.BidPriceLibrary.Model.SourceGridRow)grid.Rows[r].Tag).BuildRowType));
            });
        }

        /// <summary>
        /// The offer table: two rows added, both selected and deleted, leave the table's rows as they were, in the grid
        /// and in the table that the grid saves.
        /// </summary>
        [Fact]
        public void DeletingTwoAddedRowsLeavesTheTableAsItWas()
        {
            WriteIndex("02", "01");
            WriteTable("P1", "colType=\"price\"");
            _tool.Start("01", "01,02,03");
            OnThePricePage(page =>
            {
                SourceGrid.Grid grid = Grid(page, "gridMulPrice");
                Control form = grid.FindForm();
                UiThread.Raise(MainProgramTests.Find(form, "lblAddRow"), "OnClick", EventArgs.Empty);
                UiThread.Raise(MainProgramTests.Find(form, "lblAddRow"), "OnClick", EventArgs.Empty);
                Assert.Equal(5, grid.RowsCount);
                grid.Selection.Focus(new SourceGrid.Position(3, 0), true);
                grid.Selection.GetType().GetMethod("SelectRange", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid.Selection, new object[] { new SourceGrid.Range(3, 0, 4, 3) });
                // The new rows' cells hold empty text, so the table asks before deleting; the answer is yes.
                BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(form, "lblDelRow"), "OnClick", EventArgs.Empty));
                var table = (WELRITEC.BidPriceLibrary.Model.SourceGridTable)grid.Tag;
                Assert.Equal(3, grid.RowsCount);
                Assert.Equal(new[] { "平整场地", "土方开挖" }, table.SourceGridRows.Skip(1).Select(r => r.SourceGridColumns[0].ContentValue.ToString()));
            });
        }

        /// <summary>
        /// The offer table without an amount column: raising the prices by 10% scales the unit prices.
        /// </summary>
        [Fact]
        public void RaisingAnOfferTableWithoutAnAmountColumnScalesItsUnitPrices()
        {
            WriteIndex("02", "01");
            WriteTable("P1", "colType=\"normal\"");
            _tool.Start("01", "01,02,03");
            OnThePricePage(page =>
            {
                SourceGrid.Grid grid = Grid(page, "gridMulPrice");
                BidFileMakerTests.Type(grid, 1, 2, "5");
                Form form = grid.FindForm();
                MainProgramTests.Find(form, "txtRatio").Text = "10";
                UiThread.Raise(MainProgramTests.Find(form, "labUpf"), "OnClick", EventArgs.Empty);
                Assert.Equal("5.5", Convert.ToString(grid[1, 2].Value));
            });
        }

        /// <summary>
        /// Price type 02, calculation method 03: the formula table computes the amount column by its formula over the
        /// header texts (数量*单价).
        /// </summary>
        [Fact]
        public void TheFormulaTableComputesTheAmountByItsFormula()
        {
            WriteIndex("02", "03");
            WriteTable("P1", "colType=\"taxinTotalPrice\" baseFormula=\"1\" formulaExpress=\"数量*单价\"");
            _tool.Start("01", "01,02,03");
            OnThePricePage(page =>
            {
                SourceGrid.Grid grid = Grid(page, "gridMulPrice");
                Assert.IsType<WELRITEC.BidPrice.FrmMulPriceForFormula>(grid.FindForm());
                BidFileMakerTests.Type(grid, 1, 1, "4");
                BidFileMakerTests.Type(grid, 1, 2, "2.5");
                Assert.Equal("10", Convert.ToString(grid[1, 3].Value));
                Assert.StartsWith("小写：10元", Convert.ToString(Grid(page, "gridTotal")[0, 1].Value));
            });
        }

        /// <summary>
        /// The formula table whose only amount column is tax-exclusive fills its tax-exclusive total row.
        /// </summary>
        [Fact]
        public void TheFormulaTableFillsItsTaxExclusiveTotal()
        {
            WriteIndex("02", "03");
            WriteTable("P1", "colType=\"taxexTotalPrice\" baseFormula=\"1\" formulaExpress=\"数量*单价\"");
            string total = Path.Combine(Prices, "MulTotalPriceGrid_P1.xml");
            File.WriteAllText(total, File.ReadAllText(total).Replace("\"totalPrice\"", "\"noTaxTotalPrice\""));
            _tool.Start("01", "01,02,03");
            OnThePricePage(page =>
            {
                SourceGrid.Grid grid = Grid(page, "gridMulPrice");
                BidFileMakerTests.Type(grid, 1, 1, "4");
                BidFileMakerTests.Type(grid, 1, 2, "2.5");
                Assert.StartsWith("小写：10元", Convert.ToString(Grid(page, "gridTotal")[0, 1].Value));
            });
        }

        /// <summary>
        /// Price type 03: the summary table and its sub-table in the navigation; the sub-table's total goes into the
        /// summary row that names it.
        /// </summary>
        [Fact]
        public void ASubTablesTotalGoesIntoItsSummaryRow()
        {
            WriteIndex("03", "00", "<subjectSubItemList><bidPriceTableItemInfo><name>分项明细</name><tableName>分项明细</tableName><packId>P1S1</packId>"
                + "<priceTableType>02</priceTableType><isContainsTotal>true</isContainsTotal></bidPriceTableItemInfo></subjectSubItemList>");
            WriteTable("P1S1", "colType=\"price\"");
            WriteTable("P1", "colType=\"price\"");
            File.WriteAllText(Path.Combine(Prices, "MulPriceGrid_P1.xml"), "<table code=\"T1\" rowCount=\"2\" columnCount=\"2\"><tr isTitle=\"true\">"
                + Td("名称", "colType=\"name\" isNeedFill=\"false\" width=\"60%\"") + Td("合价", "colType=\"price\" isNeedFill=\"false\" width=\"40%\"") + "</tr>"
                + "<tr isSummary=\"true\" subjectTableID=\"P1S1\">" + Td("分项明细") + Td("") + "</tr></table>");
            _tool.Start("01", "01,02,03");
            OnThePricePage(page =>
            {
                var form = Assert.IsType<WELRITEC.BidPrice.FrmMasterDetailPrice>(Grid(page, "gridMulPrice").FindForm());
                Control summary = Grid(page, "gridMulPrice");
                while (!(summary is WELRITEC.BidPrice.Controls.CtrlManagerPrice))
                    summary = summary.Parent;
                var detailTable = form.Controls.Find("pnl_Navigation", true)[0].Controls.OfType<WELRITEC.BidPrice.Controls.Ctrl_BidPriceNavigation>().Single(n => n.BidPriceItem.PackId == "P1S1");
                UiThread.Raise(MainProgramTests.Find(detailTable, "lbl_TitleName"), "OnClick", EventArgs.Empty);
                SourceGrid.Grid detail = null;
                Assert.True(UiThread.PumpUntil(() => (detail = Grid(page, "gridMulPrice")).RowsCount == 3, 20000), "the sub-table");
                BidFileMakerTests.Type(detail, 1, 1, "12");
                BidFileMakerTests.Type(detail, 1, 2, "5");
                BidFileMakerTests.Type(detail, 2, 1, "3");
                BidFileMakerTests.Type(detail, 2, 2, "10");
                Assert.Equal("90", Convert.ToString(((SourceGrid.Grid)MainProgramTests.Field(summary, "gridMulPrice"))[1, 1].Value));
            });
        }

        /// <summary>The total typed by hand (FrmWriteTotalPrice): a lone minus sign is no price, so the dialog stays open.</summary>
        [Fact]
        public void TheTotalPriceDialogTakesNoLoneMinusSign()
        {
            UiThread.Run(() =>
            {
                using (WELRITEC.BidPrice.FrmWriteTotalPrice dialog = new WELRITEC.BidPrice.FrmWriteTotalPrice("元", "", "CNY"))
                {
                    dialog.txtPrice.Text = "-";
                    UiThread.Raise(MainProgramTests.Find(dialog, "btnPrice"), "OnClick", EventArgs.Empty);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                }
            });
        }
    }
}
