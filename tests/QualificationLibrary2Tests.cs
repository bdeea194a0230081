using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.Bid.Struct;
using WELRITEC.Bid.Struct.View;
using WELRITEC.Bid.Struct.View.QualificationView;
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
    /// The cloud library: with the library in cloud mode (QuaLocation "01"), a qualification chapter's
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
                        // The list is loaded from the server by a thread of the window once it opens; its rows show before that
                        // thread enables 引用 again (a click before then does nothing).
                        if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0 || !MainProgramTests.Find(refer, "btnRef").Enabled)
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
        /// <summary>
        /// 209 (WELRITEC.Bid.Struct) from its start, its editor opened on a bid folder as its host opens it: 引用
        /// lists the local library's certificate with its 发证日期 (kept as the library keeps a scan: in its category's
        /// Images, its extension only under fileFxtension), and the one taken is stored in the bid with its scan copied
        /// and shown as a picture.
        /// </summary>
        [Fact]
        public void TheBidStructEditorTakesALibraryCertificateWithItsScan()
        {
            var env = new MainProgramTests();
            try
            {
                string bid = Path.Combine(env._work, "bid1");
                Directory.CreateDirectory(bid);
                string library = Path.Combine(env._work, "WELRITECService", "Qualification");
                Directory.CreateDirectory(library);
                File.WriteAllText(Path.Combine(library, "Qualification.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Qualifications xmlns=\"http://www.e-bidding.org\"><qualification>"
                    + "<chapterType>EQ_Qualification</chapterType><id>Q7</id><certificateName>建筑业企业资质证书</certificateName><certificateNumber>JZ-7</certificateNumber><issueDate>2024-05-01</issueDate>"
                    + "<scanCertificate><TEQAttachment><fileId>F7.png</fileId><fileName>jz.png</fileName><fullFilename>F7.png</fullFilename><fileFxtension>.png</fileFxtension>"
                    + "<downloadUrl>-Qualification\\Images\\F7.png</downloadUrl></TEQAttachment></scanCertificate></qualification></Qualifications>");
                string scan = Path.Combine(library, "Images", "F7.png");
                Directory.CreateDirectory(Path.GetDirectoryName(scan));
                using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(scan, System.Drawing.Imaging.ImageFormat.Png);

                string date = null;
                Action<MainForm> body = frm =>
                {
                    QuaProveFrm editor = frm.Controls.Find("Qua_SC", true).OfType<SplitContainer>().Single().Panel2.Controls.OfType<QuaProveFrm>().Single();
                    editor.Init(new BidFileIndexItem { Name = "其他资质", ChapterType = "EQ_Qualification" }, bid, "", "");
                    MainProgramTests.Answer(() => ((Button)editor.Controls.Find("Refre", true)[0]).PerformClick(), () =>
                    {
                        QuaProveRefrenceFrm refer = Application.OpenForms.OfType<QuaProveRefrenceFrm>().FirstOrDefault(f => f.Visible);
                        if (refer == null || ((ListView)refer.Controls.Find("objectListView1", true)[0]).Items.Count == 0 || !refer.Controls.Find("btnRef", true)[0].Enabled)
                            return false;
                        date = ((ListView)refer.Controls.Find("objectListView1", true)[0]).Items[0].SubItems[5].Text;
                        ((CheckBox)refer.Controls.Find("checkAll", true)[0]).Checked = true;
                        ((Button)refer.Controls.Find("btnRef", true)[0]).PerformClick();
                        return true;
                    });
                    Assert.Equal("2024-05-01", date);
                    QualificationCard card = editor.Controls.Find("FLP", true)[0].Controls.OfType<QualificationCard>().Single();
                    Assert.Equal("建筑业企业资质证书", card.titlelb.Text);
                    Assert.NotNull(All(card).OfType<AttachmentUserControl>().Single().attachpic.BackgroundImage);
                };
                typeof(BidStructTests).GetMethod("RunProgram", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { body });
                Qualification taken = XmlSerializerHelper.DeserializerFromFile<System.Collections.Generic.List<Qualification>>(Path.Combine(bid, "Qualification.xml"), "Qualifications").Single();
                Assert.Equal("JZ-7", taken.CertificateNumber);
                string copied = taken.ScanCertificateList.Single().DownloadUrl;
                Assert.StartsWith(Path.Combine(bid, "files"), copied);
                Assert.Equal(File.ReadAllBytes(scan), File.ReadAllBytes(copied));
            }
            finally
            {
                env.Dispose();
            }
        }

        /// <summary>
        /// 209's other editors, each made and opened on a bid folder as 216's FrmEnterpriseQualification.CreateEditor
        /// makes them and shown in 209's running window: 引用 lists the local library's record of the chapter (its scan
        /// kept in its category's Images, as the library keeps it), and the one taken (a click on its 选择 box, or 全选 where the
        /// dialog's list is a plain ListView) is stored in the bid with its scan copied.
        /// </summary>
        [Theory]
        [InlineData(typeof(QuaZXDJFrm), "EQ_Qualification_ZXDJ", "QualificationZXDJ", "Qualifications")]
        [InlineData(typeof(QuaXJSFrm), "EQ_Qualification_XJS", "QualificationXJS", "Qualifications")]
        [InlineData(typeof(PerformanceFrm), "EQ_Achievements", "Performance", "Performances")]
        [InlineData(typeof(BusinessFrm), "EQ_BusinessLicense", "BusinessLicense", "BusinessLicenses")]
        [InlineData(typeof(FinanceFrm), "EQ_FinancialReport", "Finance", "Finances")]
        public void AnEditorOfTheBidStructTakesALibraryRecordWithItsScan(Type editorType, string chapterType, string folder, string root)
        {
            var env = new MainProgramTests();
            try
            {
                string bid = Path.Combine(env._work, "bid1");
                Directory.CreateDirectory(bid);
                File.WriteAllText(Path.Combine(bid, "EvaluationFactors.xml"), "<packEvalFactors />");
                string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "BidLibrary", "Qualifications");
                Directory.CreateDirectory(Path.Combine(env._work, "Qualifications", "Finance"));
                foreach (string file in new[] { "BidFileCategory.xml", Path.Combine("Finance", "FinanceFrm.xml") })
                    File.Copy(Path.Combine(template, file), Path.Combine(env._work, "Qualifications", file));
                string library = Path.Combine(env._work, "WELRITECService", folder);
                string scan = Path.Combine(library, "Images", "F7.png");
                Directory.CreateDirectory(Path.GetDirectoryName(scan));
                using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(scan, System.Drawing.Imaging.ImageFormat.Png);
                var scans = new System.Collections.Generic.List<LinQManage.Models.TEQAttachment> { new LinQManage.Models.TEQAttachment {
                    FileId = "F7.png", FileName = "r7.png", FileSuffix = ".png", DownloadUrl = "-" + folder + "\\Images\\F7.png" } };
                string libraryFile = Path.Combine(library, folder + ".xml");
                if (folder == "Performance")
                    XmlSerializerHelper.SerializerToFile(new[] { new Performance { Id = "R7", ChapterType = chapterType, ProjectName = "示例工程", ScanCertificateList = scans } }.ToList(), root, libraryFile);
                else if (folder == "BusinessLicense")
                    XmlSerializerHelper.SerializerToFile(new[] { new BusinessLicense { Id = "R7", CompanyName = "示例工程公司", ScanCertificateList = scans } }.ToList(), root, libraryFile);
                else if (folder == "Finance")
                    XmlSerializerHelper.SerializerToFile(new[] { new Finance { Id = "R7", Annual = "2025", ScanCertificateList = scans } }.ToList(), root, libraryFile);
                else
                    XmlSerializerHelper.SerializerToFile(new[] { new Qualification { Id = "R7", ChapterType = chapterType, CertificateName = "证书", CertificateNumber = "ZS-7", ScanCertificateList = scans } }.ToList(), root, libraryFile);

                typeof(BidStructTests).GetMethod("RunProgram", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { (Action<MainForm>)(frm =>
                {
                    Form editor = (Form)Activator.CreateInstance(editorType);
                    ((WELRITEC.Bid.Struct.Operation.IEnterpriseQualiUIController)editor).Init(new BidFileIndexItem { Name = "引用", ChapterType = chapterType }, bid, "", "");
                    editor.TopLevel = false;
                    editor.Dock = DockStyle.Fill;
                    frm.Controls.Find("Qua_SC", true).OfType<SplitContainer>().Single().Panel2.Controls.Add(editor);
                    editor.Show();
                    editor.BringToFront();
                    Form refer = null;
                    DateTime clicked = DateTime.MaxValue;
                    MainProgramTests.Answer(() => ((Button)editor.Controls.Find("Refre", true)[0]).PerformClick(), () =>
                    {
                        refer = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name.EndsWith("RefrenceFrm"));
                        ListView list = refer == null ? null : (ListView)refer.Controls.Find("objectListView1", true).Concat(refer.Controls.Find("lvRecords", true)).Single();
                        if (list == null || list.Items.Count == 0 || !refer.Controls.Find("btnRef", true)[0].Enabled)
                            return false;
                        ObjectListViewEx.ObjectListView records = list as ObjectListViewEx.ObjectListView;
                        if (records == null)
                            UiThread.Raise(refer.Controls.Find("checkAll", true)[0], "OnClick", EventArgs.Empty);
                        else
                        {
                            System.Drawing.Rectangle box = records.GetCellBounds(records.GetItem(0), records.AllColumns.Single(c => c.AspectName == "IsSelect").Index);
                            UiThread.ClickOnScreen(records, new System.Drawing.Point(box.X + 8, box.Y + box.Height / 2));
                        }
                        clicked = DateTime.Now;
                        return true;
                    }, () =>
                    {
                        if (DateTime.Now < clicked.AddSeconds(1)) return false;
                        ((Button)refer.Controls.Find("btnRef", true)[0]).PerformClick();
                        return true;
                    });
                    Assert.True(UiThread.PumpUntil(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), 10000), "the dialog stays open: " + UiThread.OpenWindows());
                }) });
                string copied = System.Xml.Linq.XDocument.Load(Path.Combine(bid, folder + ".xml")).Descendants().Single(e => e.Name.LocalName == "downloadUrl").Value;
                Assert.StartsWith(Path.Combine(bid, "files"), copied);
                Assert.Equal(File.ReadAllBytes(scan), File.ReadAllBytes(copied));
            }
            finally
            {
                env.Dispose();
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
