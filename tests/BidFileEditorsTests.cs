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
    public class BidFileEditorsTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly BidFileStepsTests _bid = new BidFileStepsTests();
        private readonly SoftKeyFixture _key;

        public BidFileEditorsTests(SoftKeyFixture key)
        {
            _key = key;
        }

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
        /// The price root of a stage-01 bid (经济标文件, typed BidPrice, which the builder's check wants filled before the
        /// step is left) opens in the price page (168) that Config/EditorPluginsConfig.xml names for the BidPrice type. With
        /// the price composed on the root and on its table (开标一览表) and the step left (the root composed), the data check
        /// of 加密导出 (184) finds both price files recorded for encryption and lets the bid on.
        /// </summary>
        [Fact]
        public void ThePriceRootOpensInThePricePage()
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
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, priceRoot)));
                    WELRITEC.BidPrice.FrmPrice page = Assert.IsType<WELRITEC.BidPrice.FrmPrice>(priceRoot.Editor);
                    ((TextBox)MainProgramTests.Find(page, "txtXX")).Text = "12.5";
                    BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(page, "lblComposeFile"), "OnClick", EventArgs.Empty));
                    tree.Expand(priceRoot);
                    BidFileIndexItem chapter = priceRoot.BidFileIndexItemList.Single();
                    BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter));
                    BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find((Control)chapter.Editor, "lblComposeFile"), "OnClick", EventArgs.Empty));
                    List<WELRITEC.BidFileMakingTool.View.Controls.UCStepButton> steps = BidFileStepsTests.Steps(main);
                    BidFileStepsTests.AnsweringOk(() => steps[1].StepButtonClick(null, EventArgs.Empty));

                    // The data check: 确定 (a refusal leaves it open; it is closed then).
                    Timer answer = new Timer { Interval = 300 };
                    answer.Tick += (s, e) =>
                    {
                        Form check = Application.OpenForms.OfType<WELRITEC.BidFileDataCheckV2.FrmCheckDataMain>().FirstOrDefault(f => f.Visible);
                        if (check == null) return;
                        answer.Stop();
                        ((Button)MainProgramTests.Find(check, "btnCreate")).PerformClick();
                        if (check.Visible) check.Close();
                    };
                    bool passed = false;
                    answer.Start();
                    List<string> said = BidFileStepsTests.AnsweringOk(() => passed = ((WELRITEC.EncryptAndExport.FrmFinish)steps[3].Editor).CheckBidFile());
                    answer.Stop();
                    Assert.True(passed, string.Join(" | ", said));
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

        /// <summary>
        /// Job 5's decryption from its window (215's FrmBidFileDecrypt): the bid encrypted and exported
        /// by the tool (as BidFileEncryptTests does) lies delivered on the platform; 开始模拟 asks the
        /// platform for it (070's getBidFileApply), downloads and unpacks it into the list, whose 解密
        /// gives the composed file back with the key.
        /// </summary>
        [Fact]
        public void TheDecryptWindowDownloadsTheDeliveredBidAndDecryptsIt()
        {
            using (MainProgramTests env = new MainProgramTests())
            {
                BidFileEncryptTests made = new BidFileEncryptTests(_key);
                string etb = Path.Combine(env._data, "files", "BF1"), plainName;
                byte[] plain;
                try
                {
                    made.TheCheckedBidIsEncryptedWithTheKeyExportedAndOpensAgain();
                    string folder = Path.GetDirectoryName(((string)MainProgramTests.Field(made, "_project")).TrimEnd(Path.DirectorySeparatorChar));
                    File.Copy(Path.Combine(folder, "投标文件.etb"), etb);
                    string unpacked = Directory.GetFiles(Path.Combine(folder, "unpacked"), "*.pdf").Single();
                    plainName = Path.GetFileName(unpacked);
                    plain = File.ReadAllBytes(unpacked);
                }
                finally
                {
                    made.Dispose();
                }
                File.WriteAllText(Path.Combine(env._data, "bidApplies.json"), "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"TN1\",\"stageId\":\"S1\",\"bidType\":\"00\",\"fileId\":\"A1\"}]");
                string md5;
                using (System.Security.Cryptography.MD5 hash = System.Security.Cryptography.MD5.Create())
                    md5 = string.Concat(hash.ComputeHash(File.ReadAllBytes(etb)).Select(b => b.ToString("X2")));
                // The file record as the platform's upload keeps it.
                File.WriteAllText(Path.Combine(env._data, "files.json"), "[{\"fileId\":\"BF1\",\"fileRelationId\":\"A1\",\"fileMD5\":\"" + md5 + "\"}]");
                Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                _key.Plug(_key.BidderPfx);
                UiThread.Run(() =>
                {
                    DeliveryBidStartParaInfo para = new DeliveryBidStartParaInfo { TenderNo = "ZB2026-001", TenderNoNumber = "TN1", TenderName = "测试招标项目",
                        DeliveryerMan = "测试投标单位", DeliveryerOrgCode = "91350000MA2Y000001", PackCode = "P1", StageId = "S1", StageType = "00" };
                    using (WELRITEC.BidFileDecrypt.FrmBidFileDecrypt window = new WELRITEC.BidFileDecrypt.FrmBidFileDecrypt(WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount,
                        para, new WELRITEC.DeliveryBidService.Model.BidRecordInfo { OprateTime = "2026-12-15 10:00:00" }, ""))
                    {
                        // The window's failures come in a message box of its worker's: closed and told.
                        List<string> said = new List<string>();
                        Timer boxes = new Timer { Interval = 300 };
                        boxes.Tick += (s, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                            {
                                said.Add(box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box) as string ?? box.Text);
                                box.Close();
                            }
                        };
                        boxes.Start();
                        window.Show();
                        ((Button)MainProgramTests.Field(window, "btnDownLoad")).PerformClick();
                        Control content = (Control)MainProgramTests.Field(window, "panelContent");
                        Assert.True(UiThread.PumpUntil(() => content.Controls.OfType<WELRITEC.BidFileDecrypt.UCBidFileList>().Any() || said.Any(), 30000), "the downloaded bid in the window's list");
                        boxes.Stop();
                        Assert.Empty(said);
                        WELRITEC.BidFileDecrypt.UCBidFileList list = content.Controls.OfType<WELRITEC.BidFileDecrypt.UCBidFileList>().Single();
                        Assert.True(UiThread.PumpUntil(() => list.bidFileTypeDic.Values.Any(v => v.Count > 0), 10000), "the list's files");
                        UiThread.Pump(1000);
                        ((Button)MainProgramTests.Field(list, "btnDecrypt")).PerformClick();
                        Label title = (Label)MainProgramTests.Field(list, "lbTitle");
                        Assert.True(UiThread.PumpUntil(() => title.Text.StartsWith("恭喜您"), 30000), "the decryption's end: " + title.Text);
                        string strPath = (string)MainProgramTests.Field(window, "strPath");
                        Assert.Equal(plain, File.ReadAllBytes(Path.Combine(strPath + "\\BidFileDecryptCheck\\BidFileData", plainName)));
                    }
                });
                _key.Unplug();
            }
        }
    }
}
