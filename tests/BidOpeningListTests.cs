using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167 (WELRITEC.BiddingFileMaker.exe, which builds 176's opening-list
    /// price tables and page), started by its Program.Main, loaded by file name as a start loads it.
    /// </summary>
    public class BidOpeningListTests : IDisposable
    {
        internal readonly MainProgramTests _env = new MainProgramTests();
        private readonly Assembly _maker = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingFileMaker.exe"));
        private readonly PropertyInfo _templatePath;
        private readonly string _keptTemplatePath;
        // Statics its start sets for the whole process, put back after it.
        private readonly WELRITEC.BaseLibrary.ILocalizedPropertyHandler _keptLpc = WELRITEC.BaseLibrary.LocalizedProperty.LPC;
        private readonly System.Drawing.Color _keptNaviBack = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
        private readonly System.Drawing.Color _keptNaviFore = WELRITEC.Res.GlobalColors.NaviActiveForeColor;
        private readonly bool _keptCrossThread = Control.CheckForIllegalCrossThreadCalls;
        private readonly string _userName = WELRITEC.BaseLibrary.Application.UserName;

        public BidOpeningListTests()
        {
            _templatePath = _maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("TemplatePath");
            _keptTemplatePath = (string)_templatePath.GetValue(null);
            // The account folder of the recent files: an anonymous one (the guest fallback asks WMI, which Mono lacks).
            WELRITEC.BaseLibrary.Application.UserName = "guest_test";
        }

        public void Dispose()
        {
            // 167's start splash, when the library's StopShow came before it was up (under Mono a form with no handle needs
            // no Invoke, and StopShow then closes nothing): ended as the tool's process would end it.
            Type splashType = _maker.GetType("WELRITEC.BiddingFileMaker.FrmStartSplash");
            Thread splashThread = (Thread)splashType.GetField("splashThread").GetValue(null);
            if (splashThread != null && splashThread.IsAlive)
            {
                Form splash = null;
                SpinWait.SpinUntil(() => (splash = (Form)splashType.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)) != null
                    && splash.IsHandleCreated || !splashThread.IsAlive, 20000);
                if (splash != null && splash.IsHandleCreated)
                    splash.BeginInvoke(new MethodInvoker(splash.Close));
                Assert.True(splashThread.Join(TimeSpan.FromSeconds(20)), "167's splash still up");
            }
            _templatePath.SetValue(null, _keptTemplatePath);
            WELRITEC.BaseLibrary.LocalizedProperty.LPC = _keptLpc;
            WELRITEC.Res.GlobalColors.NaviActiveBackColor = _keptNaviBack;
            WELRITEC.Res.GlobalColors.NaviActiveForeColor = _keptNaviFore;
            Control.CheckForIllegalCrossThreadCalls = _keptCrossThread;
            WELRITEC.BaseLibrary.Application.UserName = _userName;
            _env.Dispose();
        }

        /// <summary>
        /// Offline (no argument): the licence ZBGJ is refused and only 否 would end the start; 确定 goes
        /// on to the template library, which lists the templates of its template folder.
        /// </summary>
        [Fact]
        public void StartGoesFromTheLicenceToTheTemplateLibraryWithItsTemplates()
        {
            string templates = Path.Combine(_env._root, "templates");
            Directory.CreateDirectory(templates);
            File.WriteAllBytes(Path.Combine(templates, "房建施工招标文件范本.ezb"), new byte[0]);
            _templatePath.SetValue(null, templates + Path.DirectorySeparatorChar);
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string[] listed = null;

            try
            {
                UiThread.Run(() => MainProgramTests.Answer(() => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        Form library = Application.OpenForms.Cast<Form>()
                            .FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                        if (library == null)
                            return false;
                        listed = library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                            .Where(c => c.GetType().Name == "CtrlTemplateItem").Select(c => c.Controls.Find("lblName", true)[0].Text).ToArray();
                        if (listed.Length == 0)
                            return false;
                        library.Close();
                        return true;
                    }));
            }
            finally
            {
                Process updater = (Process)_maker.GetType("WELRITEC.BiddingFileMaker.Program")
                    .GetField("AppUpdateProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                if (updater != null && !updater.HasExited)
                    updater.Kill();
            }
            Assert.Equal(new[] { "房建施工招标文件范本" }, listed);
        }
            /// <summary>
        /// Job 1: the template chosen in the library (double-clicked) is unpacked into the edit folder and
        /// opens the main window with its chapter menu; the first chapter, the project information, shows
        /// the data items of the template's Word chapter.
        /// </summary>
        [Fact]
        public void ATemplateChosenInTheLibraryOpensTheFrameOnItsProjectInformation()
        {
            string templates = Path.Combine(_env._root, "templates");
            string content = Path.Combine(_env._root, "content");
            Directory.CreateDirectory(templates);
            Directory.CreateDirectory(content);
            File.WriteAllText(Path.Combine(content, "FileNavigation.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>" +
                "<chapter><id>1</id><name>ProjectBasicInfo</name><title>项目信息</title><chapterType>xml</chapterType><level>1</level><index>1</index></chapter>" +
                "<chapter><id>2</id><name>TenderDocument</name><title>招标公告</title><chapterType>doc</chapterType><filePath>招标公告.docx</filePath><level>1</level><index>2</index></chapter>" +
                "</chapterList>", System.Text.Encoding.UTF8);
            Aspose.Words.Document doc = new Aspose.Words.Document();
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.StartBookmark("gxe");
            builder.Write("工期：");
            builder.EndBookmark("gxe");
            builder.StartBookmark("constructionPeriod");
            builder.Write("90日历天");
            builder.EndBookmark("constructionPeriod");
            doc.Variables.Add("DataItemList", "<dataItemList><dataItem><id>constructionPeriod</id><name>工期</name><value>90日历天</value><type>text</type><dataType>string</dataType></dataItem></dataItemList>");
            doc.Save(Path.Combine(content, "招标公告.docx"));
            System.IO.Compression.ZipFile.CreateFromDirectory(content, Path.Combine(templates, "房建施工招标文件范本.ezb"));
            _templatePath.SetValue(null, templates + Path.DirectorySeparatorChar);
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string[] chapters = null;
            string[] items = null;

            try
            {
                UiThread.Run(() => MainProgramTests.Answer(() => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        Form library = Application.OpenForms.Cast<Form>()
                            .FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                        Control tile = library == null ? null : library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                            .FirstOrDefault(c => c.GetType().Name == "CtrlTemplateItem");
                        if (tile == null)
                            return false;
                        // 选择文件 > 历史导入文件 brings the panel of the template folder's tiles to the front.
                        Control history = library.Controls.Find("pnlExFileSystemMenu", true)[0].Controls.Cast<Control>()
                            .First(c => c.GetType().Name == "NavigationUserControl" && (string)c.GetType().GetProperty("Title").GetValue(c) == "历史导入文件");
                        UiThread.Raise(history, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        Control blank = library.Controls.Find("pnlExBlank", true)[0];
                        Assert.Equal(0, blank.Parent.Controls.GetChildIndex(blank));
                        UiThread.Raise(tile, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                        return true;
                    },
                    () =>
                    {
                        Form frame = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmFrame");
                        if (frame == null)
                            return false;
                        chapters = frame.Controls.Find("pnlNavigation", true)[0].Controls.Cast<Control>()
                            .Select(c => (string)c.GetType().GetProperty("Title").GetValue(c)).ToArray();
                        Control info = frame.Controls.Find("pnlExPrjInfomation", true)[0];
                        ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)frame.Controls.Find("ItemListTree", true).FirstOrDefault();
                        items = tree == null || tree.Objects == null ? new string[0] : tree.Objects.Cast<object>()
                            .SelectMany(o => new[] { o }.Concat(tree.ChildrenGetter(o).Cast<object>()))
                            .Select(o => Convert.ToString(o.GetType().GetProperty("DataItemName").GetValue(o))).ToArray();
                        if (!info.Visible || frame.Controls.Find("pnlLoading", true)[0].Visible || items.Length == 0 || !MainProgramTests.InMainLoop())
                            return false;
                        frame.Close();
                        return true;
                    }));
            }
            finally
            {
                Process updater = (Process)_maker.GetType("WELRITEC.BiddingFileMaker.Program")
                    .GetField("AppUpdateProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                if (updater != null && !updater.HasExited)
                    updater.Kill();
            }
            Assert.Equal(new[] { "项目信息", "招标公告" }, chapters);
            Assert.Contains("工期", items);
        }

        /// <summary>
        /// Job 4: in the format chapter (投标文件格式) the 开标一览表 tab lists the project's price table as 未生成; a
        /// double click opens 176's table editor, which starts the single price table (投标总价) from its template;
        /// 完成 writes the table into the edit folder's BidOpeningList, the index keeps its type, and the row reads 已生成.
        /// </summary>
        [Fact]
        public void TheFormatChaptersOpeningListBuildsASinglePriceTableListedAsGenerated()
        {
            string templates = Path.Combine(_env._root, "templates");
            string content = Path.Combine(_env._root, "content");
            Directory.CreateDirectory(templates);
            Directory.CreateDirectory(content);
            File.WriteAllText(Path.Combine(content, "FileNavigation.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>" +
                "<chapter><id>1</id><name>TenderDocumentXml</name><title>投标文件格式</title><chapterType>xml</chapterType><filePath>投标文件格式.docx</filePath><level>1</level><index>1</index></chapter>" +
                "<chapter><id>2</id><name>BidOpeningList</name><title>开标一览表</title><chapterType>xml</chapterType><level>1</level><index>2</index></chapter>" +
                "</chapterList>", System.Text.Encoding.UTF8);
            File.WriteAllText(Path.Combine(content, "BidPriceTableIndex.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><BidPriceTableInfoList><bidPriceTableItemInfo>" +
                "<name>房建施工</name><packId>P1</packId><packCode>001</packCode><packName>房建施工</packName><tableName>开标一览表</tableName>" +
                "</bidPriceTableItemInfo></BidPriceTableInfoList>", System.Text.Encoding.UTF8);
            File.WriteAllText(Path.Combine(content, "SingleFileBaseInfo.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><templateList><template><name>房建施工招标文件范本</name><professionalCode>01</professionalCode></template></templateList>",
                System.Text.Encoding.UTF8);
            new Aspose.Words.Document().Save(Path.Combine(content, "投标文件格式.docx"));
            System.IO.Compression.ZipFile.CreateFromDirectory(content, Path.Combine(templates, "房建施工招标文件范本.ezb"));
            _templatePath.SetValue(null, templates + Path.DirectorySeparatorChar);
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Form frame = null;
            DataGridView list = null;
            string[] before = null, after = null;
            string editPath = null;

            try
            {
                UiThread.Run(() => MainProgramTests.Answer(TimeSpan.FromSeconds(120), () => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        Form library = Application.OpenForms.Cast<Form>()
                            .FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                        Control tile = library == null ? null : library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                            .FirstOrDefault(c => c.GetType().Name == "CtrlTemplateItem");
                        if (tile == null)
                            return false;
                        Control history = library.Controls.Find("pnlExFileSystemMenu", true)[0].Controls.Cast<Control>()
                            .First(c => c.GetType().Name == "NavigationUserControl" && (string)c.GetType().GetProperty("Title").GetValue(c) == "历史导入文件");
                        UiThread.Raise(history, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        UiThread.Raise(tile, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                        return true;
                    },
                    () =>
                    {
                        // The first chapter, 投标文件格式, shows the tender structure; the menu's 开标一览表 then the price tables.
                        frame = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmFrame");
                        if (frame == null || frame.Controls.Find("FrmTenderStruct", true).Length == 0 || frame.Controls.Find("pnlLoading", true)[0].Visible)
                            return false;
                        list = (DataGridView)frame.Controls.Find("dgvPriceTables", true).FirstOrDefault();
                        if (list == null)
                        {
                            Control item = frame.Controls.Find("pnlNavigation", true)[0].Controls.Cast<Control>()
                                .First(c => (string)c.GetType().GetProperty("Title").GetValue(c) == "开标一览表");
                            UiThread.Raise(item, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                            return false;
                        }
                        if (list == null || !list.Visible || list.Rows.Count == 0)
                            return false;
                        before = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "/" + r.Cells[3].Value).ToArray();
                        // A double click on the row opens the table editor (a modal window): posted, so that this step ends first.
                        frame.BeginInvoke(new MethodInvoker(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(list, new object[] { new DataGridViewCellEventArgs(1, 0) })));
                        return true;
                    },
                    () =>
                    {
                        Form editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmCreateOpeningList");
                        Control table = editor == null ? null : editor.Controls.Find("FrmBidOpeningListEditTable", true).FirstOrDefault();
                        if (table == null || !table.Visible)
                            return false;
                        editPath = (string)_maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("EditPath").GetValue(null);
                        editor.BeginInvoke(new MethodInvoker(() => ((Button)table.Controls.Find("btnNext", true)[0]).PerformClick()));
                        return true;
                    },
                    () =>
                    {
                        if (Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FrmCreateOpeningList") || !MainProgramTests.InMainLoop())
                            return false;
                        after = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "/" + r.Cells[2].Value + "/" + r.Cells[3].Value).ToArray();
                        frame.Close();
                        return true;
                    }));
            }
            finally
            {
                Process updater = (Process)_maker.GetType("WELRITEC.BiddingFileMaker.Program")
                    .GetField("AppUpdateProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                if (updater != null && !updater.HasExited)
                    updater.Kill();
            }
            Assert.Equal(new[] { "房建施工/未生成" }, before);
            Assert.Equal(new[] { "房建施工/单报价表/已生成" }, after);
            Assert.True(File.Exists(Path.Combine(editPath, "BidOpeningList", "BidPrice_P1.htm")));
            Assert.Contains("投标总价", File.ReadAllText(Path.Combine(editPath, "BidOpeningList", "BidPrice_P1.xml")));
            Assert.Contains("<priceTableType>01</priceTableType>", File.ReadAllText(Path.Combine(editPath, "BidPriceTableIndex.xml")));
        }

        /// <summary>
        /// 176's price table: a row added inside a cell merged over two rows lengthens the merge, which keeps its text.
        /// </summary>
        [Fact]
        public void ARowAddedInsideAMergedCellKeepsItsText()
        {
            UiThread.Run(() =>
            {
                using (SourceGrid.Grid grid = new SourceGrid.Grid())
                {
                    grid.Redim(3, 2);
                    for (int r = 0; r < 3; r++)
                        grid[r, 1] = new SourceGrid.Cells.Cell("");
                    grid[0, 0] = new SourceGrid.Cells.Cell("名称");
                    grid[1, 0] = new SourceGrid.Cells.Cell("土建工程");
                    grid[1, 0].SetSpan(2, 1);
                    _maker.GetType("WELRITEC.BidOpeningList.FileHelper.SourceGridFileHelper")
                        .GetMethod("InserRowMethod", new[] { typeof(SourceGrid.Grid), typeof(int), typeof(int), typeof(object) })
                        .Invoke(null, new object[] { grid, 2, 25, new WELRITEC.PriceModels.PriceItem { Name = "土方开挖", IsPriceItem = "00" } });
                    Assert.Equal(4, grid.RowsCount);
                    Assert.Equal(3, grid[1, 0].RowSpan);
                    Assert.Equal("土建工程", grid[1, 0].Value);
                }
            });
        }
    }
}
