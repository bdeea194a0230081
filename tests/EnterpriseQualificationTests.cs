using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UglyToad.PdfPig;
using WELRITEC.BaseHelper;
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
    /// The enterprise qualifications editor of the bid-file tool (050, "BidQualificationEditor"): a
    /// qualification chapter (EQ_) opened from the builder's tree, a card referenced from the
    /// bidder's qualification library and composed into the chapter's PDF.
    /// </summary>
    public class EnterpriseQualificationTests : IDisposable
    {
        private readonly string _project = Path.Combine(Path.GetTempPath(), "bideq-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;
        private readonly byte[][] _settings = BidFileStepsTests.SettingFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
        private readonly string _library = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), "Qualification", "Qualification.xml");
        private readonly byte[] _libraryBefore;
        private readonly string _scan = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), "Qualification", "Images", "Q1.png");

        public EnterpriseQualificationTests()
        {
            Directory.CreateDirectory(_project);
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><StageType>00</StageType></docProps>");
            File.WriteAllText(Path.Combine(_project, "EvaluationFactors.xml"), "<packEvalFactors><PackId>P1</PackId><scoreFactors><factor><id>S1</id><pid>0</pid><code>S1</code>"
                + "<name><![CDATA[资质]]></name><isLeaf>1</isLeaf><level>1</level><evalBidType>01</evalBidType><childFactorList /></factor></scoreFactors></packEvalFactors>");
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>资质证书</name><fileName>资质证书.pdf</fileName>"
                + "<fileId>EQ1</fileId><type>BusinessTechnology</type><chapterType>EQ_Qualification</chapterType><id>EQ1</id>"
                + "<pId>0</pId><isEncrypted>true</isEncrypted><operType>03</operType></fileItem></bidFileItemList>");
            // The bidder's library (local): one qualification record of the organisation.
            _libraryBefore = File.Exists(_library) ? File.ReadAllBytes(_library) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(_library));
            File.WriteAllText(_library, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Qualifications><qualification><chapterType>EQ_Qualification</chapterType>"
                + "<id>Q1</id><certificateName>Building Works Grade A</certificateName><certificateNumber>CERT-2026-77</certificateNumber>"
                + "<issueAuthority>Housing Bureau</issueAuthority><issueDate>2024-01-01</issueDate><periodValidity>2029-01-01</periodValidity>"
                + "<companyName>测试投标单位</companyName><scanCertificate><TEQAttachment><fileId>Q1.png</fileId><fileName>Q1.png</fileName>"
                + "<fullFilename>Q1.png</fullFilename><fileSuffix>.png</fileSuffix><downloadUrl>-Qualification/Images/Q1.png</downloadUrl></TEQAttachment>"
                + "</scanCertificate></qualification><qualification><chapterType>EQ_Qualification</chapterType><id>Q2</id><certificateName>Electrical Grade B</certificateName>"
                + "<certificateNumber>CERT-2026-88</certificateNumber><companyName>测试投标单位</companyName></qualification></Qualifications>");
            // Its scan (a record without one can't be referenced).
            Directory.CreateDirectory(Path.GetDirectoryName(_scan));
            using (System.Drawing.Bitmap scan = new System.Drawing.Bitmap(200, 120))
                scan.Save(_scan, System.Drawing.Imaging.ImageFormat.Png);
            string exchange = (string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(exchange));
            WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(new WELRITEC.BaseModel.User.UserInfo { UserName = "bidder1", AccessToken = "T1" });
            ResetTool();
        }

        public void Dispose()
        {
            ResetTool();
            BidFileStepsTests.RestoreSettings(_settings);
            if (_libraryBefore != null)
                File.WriteAllBytes(_library, _libraryBefore);
            else
                File.Delete(_library);
            File.Delete(_scan);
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
        /// Job 2 (a qualification card from the library): the chapter opens in the enterprise
        /// qualifications editor; 引用 lists the library's record, which, ticked and referenced,
        /// becomes the chapter's card; 合成文件 writes it into the chapter's PDF.
        /// </summary>
        [Fact]
        public void AQualificationFromTheLibraryIsReferencedAndComposedIntoTheChapter()
        {
            // A chapter imported beside it (its PDF).
            BidFileStepsTests.MakePdf(Path.Combine(_project, "F001.pdf"), 1);
            string index = Path.Combine(_project, "BidFileIndex.xml");
            File.WriteAllText(index, File.ReadAllText(index).Replace("</bidFileItemList>", BidFileStepsTests.Chapter("F001", "投标函", "BusinessTechnology") + "</bidFileItemList>"));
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
                    BidFileIndexItem chapter = root.BidFileIndexItemList.First();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                    FrmEnterpriseQualificationMain editor = Assert.IsType<FrmEnterpriseQualificationMain>(chapter.Editor);
                    // Another chapter, then this one again: its editor shows in front again, not the other's.
                    Control title = MainProgramTests.Find(editor, "lbl_TitleName");
                    using (System.Drawing.Bitmap shown = UiThread.Shot(title))
                    {
                        Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, root.BidFileIndexItemList[1])));
                        Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                        using (System.Drawing.Bitmap again = UiThread.Shot(title))
                            Assert.True(Enumerable.Range(0, shown.Width * shown.Height).All(p => again.GetPixel(p % shown.Width, p / shown.Width) == shown.GetPixel(p % shown.Width, p / shown.Width)), "the chapter chosen again is not in front");
                    }

                    MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblRefrence"), "OnClick", EventArgs.Empty), () =>
                    {
                        QuaRefrenceMainFrm<Qualification> refer = MainProgramTests.Open<QuaRefrenceMainFrm<Qualification>>();
                        // The list is loaded by a thread of the window once it opens; its rows show before that thread enables the
                        // list and 引用 again (a click before then does nothing).
                        if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0 || !MainProgramTests.Find(refer, "btnRef").Enabled)
                            return false;
                        // The first record's box ticked with the mouse (its 选择 column), the other left.
                        ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(refer, "objectListView1");
                        System.Drawing.Rectangle box = list.GetCellBounds(list.GetItem(0), 1);
                        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + 8, box.Y + box.Height / 2, 0);
                        UiThread.Raise(list, "OnMouseDown", click);
                        UiThread.Raise(list, "OnMouseUp", click);
                        ((Button)MainProgramTests.Find(refer, "btnRef")).PerformClick();
                        return true;
                    });
                    Assert.True(UiThread.PumpUntil(() => chapter.IsCombine || chapter.IsChangeData, 10000), "the referenced card did not change the chapter");
                    // The card: titled with the certificate's name, its fields in rows (the form configuration's card).
                    IBLL bll = (IBLL)MainProgramTests.Field(MainProgramTests.Field(editor, "ieqController"), "bll");
                    Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the referenced record shows no card");
                    Control card = bll.RealContainer.Controls[0];
                    Assert.Equal("Building Works Grade A", MainProgramTests.Find(card, "lbl_Title").Text);
                    Assert.Equal("证书编号:", MainProgramTests.Find(card, "lab02").Text);
                    Assert.Equal("CERT-2026-77", MainProgramTests.Find(card, "lab01").Text);

                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(editor, "lblComposeFile"), "OnClick", EventArgs.Empty)));
                    Assert.True(UiThread.PumpUntil(() => chapter.IsFillSuccess, 20000), "the chapter's PDF was not composed");
                    using (PdfDocument pdf = PdfDocument.Open(Path.Combine(Consts.BidEditPath, chapter.PdfFileName)))
                    {
                        // The chapter's title, the certificate's name, its number and its scan.
                        string text = string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", "");
                        Assert.Contains("资质证书", text);
                        Assert.Contains("BuildingWorksGradeA", text);
                        Assert.Contains("CERT-2026-77", text);
                        Assert.DoesNotContain("ElectricalGradeB", text);
                        Assert.Contains(pdf.GetPages(), p => p.GetImages().Any());
                    }

                    // Stepping on with the editor open composes the chapter into the bid (its data: the FileId the editor
                    // gives it) and opens the factor step.
                    System.Collections.Generic.List<WELRITEC.BidFileMakingTool.View.Controls.UCStepButton> steps = BidFileStepsTests.Steps(main);
                    Assert.DoesNotContain("相关文件无法对应", string.Concat(BidFileStepsTests.AnsweringOk(() => steps[1].StepButtonClick(null, EventArgs.Empty))));
                    Assert.Same(steps[1], ((WELRITEC.BidFileMakingTool.View.Controls.UCNavigation)MainProgramTests.Field(main, "ucNaviStep")).currentSelectedStep);
                    Assert.True(File.Exists(Path.Combine(Consts.BidEditPath, root.FileId + ".pdf")));
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// 资质证书's 添加: the dialog's 添加附件 takes a PNG (a type of the category's upload filter), and 提交 adds the
        /// record to the chapter as its card.
        /// </summary>
        [Fact]
        public void AQualificationAddedWithAPngAttachmentBecomesTheChaptersCard()
        {
            string images = Path.GetDirectoryName(_scan);
            string[] before = Directory.GetFiles(images);
            try
            {
                InChapter("资质证书", "EQ_Qualification", (editor, bll) =>
                {
                    Form dialog = null;
                    Assert.DoesNotContain("文件添加失败", string.Concat(BidFileStepsTests.AnsweringOk(() =>
                        MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblAddCard"), "OnClick", EventArgs.Empty),
                            () =>
                            {
                                dialog = MainProgramTests.Open<WELRITEC.BidLibrary.View.FrmCloudDealQualification>();
                                if (dialog == null) return false;
                                ((WELRITEC.BidLibrary.View.controls.Ctrl_FormInput)MainProgramTests.Find(dialog, "txtCertificateName")).InputInfo = "Fire Safety Licence";
                                ((WELRITEC.BidLibrary.View.controls.Ctrl_FormInput)MainProgramTests.Find(dialog, "dtpIssueDate")).SetTimeValue("2024-01-01");
                                ((WELRITEC.BidLibrary.View.controls.Ctrl_FormInput)MainProgramTests.Find(dialog, "dtpPeriodValidity")).SetTimeValue("2029-01-01");
                                dialog.BeginInvoke(new Action(() => UiThread.Raise(MainProgramTests.Find(dialog, "pictureBoxAdd"), "OnClick", EventArgs.Empty)));
                                return true;
                            },
                            BidLibraryTests.PickFile(_scan),
                            () =>
                            {
                                if (!MainProgramTests.Find(dialog, "flowLayoutPanel").Controls.OfType<WELRITEC.BidLibrary.View.controls.Ctrl_FinanceAccessory>().Any()) return false;
                                ((Button)MainProgramTests.Find(dialog, "btnCreate")).PerformClick();
                                return true;
                            }))));
                    Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the added record shows no card");
                    Assert.Equal("Fire Safety Licence", MainProgramTests.Find(bll.RealContainer.Controls[0], "lbl_Title").Text);
                });
            }
            finally
            {
                foreach (string added in Directory.GetFiles(images).Except(before))
                    File.Delete(added);
            }
        }

        /// <summary>
        /// 资质证书's 修改 of a referenced certificate: the dialog shows its values, and 提交 keeps them on the card.
        /// </summary>
        [Fact]
        public void AReferencedQualificationKeepsItsValuesThroughModify()
        {
            InChapter("资质证书", "EQ_Qualification", (editor, bll) =>
            {
                ReferFirst<Qualification>(editor);
                Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the referenced record shows no card");
                string shown = null;
                MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(bll.RealContainer.Controls[0], "lblEditCard"), "OnClick", EventArgs.Empty), () =>
                {
                    Form dialog = MainProgramTests.Open<WELRITEC.BidLibrary.View.FrmCloudDealQualification>();
                    if (dialog == null) return false;
                    shown = ((WELRITEC.BidLibrary.View.controls.Ctrl_FormInput)MainProgramTests.Find(dialog, "txtCertificateNumber")).InputInfo;
                    ((Button)MainProgramTests.Find(dialog, "btnCreate")).PerformClick();
                    return true;
                });
                Assert.Equal("CERT-2026-77", shown);
                Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the modified record shows no card");
                Control card = bll.RealContainer.Controls[0];
                Assert.Equal("Building Works Grade A", MainProgramTests.Find(card, "lbl_Title").Text);
                Assert.Equal("CERT-2026-77", MainProgramTests.Find(card, "lab01").Text);
            });
        }

        /// <summary>
        /// 财务报告: a referenced report's 财务指标 grid shows its figures, and 合成文件 prints them in the chapter's PDF.
        /// </summary>
        [Fact]
        public void AReferencedFinanceReportShowsItsFiguresInTheGridAndThePdf()
        {
            string library = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), "Finance", "Finance.xml");
            string scan = Path.Combine(Path.GetDirectoryName(library), "Images", "F1.png");
            Directory.CreateDirectory(Path.GetDirectoryName(scan));
            File.Copy(_scan, scan, true);
            byte[] libraryBefore = File.Exists(library) ? File.ReadAllBytes(library) : null;
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new System.Collections.Generic.List<Finance> { new Finance { Id = "F1", CompanyName = "测试投标单位", Annual = "2025",
                Total = "5321", OperatingIncome = "2468", RetainedProfits = "135", LiabilitiesRate = "42", ScanCertificateList = new System.Collections.Generic.List<LinQManage.Models.TEQAttachment> {
                    new LinQManage.Models.TEQAttachment { FileId = "F1.png", FileName = "F1.png", FullFileName = "F1.png", FileSuffix = ".png", DownloadUrl = "-Finance/Images/F1.png" } } } }, "Finances", library);
            try
            {
                InChapter("财务报告", "EQ_FinancialReport", (editor, bll) =>
                {
                    ReferFirst<Finance>(editor);
                    Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0 && MainProgramTests.Find(bll.RealContainer.Controls[0], "tablePanMain").Controls.Count > 0, 10000), "the referenced report shows no figures");
                    string[] grid = MainProgramTests.Find(bll.RealContainer.Controls[0], "tablePanMain").Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    Assert.Contains("资产总额(万元)", grid);
                    Assert.Contains("5321", grid);
                    // The report gives no liabilities, so its summary shows no net assets rather than the asset total.
                    Assert.Contains("净资产：0万元", bll.StructAutoGetValues("EQ_FinancialReport").Single().DataValue);
                    BidFileIndexItem chapter = BidFileIndexHelper.BidFileIndexItemList.First().BidFileIndexItemList.Single();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(editor, "lblComposeFile"), "OnClick", EventArgs.Empty)));
                    Assert.True(UiThread.PumpUntil(() => chapter.IsFillSuccess, 20000), "the chapter's PDF was not composed");
                    using (PdfDocument pdf = PdfDocument.Open(Path.Combine(Consts.BidEditPath, chapter.PdfFileName)))
                    {
                        string text = string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", "");
                        Assert.Contains("资产总额", text);
                        Assert.Contains("5321", text);
                        Assert.Contains("2468", text);
                    }
                });
            }
            finally
            {
                if (libraryBefore != null)
                    File.WriteAllBytes(library, libraryBefore);
                else
                    File.Delete(library);
                File.Delete(scan);
            }
        }

        /// <summary>
        /// 项目负责人's 合成文件 writes the chapter's PDF with the leader's fields.
        /// </summary>
        [Fact]
        public void AProjectLeaderChapterComposesItsPdf()
        {
            InChapter("项目负责人", "EQ_ProjectLeader", (editor, bll) =>
            {
                BidFileIndexItem chapter = BidFileIndexHelper.BidFileIndexItemList.First().BidFileIndexItemList.Single();
                Assert.Empty(BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(editor, "lblComposeFile"), "OnClick", EventArgs.Empty)));
                Assert.True(UiThread.PumpUntil(() => chapter.IsFillSuccess, 20000), "the chapter's PDF was not composed");
                using (PdfDocument pdf = PdfDocument.Open(Path.Combine(Consts.BidEditPath, chapter.PdfFileName)))
                {
                    string text = string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", "");
                    Assert.Contains("身份证号", text);
                    Assert.Contains("350102198001011234", text);
                }
            }, () => Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new System.Collections.Generic.List<ProjectLeader> { new ProjectLeader { Id = "L1", LeaderName = "张三",
                IDNumber = "350102198001011234", CompanyName = "测试投标单位", ProfessionalTitle = "高级工程师" } }, "ProjectLeaders", Path.Combine(Consts.BidEditPath, "ProjectLeader.xml")));
        }

        /// <summary>
        /// The tool started on the project, its index naming the one chapter; prepare runs once the edit folder is
        /// known, and body on the chapter's editor and business class, the chapter chosen in the builder's tree.
        /// </summary>
        private void InChapter(string name, string chapterType, Action<FrmEnterpriseQualificationMain, IBLL> body, Action prepare = null)
        {
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>" + name + "</name><fileName>" + name + ".pdf</fileName>"
                + "<fileId>EQ6</fileId><type>BusinessTechnology</type><chapterType>" + chapterType + "</chapterType><id>EQ6</id>"
                + "<pId>0</pId><isEncrypted>true</isEncrypted><operType>03</operType></fileItem></bidFileItemList>");
            UiThread.Run(() =>
            {
                string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1&StageType=00"
                    + "&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00&tenderNoNumber=TN1&packId=P1&bidFileMakeType=01,02" };
                Assert.True(StartUpController.AnalysisStartParse(args));
                Assert.True(StartUpController.InitBidFileMaker(args));
                prepare?.Invoke();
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
                    body(editor, (IBLL)MainProgramTests.Field(MainProgramTests.Field(editor, "ieqController"), "bll"));
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// 引用 with the library's first record ticked.
        /// </summary>
        private static void ReferFirst<TRecord>(FrmEnterpriseQualificationMain editor) where TRecord : WELRITEC.QualificationModels.BidFileModel.IStructModel
        {
            MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblRefrence"), "OnClick", EventArgs.Empty), () =>
            {
                QuaRefrenceMainFrm<TRecord> refer = MainProgramTests.Open<QuaRefrenceMainFrm<TRecord>>();
                if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0 || !MainProgramTests.Find(refer, "btnRef").Enabled)
                    return false;
                ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(refer, "objectListView1");
                System.Drawing.Rectangle box = list.GetCellBounds(list.GetItem(0), 1);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + 8, box.Y + box.Height / 2, 0);
                UiThread.Raise(list, "OnMouseDown", click);
                UiThread.Raise(list, "OnMouseUp", click);
                ((Button)MainProgramTests.Find(refer, "btnRef")).PerformClick();
                return true;
            });
        }

        /// <summary>
        /// The project-leader chapter (EQ_ProjectLeader) opens in the editor with its own business class,
        /// which the editor creates by name from the chapter type.
        /// </summary>
        [Fact]
        public void AProjectLeaderChapterOpensWithItsBusinessClass()
        {
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>项目负责人</name><fileName>项目负责人.pdf</fileName>"
                + "<fileId>EQ2</fileId><type>BusinessTechnology</type><chapterType>EQ_ProjectLeader</chapterType><id>EQ2</id>"
                + "<pId>0</pId><isEncrypted>true</isEncrypted><operType>03</operType></fileItem></bidFileItemList>");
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
                    Assert.Equal("EQ_ProjectLeaderBLL", MainProgramTests.Field(MainProgramTests.Field(editor, "ieqController"), "bll").GetType().Name);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The business-licence chapter (EQ_BusinessLicense) opens with its business class; 引用 takes the library's
        /// licence (长期 ticked), which becomes the chapter's card; the chapter's PDF gives its 营业期限 as 长期.
        /// </summary>
        [Fact]
        public void ABusinessLicenceChapterShowsALicenceReferencedFromTheLibrary()
        {
            ReferenceFromTheLibrary<BusinessLicense, EQ_BusinessLicenseBLL>("营业执照", "EQ_BusinessLicense", "BusinessLicense",
                "<BusinessLicenses><businessLicense><id>L1</id><authorityName>测试投标单位</authorityName><companyName>测试投标单位</companyName>"
                + "<certificateNumber>91350000MA2Y000001</certificateNumber><legalRepresentative>张三</legalRepresentative><scanCertificate><TEQAttachment>"
                + "<fileId>Q1.png</fileId><fileName>Q1.png</fileName><fullFilename>Q1.png</fullFilename><fileSuffix>.png</fileSuffix>"
                + "<downloadUrl>-Qualification/Images/Q1.png</downloadUrl></TEQAttachment></scanCertificate><isPerpetual>true</isPerpetual></businessLicense></BusinessLicenses>",
                composed: pdf => Assert.Contains("营业期限长期", string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", "")));
        }

        /// <summary>
        /// The bidder basic-info chapter (EQ_BidderBasicInfo) opens with its general business class; 引用 takes the
        /// library's record, which becomes the chapter's card; with the tool closed and opened again, the chapter's PDF
        /// holds the record's scan, and its PDF attachment is listed among the bid's appendix files.
        /// </summary>
        [Fact]
        public void ABidderBasicInfoChapterShowsARecordReferencedFromTheLibrary()
        {
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(_scan), "Q2.pdf"), "%PDF-1.4 licence");
            ReferenceFromTheLibrary<BidderBasicInfo, EQ_BidderBasicInfoBLL>("投标人基本情况表", "EQ_BidderBasicInfo", "BidderBasicInfo",
                "<BidderBasicInfos><BidderBasicInfo><id>B1</id><companyName>测试投标单位</companyName><linkMan>李四</linkMan><scanCertificate><TEQAttachment>"
                + "<fileId>Q1.png</fileId><fileName>Q1.png</fileName><fullFilename>Q1.png</fullFilename><fileSuffix>.png</fileSuffix>"
                + "<downloadUrl>-Qualification/Images/Q1.png</downloadUrl></TEQAttachment><TEQAttachment><fileId>Q2.pdf</fileId><fileName>Q2.pdf</fileName>"
                + "<fullFilename>Q2.pdf</fullFilename><fileSuffix>.pdf</fileSuffix><downloadUrl>-Qualification/Images/Q2.pdf</downloadUrl></TEQAttachment></scanCertificate></BidderBasicInfo></BidderBasicInfos>",
                reopen: true, composed: pdf =>
                {
                    Assert.Contains(pdf.GetPages(), p => p.GetImages().Any());
                    Assert.Contains("Q2.pdf", File.ReadAllText(Path.Combine(Consts.BidEditPath, "Appendix.xml")));
                });
        }

        /// <summary>
        /// 引用's 全选 ticks both of the library's records; a click on the first then unticks it, and the second alone
        /// becomes the chapter's card.
        /// </summary>
        [Fact]
        public void AfterSelectAllAClickUnticksTheRecordClicked()
        {
            ReferenceFromTheLibrary<BidderBasicInfo, EQ_BidderBasicInfoBLL>("投标人基本情况表", "EQ_BidderBasicInfo", "BidderBasicInfo",
                "<BidderBasicInfos><BidderBasicInfo><id>B1</id><companyName>测试投标单位</companyName><linkMan>李四</linkMan></BidderBasicInfo>"
                + "<BidderBasicInfo><id>B2</id><companyName>测试投标单位</companyName><linkMan>王五</linkMan></BidderBasicInfo></BidderBasicInfos>", true);
        }

        /// <summary>
        /// The credit-rating chapter (EQ_Qualification_ZXDJ) opens with its business class; 引用 takes both of the
        /// library's ratings, ticked by 全选, which become the chapter's cards; the chapter's PDF prints both ratings.
        /// </summary>
        [Fact]
        public void ACreditRatingChapterShowsTheRatingsReferencedFromTheLibrary()
        {
            string scan = "<scanCertificate><TEQAttachment><fileId>Q1.png</fileId><fileName>Q1.png</fileName><fullFilename>Q1.png</fullFilename><fileSuffix>.png</fileSuffix>"
                + "<downloadUrl>-Qualification/Images/Q1.png</downloadUrl></TEQAttachment></scanCertificate>";
            ReferenceFromTheLibrary<Qualification, EQ_Qualification_ZXDJBLL>("资信等级", "EQ_Qualification_ZXDJ", "QualificationZXDJ",
                "<Qualifications><qualification><chapterType>EQ_Qualification_ZXDJ</chapterType><id>Z1</id><certificateName>AAA Credit</certificateName><awardLevel>AAA级</awardLevel>"
                + "<companyName>测试投标单位</companyName>" + scan + "</qualification><qualification><chapterType>EQ_Qualification_ZXDJ</chapterType><id>Z2</id>"
                + "<certificateName>AA Credit</certificateName><awardLevel>AA+级</awardLevel><companyName>测试投标单位</companyName>" + scan + "</qualification></Qualifications>", true, new[] { "AA Credit", "AAA Credit" },
                composed: pdf => Assert.All(new[] { "AAA级", "AA+级" }, rating => Assert.Contains(rating, string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", ""))));
        }

        /// <summary>
        /// The project-leader chapter's 引用 lists the leaders the library (162) keeps under its shipped 项目负责人
        /// category.
        /// </summary>
        [Fact]
        public void AProjectLeaderChapterReferenceListsTheLibrarysLeaders()
        {
            string mtType = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<System.Collections.Generic.List<WELRITEC.QualificationModels.BidFileModel.BidFileCategory>>(
                Path.Combine(WELRITEC.QualificationModels.QuaModelConsts.BidQuaFormConfigPath, "BidFileCategory.xml"), "BidFileCategorys").Find(c => c.Type == "EQ_ProjectLeader").MTType;
            WriteIndex("项目负责人", "EQ_ProjectLeader");
            InLibrary("ProjectLeader", "<ProjectLeaders><projectLeader><id>L1</id><leaderName>Li Gong</leaderName><mtType>" + mtType + "</mtType></projectLeader>"
                + "<projectLeader><id>L2</id><leaderName>Zhang Gong</leaderName><mtType>" + mtType + "</mtType></projectLeader></ProjectLeaders>", () => UiThread.Run(() =>
            {
                FrmMain main = StartTool();
                try
                {
                    FrmEnterpriseQualificationMain editor = (FrmEnterpriseQualificationMain)ChooseTheChapter(main).Editor;
                    MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblRefrence"), "OnClick", EventArgs.Empty), () =>
                    {
                        QuaRefrenceMainFrm<ProjectLeader> refer = MainProgramTests.Open<QuaRefrenceMainFrm<ProjectLeader>>();
                        // The rows show before the loader enables the list and 引用 again.
                        if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0 || !MainProgramTests.Find(refer, "btnRef").Enabled)
                            return false;
                        ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(refer, "objectListView1");
                        Assert.Equal(new[] { "Li Gong", "Zhang Gong" }, Enumerable.Range(0, list.Items.Count).Select(i => ((ProjectLeader)list.GetItem(i).RowObject).TitleName));
                        refer.Close();
                        return true;
                    });
                }
                finally
                {
                    main.Dispose();
                }
            }));
        }

        /// <summary>
        /// The performance chapter (EQ_Procurement): the editor's header 引用 opens the performance reference window
        /// (引用项目业绩) on the library's record, which, ticked and referenced, 合成文件 prints with its amount.
        /// </summary>
        [Fact]
        public void APerformanceChapterHeaderReferenceOpensThePerformanceReference()
        {
            WriteIndex("采购业绩", "EQ_Procurement");
            InLibrary("Performance", "<Performances><Performance><id>P1</id><chapterType>EQ_Procurement</chapterType><projectName>测试业绩项目</projectName>"
                + "<purchasingUnit>市人民医院</purchasingUnit><singningTotal>268.5</singningTotal><scanSingning /></Performance></Performances>", () => UiThread.Run(() =>
            {
                FrmMain main = StartTool();
                try
                {
                    BidFileIndexItem chapter = ChooseTheChapter(main);
                    FrmEnterpriseQualificationMain editor = (FrmEnterpriseQualificationMain)chapter.Editor;
                    MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblRefrence"), "OnClick", EventArgs.Empty), () =>
                    {
                        WELRITEC.BidQualification.View.PerformanceRefrenceFrm refer = MainProgramTests.Open<WELRITEC.BidQualification.View.PerformanceRefrenceFrm>();
                        // Referenced once its loader has shown the record and enabled 引用 again.
                        if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0 || !MainProgramTests.Find(refer, "btnRef").Enabled)
                            return false;
                        Assert.Equal("引用项目业绩", refer.Text);
                        ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(refer, "objectListView1");
                        System.Drawing.Rectangle box = list.GetCellBounds(list.GetItem(0), 1);
                        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + 8, box.Y + box.Height / 2, 0);
                        UiThread.Raise(list, "OnMouseDown", click);
                        UiThread.Raise(list, "OnMouseUp", click);
                        ((Button)MainProgramTests.Find(refer, "btnRef")).PerformClick();
                        return true;
                    });
                    IBLL bll = (IBLL)MainProgramTests.Field(MainProgramTests.Field(editor, "ieqController"), "bll");
                    Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the referenced record shows no card");
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(editor, "lblComposeFile"), "OnClick", EventArgs.Empty)));
                    Assert.True(UiThread.PumpUntil(() => chapter.IsFillSuccess, 20000), "the chapter's PDF was not composed");
                    using (PdfDocument pdf = PdfDocument.Open(Path.Combine(Consts.BidEditPath, chapter.PdfFileName)))
                        Assert.Contains("268.5", string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", ""));
                }
                finally
                {
                    main.Dispose();
                }
            }));
        }

        private void WriteIndex(string name, string chapterType)
        {
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>" + name + "</name><fileName>" + name + ".pdf</fileName>"
                + "<fileId>EQ5</fileId><type>BusinessTechnology</type><chapterType>" + chapterType + "</chapterType><id>EQ5</id>"
                + "<pId>0</pId><isEncrypted>true</isEncrypted><operType>03</operType></fileItem></bidFileItemList>");
        }

        /// <summary>
        /// Runs act with the bidder's library folder holding records, its file restored afterwards.
        /// </summary>
        private static void InLibrary(string folder, string records, Action act)
        {
            string library = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), folder, folder + ".xml");
            byte[] libraryBefore = File.Exists(library) ? File.ReadAllBytes(library) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(library));
            File.WriteAllText(library, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + records);
            try
            {
                act();
            }
            finally
            {
                if (libraryBefore != null)
                    File.WriteAllBytes(library, libraryBefore);
                else
                    File.Delete(library);
            }
        }

        /// <summary>
        /// The tool (069) started on the project.
        /// </summary>
        private FrmMain StartTool()
        {
            string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1&StageType=00"
                + "&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00&tenderNoNumber=TN1&packId=P1&bidFileMakeType=01,02" };
            Assert.True(StartUpController.AnalysisStartParse(args));
            Assert.True(StartUpController.InitBidFileMaker(args));
            return BidFileStepsTests.ShowTool();
        }

        /// <summary>
        /// The index's one chapter chosen in the builder's tree: it opens in the enterprise qualifications editor.
        /// </summary>
        private static BidFileIndexItem ChooseTheChapter(FrmMain main)
        {
            WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
            ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
            BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
            tree.Expand(root);
            BidFileIndexItem chapter = root.BidFileIndexItemList.Single();
            Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
            Assert.IsType<FrmEnterpriseQualificationMain>(chapter.Editor);
            return chapter;
        }

        /// <summary>
        /// A chapter with the bidder's library holding one record of its folder (or with selectAll, two, all ticked by
        /// 全选): the chapter opens with the business class TBll, and the record, ticked in 引用 (with selectAll and one
        /// title, the first unticked), becomes the chapter's card titled with the company (or the cards titled titles,
        /// in order). With reopen the tool is closed and started again, the chapter showing the same cards; with composed,
        /// 合成文件 writes the chapter's PDF, which composed checks.
        /// </summary>
        private void ReferenceFromTheLibrary<TRecord, TBll>(string name, string chapterType, string folder, string records, bool selectAll = false, string[] titles = null,
            bool reopen = false, Action<PdfDocument> composed = null) where TRecord : WELRITEC.QualificationModels.BidFileModel.IStructModel where TBll : IBLL
        {
            titles = titles ?? new[] { "测试投标单位" };
            WriteIndex(name, chapterType);
            InLibrary(folder, records, () => UiThread.Run(() =>
            {
                FrmMain main = StartTool();
                try
                {
                    BidFileIndexItem chapter = ChooseTheChapter(main);
                    FrmEnterpriseQualificationMain editor = (FrmEnterpriseQualificationMain)chapter.Editor;
                    IBLL bll = Assert.IsType<TBll>(MainProgramTests.Field(MainProgramTests.Field(editor, "ieqController"), "bll"));

                    MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(editor, "lblRefrence"), "OnClick", EventArgs.Empty), () =>
                    {
                        QuaRefrenceMainFrm<TRecord> refer = MainProgramTests.Open<QuaRefrenceMainFrm<TRecord>>();
                        // The rows show before the loader enables the list and 引用 again (a click before then does nothing).
                        if (refer == null || ((ListView)MainProgramTests.Find(refer, "objectListView1")).Items.Count == 0 || !MainProgramTests.Find(refer, "btnRef").Enabled)
                            return false;
                        ObjectListViewEx.ObjectListView list = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(refer, "objectListView1");
                        ((CheckBox)MainProgramTests.Find(refer, "checkAll")).Checked = selectAll;
                        // 全选 alone takes every record; else a click on the first record's box ticks it (after 全选, unticks it).
                        if (!selectAll || titles.Length == 1)
                        {
                            System.Drawing.Rectangle box = list.GetCellBounds(list.GetItem(0), 1);
                            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + 8, box.Y + box.Height / 2, 0);
                            UiThread.Raise(list, "OnMouseDown", click);
                            UiThread.Raise(list, "OnMouseUp", click);
                        }
                        ((Button)MainProgramTests.Find(refer, "btnRef")).PerformClick();
                        return true;
                    });
                    Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the referenced record shows no card");
                    Assert.Equal(titles, bll.RealContainer.Controls.Cast<Control>().Select(c => MainProgramTests.Find(c, "lbl_Title").Text));

                    if (reopen)
                    {
                        main.Dispose();
                        ResetTool();
                        main = StartTool();
                        chapter = ChooseTheChapter(main);
                        editor = (FrmEnterpriseQualificationMain)chapter.Editor;
                        bll = (IBLL)MainProgramTests.Field(MainProgramTests.Field(editor, "ieqController"), "bll");
                        Assert.True(UiThread.PumpUntil(() => bll.RealContainer.Controls.Count > 0, 10000), "the chapter shows no card once reopened");
                        Assert.Equal(titles, bll.RealContainer.Controls.Cast<Control>().Select(c => MainProgramTests.Find(c, "lbl_Title").Text));
                    }
                    if (composed != null)
                    {
                        Assert.Empty(BidFileStepsTests.AnsweringOk(() => UiThread.Raise(MainProgramTests.Find(editor, "lblComposeFile"), "OnClick", EventArgs.Empty)));
                        Assert.True(UiThread.PumpUntil(() => chapter.IsFillSuccess, 20000), "the chapter's PDF was not composed");
                        using (PdfDocument pdf = PdfDocument.Open(Path.Combine(Consts.BidEditPath, chapter.PdfFileName)))
                            composed(pdf);
                    }
                }
                finally
                {
                    main.Dispose();
                }
            }));
        }
    }
}
