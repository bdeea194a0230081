using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.View.Controls;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bid-file making tool (069): opened on a project's bid folder with the one argument the
    /// project page hands the main program ("BidPath=...&amp;TenderNo=..."), as its Program does.
    /// </summary>
    public class BidFileMakingToolTests : IDisposable
    {
        private readonly string _project = Path.Combine(Path.GetTempPath(), "bidtool-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;

        private readonly byte[][] _settings = BidFileStepsTests.SettingFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();

        public BidFileMakingToolTests()
        {
            Directory.CreateDirectory(_project);
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"),
                "<bidFileItemList>" +
                Chapter("F001", "投标函", "BusinessTechnology") +
                Chapter("F002", "技术方案", "BusinessTechnology") +
                Chapter("F003", "开标一览表", "BidPrice") +
                "</bidFileItemList>");
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><StageType>01</StageType></docProps>");
            File.WriteAllText(Path.Combine(_project, "BidPriceTableIndex.xml"),
                "<BidPriceTableInfoList><bidPriceTableItemInfo><name>开标一览表</name><packId>P1</packId></bidPriceTableItemInfo></BidPriceTableInfoList>");
            BidFileIndexHelper.BidFileIndexItemList = new List<BidFileIndexItem>();
        }

        public void Dispose()
        {
            BidFileStepsTests.RestoreSettings(_settings);
            BidFileIndexHelper.BidFileIndexItemList = new List<BidFileIndexItem>();
            try { Directory.Delete(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), true); } catch (IOException) { }
        }

        private static string Chapter(string id, string name, string type)
        {
            return "<fileItem><name>" + name + "</name><fileName>" + name + ".pdf</fileName><fileId>" + id + "</fileId><type>" + type
                + "</type><id>" + id + "</id><pId>0</pId><isEncrypted>true</isEncrypted></fileItem>";
        }

        private string[] StartArgs(string bidPath)
        {
            // The parameters the project page (266) sends; the date values hold spaces.
            return new[] { "BidPath=" + bidPath + "&TenderNo=ZB2026-001&TenderName=测试招标项目&PackCode=&PackName=&StageId=S1"
                + "&UserId=bidder1&UserPassword=p1&AccessToken=T1&StageType=01&createMethod=01&IsNeedBidServiceFee=00&BidServiceFeeStatus="
                + "&TenderMethord=00&HasBill=false&LimitPrice=&IsIncludeNotPublicBid=&IsGiveUpBid=&orgCode=91350000MA2Y000001&decMethod=01"
                + "&OrganizationName=测试投标单位&BidStartTime=2026-12-30 09:00:00&BidEndTime=2026-12-30 09:00:00&tenderNoNumber=TN1&packId=P1" };
        }

        /// <summary>
        /// Opening the bid: the parameters land in Consts, the bidding files are copied into the
        /// edit folder of the make type, the base info is written, the bid-file tree is built from
        /// the bidding index (business/technical chapters under one root, the price table under
        /// the price root) and the pack's price table is read; opened again, the tree is read back
        /// with its chapters.
        /// </summary>
        [Fact]
        public void OpeningABidBuildsTheEditFolderAndTheBidFileTree()
        {
            string[] args = StartArgs(_project);
            Assert.True(StartUpController.AnalysisStartParse(args));
            Assert.StartsWith("gxtbm://BidPath=", args[0]);
            Assert.Equal("ZB2026-001", Consts.TenderNo);
            Assert.Equal("2026-12-30 09:00:00", Consts.BidEndTime);
            Assert.Equal("P1", Consts.PackId);

            Assert.True(StartUpController.InitBidFileMaker(args));
            Assert.Equal(Path.Combine(_project, "S1", "EBBTP"), Consts.BidEditPath);
            Assert.True(File.Exists(Path.Combine(Consts.BidEditPath, "DocProps.xml")));
            BidFileBaseInfo baseInfo = XmlSerializerHelper.DeserializerFromFile<BidFileBaseInfo>(Path.Combine(Consts.BidEditPath, "BidFileBaseInfo.xml"));
            Assert.Equal("TN1", baseInfo.TenderNoNumber);
            Assert.Equal("01,02,03", baseInfo.BidFileMakeType);

            string Tree() => string.Join(";", BidFileIndexHelper.BidFileIndexItemList.Select(r => (string)r.Name + ":" + string.Join(",", r.BidFileIndexItemList.Select(c => (string)c.Name))));
            Assert.Equal("商务技术文件:投标函,技术方案;经济标文件:开标一览表", Tree());

            string msg, type;
            Assert.True(StartUpController.InitializePriceInfo(Path.Combine(Consts.BidEditPath, "BidPriceTableIndex.xml"), out msg, out type));
            Assert.Equal("开标一览表", Consts.BidPriceTableItemInfo.Name);

            BidFileIndexHelper.BidFileIndexItemList = new List<BidFileIndexItem>();
            Assert.True(StartUpController.InitBidFileMaker(args));
            Assert.Equal("商务技术文件:投标函,技术方案;经济标文件:开标一览表", Tree());
        }

        /// <summary>
        /// A start without a bid folder is refused; a pack without a price table index is refused
        /// with the code the error window shows.
        /// </summary>
        [Fact]
        public void AStartWithoutBidPathOrPriceIndexIsRefused()
        {
            Assert.False(StartUpController.AnalysisStartParse(new[] { "TenderNo=ZB2026-001&TenderName=x" }));
            string msg, type;
            Assert.False(StartUpController.InitializePriceInfo(Path.Combine(_project, "none.xml"), out msg, out type));
            Assert.Equal("NotfindIndex", type);
        }

        /// <summary>
        /// The navigation bar makes one step button per entry of Config/MainFormNavi.xml, in step
        /// order, named as there.
        /// </summary>
        [Fact]
        public void TheNavigationHasTheStepsOfTheNavigationXml()
        {
            string steps = null;
            UiThread.Run(() =>
            {
                UCNavigation navigation = new UCNavigation();
                navigation.CreateNaviList();
                steps = string.Join(",", navigation.Controls.OfType<UCStepButton>().OrderBy(b => b.Left).Select(b => b.naviModel.NaviName));
                navigation.Dispose();
            });
            Assert.Equal("编制投标文件,关联评审指标,签章,加密导出", steps);
        }
    }
}
