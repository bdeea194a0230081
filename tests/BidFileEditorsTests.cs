using System;
using System.Collections.Generic;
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
    /// The editors of the bid-file making tool's chapters (069), reached as the user reaches them:
    /// the tool opened on a bid folder, a chapter chosen in the builder's tree.
    /// </summary>
    public class BidFileEditorsTests : IDisposable
    {
        private readonly BidFileStepsTests _bid = new BidFileStepsTests();

        public void Dispose()
        {
            _bid.Dispose();
        }

        /// <summary>
        /// Job 3: while the price is empty the price page counts it unfilled (its IsFillData: the
        /// empty value of the pack's price file) and 合成预览 writes no table; with a price entered the
        /// fill check passes and 合成预览 writes the table's PDF (letters are refused as
        /// ThePricePageTakesAPriceAndRefusesLetters shows).
        /// </summary>
        [Fact]
        public void AnEmptyPriceIsRefusedAndAnEnteredOnePasses()
        {
            _bid.WritePriceChapter();
            UiThread.Run(() =>
            {
                _bid.Start("01", "01,02,03");
                FrmMain main = BidFileStepsTests.ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem priceRoot = BidFileIndexHelper.BidFileIndexItemList.Single(r => r.Type == "BidPrice");
                    tree.Expand(priceRoot);
                    BidFileIndexItem chapter = priceRoot.BidFileIndexItemList.Single();
                    BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter));
                    WELRITEC.BidPrice.FrmPrice page = Assert.IsType<WELRITEC.BidPrice.FrmPrice>(chapter.Editor);
                    Control compose = MainProgramTests.Find(page, "lblComposeFile");
                    string pdf = Path.Combine(WELRITEC.BidPrice.Common.Consts.PriceFilePath, WELRITEC.BidPrice.Common.Consts.bidPriceFileItem.FileNameWithExt);
                    File.Delete(pdf);

                    Assert.False(page.IsFillData());
                    BidFileStepsTests.AnsweringOk(() => UiThread.Raise(compose, "OnClick", EventArgs.Empty));
                    Assert.False(File.Exists(pdf));

                    TextBox price = (TextBox)MainProgramTests.Find(page, "txtXX");
                    price.Text = "12.5";
                    List<string> said = BidFileStepsTests.AnsweringOk(() => UiThread.Raise(compose, "OnClick", EventArgs.Empty));
                    Assert.True(page.IsFillData());
                    Assert.DoesNotContain(said, s => s.Contains("未填写报价项"));
                    Assert.True(File.Exists(pdf), string.Join(" | ", said));
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The goods price chapter (chapter type ItemizedPriceTable) opens in the goods price page (080)
        /// that Config/EditorPluginsConfig.xml names for it; without the pack's goods price index the
        /// page says so and is not filled.
        /// </summary>
        [Fact]
        public void AGoodsPriceChapterOpensInTheGoodsPricePage()
        {
            _bid.WriteIndex(BidFileStepsTests.Chapter("F001", "投标函", "BusinessTechnology"), BidFileStepsTests.Chapter("F004", "分项报价表", "BusinessTechnology", "ItemizedPriceTable"));
            UiThread.Run(() =>
            {
                _bid.Start("00", "01,02");
                FrmMain main = BidFileStepsTests.ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem chapter = BidFileIndexHelper.BidFileIndexItemList.SelectMany(r => r.BidFileIndexItemList).Single(c => c.ChapterType == "ItemizedPriceTable");
                    tree.Expand(BidFileIndexHelper.BidFileIndexItemList.Single(r => r.BidFileIndexItemList.Contains(chapter)));
                    List<string> said = BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter));
                    Assert.IsType<WELRITEC.GoodsPrice.FrmMain>(chapter.Editor);
                    Assert.Contains(said, s => s.Contains("缺少物资报价表索引文件"));
                }
                finally
                {
                    main.Dispose();
                }
            });
        }
    }
}
