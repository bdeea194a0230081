using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library.XML;
using ObjectListViewEx;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.QualificationModels.StructBaseModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The qualification library (162) as WELRITEC.BidLibrary.exe shows it: its main window lists a
    /// category's records from the library in the work path, the category's editor adds a record
    /// with a scanned picture picked in the file dialog, and a main window opened again lists it.
    /// </summary>
    public class BidLibraryTests : IDisposable
    {
        private readonly PlatformWorkspace _space;
        private readonly string _scan = Path.Combine(Path.GetTempPath(), "p14b-scan-" + Guid.NewGuid().ToString("N") + ".png");

        public BidLibraryTests()
        {
            _space = new PlatformWorkspace("libCertificates",
                @"[{""id"":""C9"",""articleType"":""EQ_Qualification"",""certificateName"":""云端安全生产许可证"",""certificateNumber"":""AQ-9""},
                   {""id"":""P9"",""articleType"":""EQ_Procurement"",""projectName"":""别的分类""}]");
            using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(_scan, System.Drawing.Imaging.ImageFormat.Png);
            // The editors' library folder is read once a process (a static field): here, as at a start, from this workspace.
            WELRITEC.BidLibrary.Frmain.strpath = WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
        }

        public void Dispose()
        {
            File.Delete(_scan);
            _space.Dispose();
        }

        private string Library => Path.Combine(_space.Work, "WELRITECService");

        private static FrmBidLibrary Open(string category)
        {
            var main = new FrmBidLibrary();
            main.Show();
            var tree = (TreeView)main.Controls.Find("tvCategory", true)[0];
            Assert.True(UiThread.PumpUntil(() => tree.Nodes.Count > 0, 5000));
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == category);
            return main;
        }

        private static List<object> Records(FrmBidLibrary main)
        {
            return ((ObjectListView)main.Controls.Find("olvRecords", true)[0]).Objects.Cast<object>().ToList();
        }

        private static void Fill(Form editor, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                var input = (Ctrl_FormInput)editor.Controls.Find(nameValues[i], true)[0];
                if (nameValues[i].StartsWith("dtp"))
                    input.SetTimeValue(nameValues[i + 1]);
                else
                    input.InputInfo = nameValues[i + 1];
            }
        }

        private static void Click(Form form, string name)
        {
            Control control = form.Controls.Find(name, true)[0];
            form.BeginInvoke(new Action(() => UiThread.Raise(control, "OnClick", EventArgs.Empty)));
        }

        /// <summary>
        /// A step that answers Mono's file dialog with the file's path.
        /// </summary>
        internal static Func<bool> PickFile(string path)
        {
            return () =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<Button>().Any(b => b.Text == "Open"));
                if (dialog == null)
                    return false;
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                return true;
            };
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Adds a record in the chosen category's editor: fills its inputs, attaches the scan and submits.
        /// </summary>
        private void Add(string category, params string[] inputs)
        {
            Add(category, editor => { }, inputs);
        }

        private void Add(string category, Action<Form> more, params string[] inputs)
        {
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open(category);
                Form editor = main.CreateEditor(null);
                Func<bool> attached = () => editor.Controls.Find("flowLayoutPanel", true)[0].Controls.OfType<Ctrl_FinanceAccessory>().Any();
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () => { if (!editor.Visible) return false; Fill(editor, inputs); more(editor); Click(editor, "pictureBoxAdd"); return true; },
                    PickFile(_scan),
                    () => { if (!attached()) return false; Click(editor, "btnCreate"); return true; });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                main.Close();
            });
        }

        private T Reopened<T>(string category)
        {
            T record = default(T);
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open(category);
                record = Records(main).Cast<T>().Single();
                main.Close();
            });
            return record;
        }

        private void AssertScanKept(string folder, List<LinQManage.Models.TEQAttachment> scans)
        {
            var scan = Assert.Single(scans);
            Assert.Equal(Path.GetFileName(_scan), scan.FileName);
            Assert.Equal(File.ReadAllBytes(_scan), File.ReadAllBytes(Path.Combine(Library, folder, "Images", scan.FullFileName)));
        }

        [Fact]
        public void AQualificationWithItsScanIsStoredAndListedAfterARestart()
        {
            Add("资质证书", "txtCertificateName", "安全生产许可证", "txtCertificateNumber", "AQ-2024-01", "txtIssueAuthority", "住建厅",
                "dtpIssueDate", "2024-01-01", "dtpPeriodValidity", "2029-01-01");
            Qualification kept = Reopened<Qualification>("资质证书");
            Assert.Equal("AQ-2024-01", kept.CertificateNumber);
            Assert.Equal("住建厅", kept.IssueAuthority);
            Assert.Equal("2029年01月01日", kept.PeriodValidity);
            AssertScanKept("Qualification", kept.ScanCertificateList);
        }

        [Fact]
        public void AQualificationIsChangedInItsEditorAndKeepsItsScan()
        {
            Add("资质证书", "txtCertificateName", "安全生产许可证", "txtCertificateNumber", "AQ-2024-01",
                "dtpIssueDate", "2024-01-01", "dtpPeriodValidity", "2029-01-01");
            string id = Reopened<Qualification>("资质证书").Id;
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open("资质证书");
                Form editor = main.CreateEditor((Qualification)Records(main).Single());
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () => { if (!editor.Visible) return false; Fill(editor, "txtIssueAuthority", "住建厅"); Click(editor, "btnCreate"); return true; });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                main.Close();
            });
            Qualification kept = Reopened<Qualification>("资质证书");
            Assert.Equal(id, kept.Id);
            Assert.Equal("住建厅", kept.IssueAuthority);
            AssertScanKept("Qualification", kept.ScanCertificateList);
            Assert.Equal(".png", kept.ScanCertificateList[0].FileSuffix);
        }

        /// <summary>
        /// A 长期有效 certificate, stored without its optional 有效期, opens in its editor and is changed.
        /// </summary>
        [Fact]
        public void AQualificationWithoutAnExpiryIsChangedInItsEditor()
        {
            Directory.CreateDirectory(Path.Combine(Library, "Qualification", "Images"));
            File.Copy(_scan, Path.Combine(Library, "Qualification", "Images", "Q1.png"));
            WELRITEC.BidLibrary.OperationData.SaveStructModelToXml(new Qualification { Id = "Q1", ChapterType = "EQ_Qualification",
                CertificateName = "安全生产许可证", CertificateNumber = "AQ-2024-01", IssueDate = "2024年01月01日", IsPerpetual = true,
                ScanCertificateList = new List<LinQManage.Models.TEQAttachment> { new LinQManage.Models.TEQAttachment { FileId = "Q1.png",
                    FileName = "Q1.png", FullFileName = "Q1.png", FileSuffix = ".png", DownloadUrl = @"-Qualification\Images\Q1.png" } } },
                Path.Combine(Library, "Qualification", "Qualification.xml"));
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open("资质证书");
                Form editor = main.CreateEditor((Qualification)Records(main).Single());
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () => { if (!editor.Visible) return false; Fill(editor, "txtIssueAuthority", "住建厅"); Click(editor, "btnCreate"); return true; });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                main.Close();
            });
            Assert.Equal("住建厅", Reopened<Qualification>("资质证书").IssueAuthority);
        }

        /// <summary>
        /// A 资信等级 added in the library is what 209's 资信等级 引用 reads through the local service (114).
        /// </summary>
        [Fact]
        public void ACreditRatingOfTheLibraryIsListedByTheBidStructsReference()
        {
            Add("资信等级", "txtCertificateName", "资信等级证书", "txtCertificateNumber", "ZX-1", "txtAwardLevel", "AAA",
                "dtpIssueDate", "2024-01-01", "dtpPeriodValidity", "2029-01-01");
            string size = "", info = "";
            var listed = WELRITEC.Bid.Struct.Operation.OperationData.LoadQualificationForService("", "10", "1",
                WELRITEC.BaseModel.BidFile.ChapterTypeConsts.quaTypeChangeToServiceDic["EQ_Qualification_ZXDJ"], ref size, ref info);
            Assert.Equal("AAA", Assert.Single(listed).AwardLevel);
        }

        /// <summary>
        /// 营业执照's 添加 takes a scan of the types the settings' import filter names.
        /// </summary>
        [Fact]
        public void ALicenceWithAScanOfTheImportTypesIsStored()
        {
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open("营业执照");
                Form editor = main.CreateEditor(null);
                ListBox scans = (ListBox)editor.Controls.Find("lstScans", true)[0];
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () =>
                    {
                        if (!editor.Visible) return false;
                        TextBox[] boxes = editor.Controls.OfType<TextBox>().ToArray();
                        boxes[0].Text = "示例工程公司";
                        boxes[1].Text = "91350000MA2Y000001";
                        Click(editor, "btnScan");
                        return true;
                    },
                    PickFile(_scan),
                    () => { if (scans.Items.Count == 0) return false; Click(editor, "btnOk"); return true; });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                main.Close();
            });
            BusinessLicense kept = Reopened<BusinessLicense>("营业执照");
            Assert.Equal("示例工程公司", kept.CompanyName);
            AssertScanKept("BusinessLicense", kept.ScanCertificateList);
            Assert.Equal(@"-BusinessLicense\Images\" + kept.ScanCertificateList[0].FullFileName, kept.ScanCertificateList[0].DownloadUrl);
        }

        [Fact]
        public void APerformanceRecordWithItsGoodsAndContractScanIsStoredAndListedAfterARestart()
        {
            // Its goods list (货物清单明细), the goods' quantities 216's 业绩 chapter needs: a row added and its cells edited.
            Add("采购业绩", editor =>
            {
                Assert.True(editor.Controls.Find("pnl_GoodsDetail", true)[0].Visible, "the goods list");
                UiThread.Raise(editor.Controls.Find("picAdd", true)[0], "OnClick", EventArgs.Empty);
                var grid = (ObjectListView)editor.Controls.Find("girdGoodsDetail", true)[0];
                foreach (string[] cell in new[] { new[] { "GoodsName", "病床" }, new[] { "GoodsUnit", "张" }, new[] { "GoodsQuantity", "20" } })
                {
                    grid.EditSubItem((OLVListItem)grid.Items[0], grid.Columns.Cast<OLVColumn>().ToList().FindIndex(c => c.AspectName == cell[0]));
                    grid.Controls.OfType<TextBox>().Last().Text = cell[1];
                    grid.FinishCellEdit();
                }
            }, "txtProjectName", "医院设备采购", "txtPurchasingUnit", "市人民医院", "txtSingningTotal", "350.5");
            Performance kept = Reopened<Performance>("采购业绩");
            var goods = kept.DetailsList.Details.Single().Detaillist.Single();
            Assert.Equal(new[] { "病床", "张", "20" }, new[] { goods.GoodsName, goods.GoodsUnit, goods.GoodsQuantity });
            Assert.Equal("医院设备采购", (string)kept.ProjectName);
            Assert.Equal("EQ_Procurement", kept.ChapterType);
            Assert.Equal("350.5", (string)kept.SingningTotal);
            AssertScanKept("Performance", kept.ScanCertificateList);
        }

        [Fact]
        public void AFinanceReportWithItsScanIsStoredAndListedAfterARestart()
        {
            Add("财务报告", "txtCompanyName", "测试投标单位", "txtAnnual", "2023", "txtTotal", "5000");
            Finance kept = Reopened<Finance>("财务报告");
            Assert.Equal("2023", (string)kept.Annual);
            Assert.Equal("5000", (string)kept.Total);
            AssertScanKept("Finance", kept.ScanCertificateList);
        }

        /// <summary>
        /// A 财务报告 and a 采购业绩 changed in their editors keep their scan's suffix, which 216's 引用 of them reads.
        /// </summary>
        [Fact]
        public void AFinanceReportAndAPerformanceRecordAreChangedInTheirEditorsAndKeepTheirScansSuffix()
        {
            Add("财务报告", "txtCompanyName", "测试投标单位", "txtAnnual", "2023", "txtTotal", "5000");
            Add("采购业绩", "txtProjectName", "医院设备采购", "txtPurchasingUnit", "市人民医院", "txtSingningTotal", "350.5");
            foreach (string[] change in new[] { new[] { "财务报告", "txtTotal", "6000" }, new[] { "采购业绩", "txtSingningTotal", "400" } })
                UiThread.Run(() =>
                {
                    FrmBidLibrary main = Open(change[0]);
                    Form editor = main.CreateEditor((WELRITEC.QualificationModels.BidFileModel.IStructModel)Records(main).Single());
                    MainProgramTests.Answer(() => editor.ShowDialog(main),
                        () => { if (!editor.Visible) return false; Fill(editor, change[1], change[2]); Click(editor, "btnCreate"); return true; });
                    Assert.Equal(DialogResult.OK, editor.DialogResult);
                    main.Close();
                });
            Finance finance = Reopened<Finance>("财务报告");
            Performance performance = Reopened<Performance>("采购业绩");
            Assert.Equal(new[] { "6000", "400" }, new[] { (string)finance.Total, (string)performance.SingningTotal });
            Assert.Equal(".png", finance.ScanCertificateList.Single().FileSuffix);
            Assert.Equal(".png", performance.ScanCertificateList.Single().FileSuffix);
        }
        [Fact]
        public void AProjectLeaderWithACertificateAndScansIsStoredAndListedAfterARestart()
        {
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open("项目负责人");
                Form editor = main.CreateEditor(null);
                UCCertificate certificates = All(editor).OfType<UCCertificate>().Single();
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () =>
                    {
                        if (!editor.Visible) return false;
                        Fill(editor, "txtLeaderName", "张三", "txtIDNumber", "350102198001011234");
                        certificates.Controls["txtCertificateName"].Text = "一级建造师";
                        certificates.Controls["txtCertificateLevel"].Text = "一级";
                        certificates.Controls["txtCertificateNo"].Text = "JZS-0001";
                        Click(editor, "btnAdd");
                        return true;
                    },
                    PickFile(_scan),
                    () => { if (certificates.ListCertificate.Count == 0) return false; Click(editor, "pictureBoxAdd"); return true; },
                    PickFile(_scan),
                    () => { if (!editor.Controls.Find("flowLayoutPanel", true)[0].Controls.OfType<Ctrl_FinanceAccessory>().Any()) return false; Click(editor, "btnCreate"); return true; });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                main.Close();
            });
            ProjectLeader kept = Reopened<ProjectLeader>("项目负责人");
            Assert.Equal("张三", (string)kept.LeaderName);
            var certificate = Assert.Single(kept.ProjectLeaderList);
            Assert.Equal("JZS-0001", certificate.CertificateNo);
            Assert.Equal(File.ReadAllBytes(_scan), File.ReadAllBytes(Path.Combine(Library, "ProjectLeader", "Images", certificate.ScanCertificate.Single().FullFileName)));
            AssertScanKept("ProjectLeader", kept.ScanCertificateList);
        }

        /// <summary>
        /// 投标人基本情况表's 添加 opens its dialog, and 确定 stores the record in the library.
        /// </summary>
        [Fact]
        public void ABidderBasicInfoIsStoredAndListedAfterARestart()
        {
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open("投标人基本情况表");
                Form editor = main.CreateEditor(null);
                Assert.NotNull(editor);
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () => { if (!editor.Visible) return false; editor.Controls.OfType<TextBox>().First().Text = "示例工程公司"; Click(editor, "btnOk"); return true; });
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                main.Close();
            });
            Assert.Equal("示例工程公司", Reopened<BidderBasicInfo>("投标人基本情况表").CompanyName);
        }

        /// <summary>
        /// That dialog, with a line for each of the form configuration's fields, keeps to the screen's working area (here
        /// 700 px high, as a desktop's panels leave it), and its 确定 is reached by scrolling the fields: shown over the
        /// library's list, and shown without an owner after other dialogs, as 069's chapter shows it.
        /// </summary>
        [Fact]
        public void TheBidderBasicInfoDialogKeepsToTheScreensWorkingArea()
        {
            // Mono reads the work area once, when its screens are first asked for: the panels' room is put in its place.
            FieldInfo workArea = typeof(Screen).GetField("workarea", BindingFlags.Instance | BindingFlags.NonPublic);
            System.Drawing.Rectangle full = Screen.PrimaryScreen.WorkingArea;
            workArea.SetValue(Screen.PrimaryScreen, new System.Drawing.Rectangle(full.X, full.Y, full.Width, 700));
            try
            {
                UiThread.Run(() =>
                {
                    FrmBidLibrary main = Open("投标人基本情况表");
                    System.Drawing.Rectangle area = Screen.GetWorkingArea(main);
                    foreach (Form owner in new[] { main, null, null, null })
                    {
                        Form editor = main.CreateEditor(null);
                        System.Drawing.Rectangle bounds = System.Drawing.Rectangle.Empty, ok = System.Drawing.Rectangle.Empty;
                        MainProgramTests.Answer(() => editor.ShowDialog(owner), () =>
                        {
                            if (!editor.Visible) return false;
                            Control button = editor.Controls.Find("btnOk", true)[0];
                            editor.ScrollControlIntoView(button);
                            bounds = editor.Bounds;
                            ok = editor.RectangleToScreen(button.Bounds);
                            editor.Close();
                            return true;
                        });
                        Assert.True(area.Contains(bounds), "the dialog " + bounds + " leaves the working area " + area);
                        Assert.True(area.Contains(ok), "确定 " + ok + " lies outside the working area " + area);
                    }
                    main.Close();
                });
            }
            finally
            {
                workArea.SetValue(Screen.PrimaryScreen, full);
            }
        }

        [Fact]
        public void ARecordWithAnEmptyRequiredFieldIsRefused()
        {
            string said = null;
            UiThread.Run(() =>
            {
                FrmBidLibrary main = Open("采购业绩");
                Form editor = main.CreateEditor(null);
                MainProgramTests.Answer(() => editor.ShowDialog(main),
                    () => { if (!editor.Visible) return false; Fill(editor, "txtPurchasingUnit", "市人民医院", "txtSingningTotal", "10"); Click(editor, "btnCreate"); return true; },
                    () =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                        if (box == null) return false;
                        said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.Close();
                        return true;
                    },
                    () => { editor.Close(); return true; });
                Assert.Equal(DialogResult.Cancel, editor.DialogResult);
                main.Close();
            });
            Assert.Equal("项目名称不能为空，请录入后再试", said);
            Assert.False(File.Exists(Path.Combine(Library, "Performance", "Performance.xml")));
        }

        [Fact]
        public void InCloudModeTheLibraryListsTheCategorysRecordsOfTheCloudLibrary()
        {
            string setting = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            PlatformWorkspace.Write(setting, File.ReadAllText(setting).Replace("<appSettings>", "<appSettings>\n    <add key=\"QuaLocation\" value=\"01\" />"), new System.Text.UTF8Encoding(false));
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
            Qualification taken = Reopened<Qualification>("资质证书");
            Assert.Equal("云端安全生产许可证", taken.CertificateName);
            Assert.Equal("C9", taken.Id);
        }
    }
}
