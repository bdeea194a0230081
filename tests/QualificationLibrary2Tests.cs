using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidQualification;
using WELRITEC.BidQualificationService.View;
using WELRITEC.QualificationModels.StructBaseModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Issue 30's cloud library: with the library in cloud mode (QuaLocation "01"), a qualification chapter's
    /// 引用 in the bid-file tool's enterprise qualifications editor (050) lists the stand-in server's
    /// certificates, and the one ticked is taken into the chapter.
    /// </summary>
    public class QualificationLibrary2Tests : IDisposable
    {
        private readonly string _project = Path.Combine(Path.GetTempPath(), "s30b-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;
        private readonly byte[][] _settings = BidFileStepsTests.SettingFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
        private readonly PlatformWorkspace _space;

        public QualificationLibrary2Tests()
        {
            _space = new PlatformWorkspace("libCertificates",
                @"[{""id"":""C9"",""articleType"":""EQ_Qualification"",""certificateName"":""云端安全生产许可证"",""certificateNumber"":""AQ-9"",""companyName"":""测试投标单位"",
                    ""scanCertificate"":[{""fileId"":""F9.png"",""fileName"":""aq.png"",""fullFilename"":""F9.png"",""fileFxtension"":"".png"",""downloadUrl"":""-Qualification\\Images\\F9.png""}]},
                   {""id"":""P9"",""articleType"":""EQ_Procurement"",""projectName"":""别的分类""}]");
            string setting = BidFileStepsTests.SettingFiles[0];
            PlatformWorkspace.Write(setting, File.ReadAllText(setting).Replace("<appSettings>", "<appSettings>\n    <add key=\"QuaLocation\" value=\"01\" />"), new System.Text.UTF8Encoding(false));
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
            Directory.CreateDirectory(_project);
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><StageType>00</StageType></docProps>");
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>资质证书</name><fileName>资质证书.pdf</fileName>"
                + "<fileId>EQ1</fileId><type>BusinessTechnology</type><chapterType>EQ_Qualification</chapterType><id>EQ1</id>"
                + "<pId>0</pId><isEncrypted>true</isEncrypted><operType>03</operType></fileItem></bidFileItemList>");
            string exchange = (string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(exchange));
            WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(new WELRITEC.BaseModel.User.UserInfo { UserName = "bidder1", AccessToken = "T1" });
            ResetTool();
        }

        public void Dispose()
        {
            ResetTool();
            BidFileStepsTests.RestoreSettings(_settings);
            _space.Dispose();
            try { Directory.Delete(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), true); } catch (IOException) { }
        }

        private static void ResetTool()
        {
            BidFileIndexHelper.BidFileIndexItemList = new System.Collections.Generic.List<BidFileIndexItem>();
            Consts.ParamMakeType = "01,02,03";
            typeof(FrmMain).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(WELRITEC.FormBase.Common.LoadHelper).GetField("_childFormInstanse", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            WELRITEC.BidQualification.Common.BidQualificationConsts.EQPDFEditor = null;
        }

        /// <summary>
        /// Taking a record from the cloud library: the tool started with the project page's argument, the
        /// chapter 资质证书 opened, 引用 lists only the server's certificate of that chapter type, and the
        /// ticked one is stored in the chapter's file (its scan's address turned to the edit folder's files).
        /// </summary>
        [Fact]
        public void InCloudModeACertificateOfTheCloudLibraryIsTakenIntoTheChapter()
        {
            int listed = -1;
            UiThread.Run(() =>
            {
                string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1&StageType=00"
                    + "&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00&tenderNoNumber=TN1&packId=P1&bidFileMakeType=01,02" };
                Assert.True(StartUpController.AnalysisStartParse(args));
                Assert.True(StartUpController.InitBidFileMaker(args));
                FrmMain main = BidFileStepsTests.ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    tree.Expand(root);
                    BidFileIndexItem chapter = root.BidFileIndexItemList.Single();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                    FrmEnterpriseQualificationMain editor = Assert.IsType<FrmEnterpriseQualificationMain>(chapter.Editor);

                    MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblRefrence"), "OnClick", EventArgs.Empty), () =>
                    {
                        QuaRefrenceMainFrm<Qualification> refer = MainProgramTests.Open<QuaRefrenceMainFrm<Qualification>>();
                        // The list is loaded from the server by a thread of the window once it opens.
                        if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0)
                            return false;
                        listed = ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count;
                        ((CheckBox)MainProgramTests.Find(refer, "checkAll")).Checked = true;
                        ((Button)MainProgramTests.Find(refer, "btnRef")).PerformClick();
                        return true;
                    });
                    Assert.True(UiThread.PumpUntil(() => chapter.IsCombine || chapter.IsChangeData, 10000), "the taken card did not change the chapter");
                }
                finally
                {
                    main.Dispose();
                }
            });
            Assert.Equal(1, listed);
            Qualification taken = XmlSerializerHelper.DeserializerFromFile<System.Collections.Generic.List<Qualification>>(Path.Combine(Consts.BidEditPath, "Qualification.xml"), "Qualifications").Single();
            Assert.Equal("C9", taken.Id);
            Assert.Equal("云端安全生产许可证", taken.CertificateName);
            Assert.Equal(Path.Combine("files", "F9.png"), (string)taken.ScanCertificateList.Single().DownloadUrl);
        }
    }
}
