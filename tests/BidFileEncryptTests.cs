using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.View.Controls;
using WELRITEC.EncryptAndExport;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Job 5 of the bid-file tool (069): its last step, 加密导出 (147's FrmFinish), checks the bid
    /// (184's data check), encrypts the composed files with the software key and exports the bid
    /// file; the key opens each file again as the decryption (215) does.
    /// </summary>
    public class BidFileEncryptTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly SoftKeyFixture _key;
        private readonly string _project = Path.Combine(Path.GetTempPath(), "bidenc-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;

        public BidFileEncryptTests(SoftKeyFixture key)
        {
            _key = key;
            // The bid folder of BidFileStepsTests (two chapters), which starts the tool anew.
            Directory.CreateDirectory(_project);
            _steps = new BidFileStepsTests();
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(StepsProject)))
                File.Copy(file, Path.Combine(_project, Path.GetFileName(file)), true);
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList>" + Chapter("F001", "投标函") + Chapter("F002", "技术方案") + "</bidFileItemList>");
            // As the download and each edit mark it: to be encrypted.
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><stageType>00</stageType><isNeedEncrypt>true</isNeedEncrypt></docProps>");
        }

        private readonly BidFileStepsTests _steps;

        private string StepsProject
        {
            get { return (string)typeof(BidFileStepsTests).GetField("_project", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_steps); }
        }

        public void Dispose()
        {
            _key.Unplug();
            _steps.Dispose();
            try { Directory.Delete(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), true); } catch (IOException) { }
        }

        private static string Chapter(string id, string name)
        {
            return "<fileItem><name>" + name + "</name><fileName>" + name + ".pdf</fileName><fileId>" + id + "</fileId><type>BusinessTechnology"
                + "</type><chapterType></chapterType><id>" + id + "</id><pId>0</pId><isEncrypted>true</isEncrypted></fileItem>";
        }

        private static T Helper<T>(string name, params object[] args)
        {
            return (T)typeof(BidFileStepsTests).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        /// <summary>
        /// The tool started as the project page starts it, the chapters composed by stepping on to the
        /// last step, which checks the bid (the dialog lists the check items of the config, 确定 goes on), refuses to
        /// encrypt without the key, encrypts the composed file with it and exports the .etb; unpacked, the decryption's list (215)
        /// opens it with the key and gives the composed file back as it was.
        /// </summary>
        [Fact]
        public void TheCheckedBidIsEncryptedWithTheKeyExportedAndOpensAgain()
        {
            _key.Plug(_key.BidderPfx);
            string export = Path.Combine(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), "投标文件.etb");
            UiThread.Run(() =>
            {
                string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1"
                    + "&StageType=00&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00"
                    + "&tenderNoNumber=TN1&packId=P1&PackCode=P1&isPack=01&bidFileMakeType=01,02" };
                Assert.True(StartUpController.AnalysisStartParse(args));
                Assert.True(StartUpController.InitBidFileMaker(args));
                FrmMain main = Helper<FrmMain>("ShowTool");
                try
                {
                    List<UCStepButton> steps = Helper<List<UCStepButton>>("Steps", main);
                    Assert.Equal("加密导出", steps[3].naviModel.NaviName);
                    FrmFinish finish = Assert.IsType<FrmFinish>(steps[3].Editor);
                    Helper<List<string>>("AnsweringOk", (Action)(() => steps[1].StepButtonClick(null, EventArgs.Empty)));
                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    string composed = Path.Combine(Consts.BidEditPath, root.FileId + ".pdf");
                    byte[] plain = File.ReadAllBytes(composed);
                    steps[2].StepButtonClick(null, EventArgs.Empty);
                    // Leaving 签章 unsealed asks whether to go on (是).
                    Assert.Contains("还未签章，是否继续", string.Concat(Helper<List<string>>("AnsweringOk", (Action)(() => steps[3].StepButtonClick(null, EventArgs.Empty)))));
                    Assert.True(UiThread.PumpUntil(() => finish.Visible, 5000));

                    // The data check: its items, then 确定.
                    List<string> items = new List<string>();
                    Timer answer = new Timer { Interval = 300 };
                    answer.Tick += (s, e) =>
                    {
                        Form check = Application.OpenForms.OfType<WELRITEC.BidFileDataCheckV2.FrmCheckDataMain>().FirstOrDefault(f => f.Visible);
                        if (check == null) return;
                        answer.Stop();
                        items.AddRange(MainProgramTests.Find(check, "flowPanMain").Controls.Cast<Control>().Select(c => c.GetType().Name));
                        ((Button)MainProgramTests.Find(check, "btnCreate")).PerformClick();
                        if (check.Visible) check.Close();
                    };
                    answer.Start();
                    bool passed = finish.CheckBidFile();
                    answer.Stop();
                    Assert.Equal(new[] { "CtrlBidFile" }, items);
                    Assert.True(passed);

                    // Without the key nothing is encrypted or exported.
                    string message = "";
                    _key.Unplug();
                    Assert.False(finish.EncryptAndExport(export, ref message));
                    Assert.False(File.Exists(export));
                    Assert.Equal("请检查是否插入了CA", message);
                    _key.Plug(_key.BidderPfx);
                    Assert.True(finish.EncryptAndExport(export, ref message), message);
                    // The guarantee envelope (each file's key, opened without the bidder's key) is not written while the setting leaves it off.
                    Assert.False(File.Exists(Path.Combine(Consts.BidEditPath, "BidGuaranteeEnvelop.xml")));
                    // The bid is encrypted: the bid-response page and the delivery tool take its file (DocProps says so).
                    Assert.False(Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DocProps>(Path.Combine(Consts.BidEditPath, "DocProps.xml")).IsNeedEncrypt);
                    Assert.False(File.Exists(composed + SettingExtension()));

                    string unpacked = Path.Combine(Path.GetDirectoryName(export), "unpacked");
                    Directory.CreateDirectory(unpacked);
                    new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(export, unpacked, null);
                    // The decryption (215): its list of the unpacked bid, then 解密 with the key.
                    using (Form host = new Form())
                    {
                        WELRITEC.BidFileDecrypt.UCBidFileList list = new WELRITEC.BidFileDecrypt.UCBidFileList { Dock = DockStyle.Fill };
                        host.Controls.Add(list);
                        host.Show();
                        list.LoadData(unpacked);
                        Assert.True(UiThread.PumpUntil(() => list.bidFileTypeDic.Values.Any(v => v.Count > 0), 10000));
                        UiThread.Pump(1000);
                        ((Button)MainProgramTests.Field(list, "btnDecrypt")).PerformClick();
                        Label title = (Label)MainProgramTests.Field(list, "lbTitle");
                        Assert.True(UiThread.PumpUntil(() => title.Text.StartsWith("恭喜您"), 30000), title.Text);
                    }
                    Assert.Equal(plain, File.ReadAllBytes(Path.Combine(unpacked, root.FileId + ".pdf")));
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The decryption's list (215) of bids it can't open, and the program goes on: an index
        /// without its file list is told, and a bid without its envelope (BidEnvelop.xml) fails on 解密.
        /// </summary>
        [Fact]
        public void TheDecryptionListTellsOfBidsItCannotOpen()
        {
            _key.Plug(_key.BidderPfx);
            string broken = Path.Combine(_project, "broken"), bare = Path.Combine(_project, "bare");
            Directory.CreateDirectory(broken);
            File.WriteAllText(Path.Combine(broken, "BidFileIndex.xml"), "<index/>");
            Directory.CreateDirectory(bare);
            File.WriteAllText(Path.Combine(bare, "BidFileIndex.xml"), "<bidFileItemList>" + Chapter("F001", "投标函") + "</bidFileItemList>");
            File.WriteAllText(Path.Combine(bare, "投标函.pdf"), "%PDF-1.4 sealed");
            List<string> said = new List<string>();
            UiThread.Run(() =>
            {
                Timer answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    foreach (WELRITEC.FrmMessageBox.FrmMessage box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList())
                    {
                        said.Add(string.Concat(box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).Select(c => c.Text)));
                        box.Close();
                    }
                };
                answer.Start();
                using (Form host = new Form())
                {
                    WELRITEC.BidFileDecrypt.UCBidFileList unread = new WELRITEC.BidFileDecrypt.UCBidFileList { Dock = DockStyle.Fill };
                    host.Controls.Add(unread);
                    host.Show();
                    unread.LoadData(broken);
                    Assert.True(UiThread.PumpUntil(() => said.Count > 0, 10000));
                }
                using (Form host = new Form())
                {
                    WELRITEC.BidFileDecrypt.UCBidFileList list = new WELRITEC.BidFileDecrypt.UCBidFileList { Dock = DockStyle.Fill };
                    host.Controls.Add(list);
                    host.Show();
                    list.LoadData(bare);
                    Assert.True(UiThread.PumpUntil(() => list.bidFileTypeDic.Values.Any(v => v.Count > 0), 10000));
                    UiThread.Pump(1000);
                    ((Button)MainProgramTests.Field(list, "btnDecrypt")).PerformClick();
                    Label title = (Label)MainProgramTests.Field(list, "lbTitle");
                    Assert.True(UiThread.PumpUntil(() => title.Text.StartsWith("您的投标文件中有部分文件解密失败"), 30000), title.Text);
                    Assert.Equal("重新解密", ((Button)MainProgramTests.Field(list, "btnDecrypt")).Text);
                }
                answer.Stop();
            });
            Assert.Contains("文件错误", string.Concat(said));
        }

        /// <summary>
        /// A bid whose service fee the platform requires and has not seen paid is not checked
        /// through to encryption: the data check says so and ends.
        /// </summary>
        [Fact]
        public void AnUnpaidServiceFeeStopsTheCheck()
        {
            List<string> said = new List<string>();
            bool passed = true;
            UiThread.Run(() =>
            {
                Assert.True(StartUpController.AnalysisStartParse(new[] { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1"
                    + "&StageType=00&packId=P1&bidFileMakeType=01,02&IsNeedBidServiceFee=01&BidServiceFeeStatus=00" }));
                Timer answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    foreach (WELRITEC.FrmMessageBox.FrmMessage box in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList())
                    {
                        said.Add(string.Concat(box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).Select(c => c.Text)));
                        box.Close();
                    }
                };
                answer.Start();
                using (FrmFinish finish = new FrmFinish())
                    passed = finish.CheckBidFile();
                answer.Stop();
            });
            Assert.False(passed);
            Assert.Contains("投标服务费未缴纳", string.Concat(said));
        }

        /// <summary>
        /// The price check of an economic bid whose price file is not there yet asks as for an empty price (是 goes on).
        /// </summary>
        [Fact]
        public void APriceCheckWithoutAPriceFileAsks()
        {
            List<string> said = null;
            bool passed = false;
            WELRITEC.BidFileDataCheckV2.Consts.EditPath = _project;
            UiThread.Run(() => said = BidFileStepsTests.AnsweringOk(() => passed = WELRITEC.BidFileDataCheckV2.Controller.BidCheckController.CheckBidPrice("01", "01,02,03")));
            Assert.Contains("报价信息为空", string.Concat(said));
            Assert.True(passed);
        }

        /// <summary>
        /// A must-bind factor bound on the first load and unbound on the next (its response point removed) blocks the
        /// check again.
        /// </summary>
        [Fact]
        public void AMustBindFactorUnboundOnAReloadBlocksTheCheckAgain()
        {
            bool first = true, second = false;
            WELRITEC.BidFileDataCheckV2.Consts.EditPath = _project;
            WELRITEC.BidFileDataCheckV2.Consts.IsIntelligent = false;
            File.WriteAllText(Path.Combine(_project, "EvaluationFactors.xml"), "<packEvalFactors><scoreFactors><factor><id>S1</id><pid>0</pid><code>S1</code>"
                + "<name>资质</name><isMustBandFile>01</isMustBandFile><evalBidType>00</evalBidType><childFactorList /></factor></scoreFactors></packEvalFactors>");
            File.WriteAllText(Path.Combine(_project, "RespItem.xml"), "<respItems><RespItem evalFactorId=\"S1\"><id>1</id></RespItem></respItems>");
            UiThread.Run(() =>
            {
                using (WELRITEC.BidFileDataCheckV2.Controls.CtrlFactorMustBound card = new WELRITEC.BidFileDataCheckV2.Controls.CtrlFactorMustBound())
                {
                    card.LoadData();
                    first = card.IsHasNoMustBoundFactor;
                    File.Delete(Path.Combine(_project, "RespItem.xml"));
                    card.LoadData();
                    second = card.IsHasNoMustBoundFactor;
                }
            });
            Assert.False(first);
            Assert.True(second);
        }

        private static string SettingExtension()
        {
            return WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetEncryptExtension();
        }
    }
}
