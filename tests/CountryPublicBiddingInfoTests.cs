using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.CountryPublicBiddingInfo.Views.MainForm;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The public bidding-information publisher (235) as its start joins it: the default platform
    /// chosen (FrmSetPlatform), then the main window after the log-in, whose home page opens the
    /// publishing steps of a notice.
    /// </summary>
    public class CountryPublicBiddingInfoTests
    {
        public CountryPublicBiddingInfoTests()
        {
            // Each test is a new start of the tool: a notice viewed earlier in the process leaves its steps read-only.
            WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead = false;
        }

        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"张三\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]";

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Answers every message box (108's FrmMessage) with OK as it comes up, noting its text.
        /// </summary>
        private static Timer AnswerMessages(List<string> said)
        {
            Timer timer = new Timer { Interval = 200 };
            HashSet<Form> answered = new HashSet<Form>();
            timer.Tick += (sender, e) =>
            {
                // The box may belong to a worker thread (a message from an asynchronous step).
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is WELRITEC.FrmMessageBox.FrmMessage && !f.IsDisposed && f.IsHandleCreated && !answered.Contains(f));
                if (box == null)
                    return;
                answered.Add(box);
                MethodInvoker answer = () =>
                {
                    said.Add(string.Join("", box.Controls.Find("richtextBoxMainInfo", true).Select(c => c.Text)).Trim());
                    box.Close();
                };
                if (box.InvokeRequired) box.BeginInvoke(answer); else answer();
            };
            timer.Start();
            return timer;
        }

        private static void Fill(Control parent, string name, string text, string tag = null)
        {
            Control box = MainProgramTests.Find(parent, name);
            box.Text = text;
            if (tag != null)
                box.Tag = tag;
        }

        /// <summary>
        /// The bidding notice's "+" creates a project: its number comes from the platform, its industry
        /// is chosen from the platform's dictionary tree (the whole tree asked as parent "-1"), the
        /// information step refuses a missing tenderer name, the section step numbers its section,
        /// and 提交 writes the project package (tenderProjectInfo.xml) with the project, tenderer and
        /// section and uploads it (016's block upload): the 招标项目 list of 公告公示信息 shows it.
        /// </summary>
        [Fact]
        public void BiddingNoticeCreatesAProjectThatIsUploadedUnderThePlatformsNumber()
        {
            // The platform's industry dictionary as it comes, its top level without a parent.
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "dictionaries",
                "[{\"dictionaryType\":\"01\",\"id\":\"E\",\"code\":\"E\",\"name\":\"工程建设\",\"parentId\":\"\",\"level\":\"1\"}," +
                "{\"dictionaryType\":\"01\",\"id\":\"E05\",\"code\":\"E05\",\"name\":\"市政\",\"parentId\":\"E\",\"level\":\"2\"}]"))
            {
                List<string> said = new List<string>();
                string code = null, package = null, packCode = null, industries = null;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    Timer answering = AnswerMessages(said);
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    FrmCreateBiddingBulletin notice = All(main).OfType<FrmCreateBiddingBulletin>().First();
                    ((Button)MainProgramTests.Find(notice, "btnCreateNewProject")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateProjectProcess>().Any(f => f.Visible), 10000));
                    FrmCreateProjectProcess process = All(main).OfType<FrmCreateProjectProcess>().First();
                    Control info = All(process).First(c => c.GetType().Name == "FrmCreateNewProjectInfo");
                    Assert.True(UiThread.PumpUntil(() => MainProgramTests.Find(info, "txtTenderProjectCode").Text != "", 10000), string.Join(";", said));
                    code = MainProgramTests.Find(info, "txtTenderProjectCode").Text;
                    Fill(info, "txtProjectName", "城区供水管网改造");
                    MainProgramTests.Answer(() => ((Button)MainProgramTests.Find(info, "btnIndustryCategory")).PerformClick(), () =>
                    {
                        FrmSelectProjectIndustryCategory choice = MainProgramTests.Open<FrmSelectProjectIndustryCategory>();
                        TreeView tree = choice == null ? null : (TreeView)MainProgramTests.Find(choice, "categoryTree");
                        if (tree == null || tree.Nodes.Count == 0)
                            return false;
                        industries = string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text + "/" + string.Join("/", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        ((Button)MainProgramTests.Find(choice, "btnOK")).PerformClick();
                        return true;
                    });
                    Assert.Equal("市政|E05", MainProgramTests.Find(info, "txtIndustryCategory").Text + "|" + MainProgramTests.Find(info, "txtIndustryCategory").Tag);
                    Fill(info, "txtProjectAreaName", "福建省福州市", "350100");
                    ((ComboBox)MainProgramTests.Find(info, "cbbTenderOrg")).SelectedIndex = 1;
                    Fill(info, "textTenderContent", "管网改造施工");
                    Fill(info, "txtTenderProjectScale", "约12公里");
                    Fill(info, "txtSuperviseDeptName", "市住建局");
                    Fill(info, "txtStateFunds", "1200");
                    Control tenderer = All(info).First(c => c.GetType().Name == "CtrlTenderer");
                    ((RadioButton)MainProgramTests.Find(tenderer, "rbtnYeZhu")).Checked = true;
                    Fill(tenderer, "txtTenderAddress", "福州市鼓楼区");
                    Fill(tenderer, "txtTenderLinker", "李四");
                    Fill(tenderer, "txtTenderPhoneNumber", "0591-88888888");
                    Fill(tenderer, "txtTenderEmail", "ls@example.com");
                    Button next = (Button)MainProgramTests.Find(process, "btnNext");
                    using (answering)
                    {
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count == 1, 5000));
                        Fill(tenderer, "txtTenderName", "市自来水公司");
                        next.PerformClick();
                        Control packs = All(process).First(c => c.GetType().Name == "FrmCreateNewPack");
                        // A new project's section step starts with one section.
                        Control pack = All(packs).Single(c => c.GetType().Name == "CtrlPackInfo");
                        packCode = MainProgramTests.Find(pack, "txtPackNo").Text;
                        Fill(pack, "txtPackName", "一标段");
                        Fill(pack, "txtPackContent", "主干管");
                        Fill(pack, "txtIndustryCategory", "市政", "E05");
                        Fill(pack, "txtProjectAreaName", "福建省福州市", "350100");
                        Fill(pack, "txtContractReckonPrice", "800");
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count == 2, 20000));
                    }
                    package = File.ReadAllText(Path.Combine(WELRITEC.CountryPublicBiddingInfo.Consts.ProjectEditPath, "tenderProjectInfo.xml"));
                    UiThread.Raise(MainProgramTests.Find(main, "lblFirstNode"), "OnClick", EventArgs.Empty);
                    ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmPublicNotice>().Any(f => f.Visible), 10000), "notice list not shown");
                    UiThread.Raise(MainProgramTests.Find(main, "pnlZZXM"), "OnClick", EventArgs.Empty);
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmProjectListOverview>().Any(f => f.Visible), 10000), "project list not shown");
                    ListView projects = (ListView)MainProgramTests.Find(All(main).OfType<FrmProjectListOverview>().First(), "olvPrjList");
                    Assert.True(UiThread.PumpUntil(() => projects.Items.Cast<ListViewItem>().Any(i => i.Text == code && i.SubItems[1].Text == "城区供水管网改造"), 10000), "project not listed");
                    main.Close();
                });
                Assert.Equal("工程建设/市政", industries);
                Assert.Equal("招标人名称内容不能为空，请填写。", said[0]);
                Assert.Equal("招标项目保存成功！", said[1]);
                Assert.StartsWith("E" + DateTime.Now.ToString("yyyyMMdd"), code);
                Assert.False(string.IsNullOrEmpty(packCode));
                Assert.Contains(code, package);
                Assert.Contains("城区供水管网改造", package);
                Assert.Contains(packCode, package);
                Assert.Contains("市自来水公司", package);
            }
        }

        /// <summary>
        /// The notice's 选择 (FrmProjectList) on a project of two sections, each stored as 新建标段 makes
        /// it (IsSelected): the one section ticked is the notice's only section.
        /// </summary>
        [Fact]
        public void ProjectChooserTakesTheTickedSectionOnly()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "files", "[{\"fileType\":\"tenderProjectFile\",\"userName\":\"bidder1\",\"fileId\":\"P1\"}]"))
            {
                Directory.CreateDirectory(Path.Combine(space.Data, "files"));
                string sections = string.Concat(new[] { "一标段", "二标段" }.Select((name, i) => "<CountryBidSectionInfo><tenderProjectCode>E20261215001</tenderProjectCode><bidSectionCode>E2026121500100"
                    + (i + 1) + "</bidSectionCode><bidSectionName>" + name + "</bidSectionName><IsSelected>true</IsSelected></CountryBidSectionInfo>"));
                PublicBiddingInfoTests.Zip(Path.Combine(space.Data, "files", "P1"), "tenderProjectInfo.xml", "<countryTenderProject><tenderProjectCode>E20261215001</tenderProjectCode><tenderProjectName>城区供水管网改造</tenderProjectName>"
                    + "<tenderOrganizeFormName>自行招标</tenderOrganizeFormName><tenderInfoList><CountryTenderInfo><tenderName>市自来水公司</tenderName></CountryTenderInfo></tenderInfoList><bidSectionInfoList>" + sections + "</bidSectionInfoList></countryTenderProject>");
                string[] taken = null;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    FrmCreateBiddingBulletin notice = All(main).OfType<FrmCreateBiddingBulletin>().First();
                    MainProgramTests.Answer(() => ((Button)MainProgramTests.Find(notice, "btnSelectProject")).PerformClick(), () =>
                    {
                        FrmProjectList chooser = MainProgramTests.Open<FrmProjectList>();
                        ListView packs = chooser == null ? null : (ListView)MainProgramTests.Find(chooser, "olvPackList");
                        if (packs == null || packs.Items.Count < 2)
                            return false;
                        packs.Items[1].Checked = true;
                        ((Button)MainProgramTests.Find(chooser, "btnOK")).PerformClick();
                        return true;
                    });
                    taken = MainProgramTests.Find(notice, "flowLayoutPanelPack").Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    main.Close();
                });
                Assert.Equal(new[] { "二标段" }, taken);
            }
        }

        /// <summary>
        /// The chooser's 查询 for a name that no project has lists no project: the first page's
        /// rows do not stay to be confirmed.
        /// </summary>
        [Fact]
        public void ProjectChooserSearchWithoutMatchListsNoProject()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "files", "[{\"fileType\":\"tenderProjectFile\",\"userName\":\"bidder1\",\"fileId\":\"P1\"}]"))
            {
                Directory.CreateDirectory(Path.Combine(space.Data, "files"));
                PublicBiddingInfoTests.Zip(Path.Combine(space.Data, "files", "P1"), "tenderProjectInfo.xml", "<countryTenderProject><tenderProjectCode>E20261215001</tenderProjectCode>"
                    + "<tenderProjectName>城区供水管网改造</tenderProjectName><tenderOrganizeFormName>自行招标</tenderOrganizeFormName></countryTenderProject>");
                int rows = -1;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    FrmCreateBiddingBulletin notice = All(main).OfType<FrmCreateBiddingBulletin>().First();
                    MainProgramTests.Answer(() => ((Button)MainProgramTests.Find(notice, "btnSelectProject")).PerformClick(), () =>
                    {
                        FrmProjectList chooser = MainProgramTests.Open<FrmProjectList>();
                        if (chooser == null || ((ListView)MainProgramTests.Find(chooser, "olvPrjList")).Items.Count == 0)
                            return false;
                        Fill(chooser, "textBoxFilterComplex", "无此项目");
                        ((Button)MainProgramTests.Find(chooser, "btnFind")).PerformClick();
                        return true;
                    }, () =>
                    {
                        FrmProjectList chooser = MainProgramTests.Open<FrmProjectList>();
                        if (MainProgramTests.Find(chooser, "picLoding2").Visible)
                            return false;
                        rows = ((ListView)MainProgramTests.Find(chooser, "olvPrjList")).Items.Count;
                        ((Button)MainProgramTests.Find(chooser, "btnCancel")).PerformClick();
                        return true;
                    });
                    main.Close();
                });
                Assert.Equal(0, rows);
            }
        }

        /// <summary>
        /// A new project's agency details stay when its organisation form changes from 委托招标 to
        /// 其它, neither of them 自行招标.
        /// </summary>
        [Fact]
        public void NewProjectKeepsAgencyDetailsAcrossOrganisationForms()
        {
            using (new PlatformWorkspace("users", Users))
            {
                string agency = null;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    ((Button)MainProgramTests.Find(All(main).OfType<FrmCreateBiddingBulletin>().First(), "btnCreateNewProject")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateProjectProcess>().Any(f => f.Visible), 10000));
                    Control info = All(All(main).OfType<FrmCreateProjectProcess>().First()).First(c => c.GetType().Name == "FrmCreateNewProjectInfo");
                    Assert.True(UiThread.PumpUntil(() => MainProgramTests.Find(info, "txtTenderProjectCode").Text != "", 10000));
                    ComboBox form = (ComboBox)MainProgramTests.Find(info, "cbbTenderOrg");
                    form.SelectedIndex = 2;
                    Fill(info, "txtTenderAgencyName", "福建招标代理公司");
                    form.SelectedIndex = 3;
                    agency = MainProgramTests.Find(info, "txtTenderAgencyName").Text;
                    main.Close();
                });
                Assert.Equal("福建招标代理公司", agency);
            }
        }

        /// <summary>
        /// A bidding notice's package sent by the publishing step (FrmCreateBulletinProcess's upload,
        /// 016's block upload as noticeFile): 招标投标邀请书提交成功, then 公告公示信息 lists the
        /// notice, awaiting audit.
        /// </summary>
        [Fact]
        public void PublishedBiddingNoticeIsListedAwaitingAudit()
        {
            using (new PlatformWorkspace("users", Users))
            {
                List<string> said = new List<string>();
                string status = null;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBulletinProcess>().Any(f => f.Visible), 10000));
                    FrmCreateBulletinProcess process = All(main).OfType<FrmCreateBulletinProcess>().First();
                    WELRITEC.CountryPublicBiddingInfo.Common.Global.GlobalVariable.Manager.CurrentCountryTenderProject =
                        new WELRITEC.PublicBiddingInfoService.Model.CountryTenderProjectBidSections { TenderProjectCode = "E20261215001" };
                    Directory.CreateDirectory(WELRITEC.CountryPublicBiddingInfo.Consts.BulletinEditPath);
                    using (var zip = System.IO.Compression.ZipFile.Open(Path.Combine(WELRITEC.CountryPublicBiddingInfo.Consts.BulletinEditPath, "notice.egg"), System.IO.Compression.ZipArchiveMode.Create))
                    using (var writer = new StreamWriter(zip.CreateEntry("bulletinInfo.xml").Open()))
                        writer.Write("<countryNoticeInfo><tenderProjectCode>E20261215001</tenderProjectCode><noticeId>N1</noticeId><noticeName>城区供水管网改造招标公告</noticeName><noticeType>1</noticeType></countryNoticeInfo>");
                    using (AnswerMessages(said))
                    {
                        process.UploadBulletinFile("notice.egg");
                        Assert.True(UiThread.PumpUntil(() => said.Count == 1, 20000), "upload not finished");
                        Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmPublicNotice>().Any(f => f.Visible), 10000), "notice list not shown");
                    }
                    ListView notices = (ListView)MainProgramTests.Find(All(main).OfType<FrmPublicNotice>().First(), "olvPrjList");
                    Assert.True(UiThread.PumpUntil(() => notices.Items.Cast<ListViewItem>().Any(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == "城区供水管网改造招标公告")), 10000), "notice not listed: " + string.Join(";", notices.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)))));
                    status = string.Join("|", notices.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
                    main.Close();
                });
                Assert.Equal("招标投标邀请书提交成功！", said[0]);
                Assert.Contains("待审核", status);
            }
        }

        /// <summary>
        /// The start stores the platform chosen (the second of two) as the default and its host as the
        /// service address; the home page's 招标公告 opens the bidding notice's first step, laid out
        /// with its project, notice and opening rows.
        /// </summary>
        [Fact]
        public void StartSetsTheDefaultPlatformAndTheHomePageOpensTheBiddingNotice()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users))
            {
                SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("IsSettingDefaultPlatform", "false");
                // The platform first chosen has no server; the second one is the stand-in.
                string services = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Services.config"), first = "http://127.0.0.1:1/";
                File.WriteAllText(services, File.ReadAllText(services).Replace("host=\"" + space.Server.BaseUrl + "\" isSelected", "host=\"" + first + "\" isSelected")
                    .Replace("  <appService", "  <service id=\"02\" name=\"第二平台\" host=\"" + space.Server.BaseUrl + "\" isSelected=\"false\"><platformType>WELRITECService</platformType><ca>CA.JalvaLin</ca><pdf>PDF.Evtalin</pdf></service>\n  <appService"));
                SettingConfig.SystemConfigManager().SaveServiceAddress(first);
                MainProgramTests.Reload();
                DialogResult chosen = DialogResult.None;
                string title = null, openingRow = null;
                bool firstStepShown = false;
                UiThread.Run(() =>
                {
                    FrmSetPlatform platform = new FrmSetPlatform();
                    ((ListBox)MainProgramTests.Find(platform, "lstPlatform")).SelectedItem = "第二平台";
                    MainProgramTests.Answer(() => chosen = platform.ShowDialog(),
                        () => { ((Button)MainProgramTests.Find(platform, "btnOK")).PerformClick(); return true; });

                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(500);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    FrmCreateBiddingBulletin first = All(main).OfType<FrmCreateBiddingBulletin>().First();
                    firstStepShown = MainProgramTests.Find(first, "txtTenderName").Visible && MainProgramTests.Find(first, "btnCreateNewProject").Visible;
                    title = MainProgramTests.Find(first, "btnInformationTitle").Text;
                    openingRow = MainProgramTests.Find(first, "lblOpenBiddingTime").Text;
                    main.Close();
                });
                Assert.Equal(DialogResult.OK, chosen);
                MainProgramTests.Reload();
                Assert.True(SettingConfig.SystemConfigManager().GetIsSettingDefaultPlatform(), "default platform not stored");
                Assert.Equal(space.Server.BaseUrl, SettingConfig.SystemConfigManager().GetServiceUrl());
                Assert.True(firstStepShown, "first step not shown");
                Assert.Equal("1、招标公告基本信息", title);
                Assert.Equal("开标时间", openingRow);
            }
        }
        /// <summary>
        /// The bidding notice's price box (SetDouble) takes a point after its digits but refuses one
        /// typed before them.
        /// </summary>
        [Fact]
        public void BiddingFilePriceRefusesAPointBeforeItsDigits()
        {
            using (new PlatformWorkspace("users", Users))
            {
                bool afterRefused = true, beforeRefused = false;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000));
                    TextBox price = (TextBox)MainProgramTests.Find(All(main).OfType<FrmCreateBiddingBulletin>().First(), "txtBiddingFilePrice");
                    price.Text = "12";
                    foreach (int caret in new[] { 2, 0 })
                    {
                        price.Select(caret, 0);
                        KeyPressEventArgs key = new KeyPressEventArgs('.');
                        UiThread.Raise(price, "OnKeyPress", key);
                        if (caret == 2) afterRefused = key.Handled; else beforeRefused = key.Handled;
                    }
                    main.Close();
                });
                Assert.False(afterRefused);
                Assert.True(beforeRefused);
            }
        }

        /// <summary>
        /// The notice's Word template is filled (FileHelper.FillBookmarksUsingOpenXml) where a
        /// bookmark starts in one paragraph and ends in the next, as Word writes one that spans them.
        /// </summary>
        [Fact]
        public void NoticeTemplateFillsABookmarkEndingInTheNextParagraph()
        {
            string doc = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".docx");
            try
            {
                using (var word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Create(doc, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                {
                    word.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(
                        new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.BookmarkStart { Name = "gxebd_ProjectName_1", Id = "1" },
                            new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text("项目名称"))),
                        new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.BookmarkEnd { Id = "1" })));
                }
                var items = new WELRITEC.MinTemplateModels.DataItems.DataItemList();
                items.ItemList.Add(new WELRITEC.MinTemplateModels.DataItems.DataItem { DataItemId = "ProjectName", DataItemValue = "城区供水管网改造" });
                WELRITEC.CountryPublicBiddingInfo.Common.Functions.FileHelper.FillBookmarksUsingOpenXml(doc, doc, items);
                using (var word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(doc, false))
                    Assert.Equal("城区供水管网改造", word.MainDocumentPart.Document.Body.InnerText);
            }
            finally
            {
                File.Delete(doc);
            }
        }

        /// <summary>
        /// Each notice type of the home page opens its own first step (the consulting-service,
        /// candidate, result and contract notices; the correction notice after its choice of what
        /// is corrected), and the frame's 首页 comes back to the home page.
        /// </summary>
        [Fact]
        public void HomePageOpensEachNoticesFirstStep()
        {
            using (new PlatformWorkspace("users", Users))
            {
                var opened = new List<string>();
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    foreach (var step in new[] { Tuple.Create("btnSelectionBulletin", typeof(FrmCreateSelectionBulletin)),
                        Tuple.Create("btnCandidateBulletin", typeof(FrmCreateCandidateBulletin)), Tuple.Create("btnBiddingResult", typeof(FrmCreateBiddingResult)),
                        Tuple.Create("btnContractNotice", typeof(FrmCreateContractBulletin)), Tuple.Create("btnChangeNoticeInfo", typeof(FrmSelectAlterBulletinInfoProcess)) })
                    {
                        ((Button)MainProgramTests.Find(main, step.Item1)).PerformClick();
                        if (UiThread.PumpUntil(() => All(main).Any(c => c.GetType() == step.Item2 && c.Visible), 10000))
                            opened.Add(step.Item2.Name);
                        if (step.Item2 == typeof(FrmSelectAlterBulletinInfoProcess))
                        {
                            Control choice = All(main).First(c => c.GetType() == step.Item2);
                            ((RadioButton)MainProgramTests.Find(choice, "rbBiddingBulletin")).Checked = true;
                            ((Button)MainProgramTests.Find(choice, "btnNext")).PerformClick();
                            if (UiThread.PumpUntil(() => All(main).Any(c => c.GetType() == typeof(FrmCreatePublishAlterBulletinInfo) && c.Visible), 10000))
                                opened.Add(typeof(FrmCreatePublishAlterBulletinInfo).Name);
                        }
                        UiThread.Raise(MainProgramTests.Find(main, "lblFirstNode"), "OnClick", EventArgs.Empty);
                        UiThread.Pump(200);
                        Assert.True(MainProgramTests.Find(main, "panelMenu").Visible);
                    }
                    main.Close();
                });
                Assert.Equal(new[] { "FrmCreateSelectionBulletin", "FrmCreateCandidateBulletin", "FrmCreateBiddingResult", "FrmCreateContractBulletin",
                    "FrmSelectAlterBulletinInfoProcess", "FrmCreatePublishAlterBulletinInfo" }, opened);
            }
        }
    }
}
