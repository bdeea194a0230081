using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.CountryPublicBiddingInfo.Views.MainForm;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The publisher (235) taking a bidding notice through its own steps from the home page: the
    /// steps a notice can pass on Mono (the third, the PDF, holds 001's seal control; see README).
    /// </summary>
    public class StandaloneTools2Tests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"张三\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]";
        private const string Section = "<bidSectionInfoList><CountryBidSectionInfo><tenderProjectCode>E20261215001</tenderProjectCode><bidSectionCode>E20261215001001</bidSectionCode><bidSectionName>一标段</bidSectionName></CountryBidSectionInfo></bidSectionInfoList>";

        public StandaloneTools2Tests()
        {
            WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead = false;
        }

        private static void Zip(string path, string entry, string xml)
        {
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(xml);
        }

        /// <summary>
        /// The server's data: the project E20261215001 (自行招标, one section) and the bidding notice
        /// N1 stored as a draft (暂存, 03) with every field its first step checks (its noticeId as given: "" for a new one's).
        /// </summary>
        private static PlatformWorkspace Space(string noticeId = "N1")
        {
            PlatformWorkspace space = new PlatformWorkspace("users", Users, "files",
                "[{\"fileType\":\"tenderProjectFile\",\"userName\":\"bidder1\",\"fileId\":\"P1\"},{\"fileType\":\"noticeFile\",\"userName\":\"bidder1\",\"fileId\":\"N1\"}]");
            string folder = Path.Combine(space.Data, "files");
            Directory.CreateDirectory(folder);
            Zip(Path.Combine(folder, "P1"), "tenderProjectInfo.xml", "<countryTenderProject><tenderProjectCode>E20261215001</tenderProjectCode><tenderProjectName>城区供水管网改造</tenderProjectName><tenderOrganizeFormName>自行招标</tenderOrganizeFormName><tenderProjectIndustriesType>E05</tenderProjectIndustriesType><tenderProjectIndustriesName>市政</tenderProjectIndustriesName><regionCode>350100</regionCode><regionName>福建省福州市</regionName>"
                + "<tenderInfoList><CountryTenderInfo><tenderName>市自来水公司</tenderName><tenderAddress>福州市鼓楼区</tenderAddress><tenderContactor>李四</tenderContactor><tenderPhoneNumber>0591-88888888</tenderPhoneNumber><tenderEmail>ls@example.com</tenderEmail></CountryTenderInfo></tenderInfoList>" + Section + "</countryTenderProject>");
            Func<int, string> day = n => DateTime.Now.Date.AddDays(n).ToString("yyyy-MM-dd");
            Zip(Path.Combine(folder, "N1"), "bulletinInfo.xml", "<countryNoticeInfo><tenderProjectCode>E20261215001</tenderProjectCode><tenderName>城区供水管网改造</tenderName><tenderCode>ZB-2026-001</tenderCode><bidSectionCodes>E20261215001001</bidSectionCodes>" + Section
                + "<noticeId>" + noticeId + "</noticeId><relationId>R1</relationId><noticeName>城区供水管网改造招标公告</noticeName><noticeType>1</noticeType><auditState>03</auditState><noticeContent>管网改造施工招标</noticeContent>"
                + "<noticeIndustriesType>E05</noticeIndustriesType><noticeIndustriesName>市政</noticeIndustriesName><regionCode>350100</regionCode><regionName>福建省福州市</regionName>"
                + "<noticeSendTime>" + day(0) + "</noticeSendTime><noticeMedia>公共服务平台</noticeMedia><noticeDuty>李四</noticeDuty><examinerName>王五</examinerName>"
                + "<docGetStartTime>" + day(1) + " 09:00:00</docGetStartTime><docGetEndTime>" + day(5) + " 17:00:00</docGetEndTime><docGetMethod>网上下载</docGetMethod>"
                + "<bidDocReferEndTime>" + day(20) + " 09:00:00</bidDocReferEndTime><bidDocReferMethod>当面递交,</bidDocReferMethod><bidUrl>交易中心</bidUrl>"
                + "<bidOpenTime>" + day(20) + " 09:30:00</bidOpenTime><bidOpenPlace>交易中心开标室</bidOpenPlace>"
                + "<tenderInfo><CountryTenderInfo><tenderName>市自来水公司</tenderName><tenderAddress>福州市鼓楼区</tenderAddress><tenderContactor>李四</tenderContactor><tenderPhoneNumber>0591-88888888</tenderPhoneNumber><tenderEmail>ls@example.com</tenderEmail></CountryTenderInfo></tenderInfo>"
                + "<constructionPeriod>180日历天</constructionPeriod><constructionPeriodType>工期</constructionPeriodType><releaseDate>" + day(0) + "</releaseDate>"
                + "<fundsObtainType>获得</fundsObtainType><fundsAttribute>贷款</fundsAttribute><practiceCode>2015</practiceCode><biddingFilePostage>100</biddingFilePostage><payInfo>银行转账</payInfo>"
                + "<aBankLoanCode>L-001</aBankLoanCode><aBankContractName>供水项目贷款合同</aBankContractName><aBankContractCode>C-001</aBankContractCode>"
                + "<docViewTime>" + day(1) + " 09:00:00</docViewTime><docViewTimeEnd>" + day(5) + " 17:00:00</docViewTimeEnd><docViewAddr>交易中心</docViewAddr><biddingFilePrice>500</biddingFilePrice></countryNoticeInfo>");
            return space;
        }

        /// <summary>
        /// Answers every box of 108's FrmMessage with its OK (one question once), noting its text.
        /// </summary>
        private static Timer Answer(List<string> said)
        {
            Timer timer = new Timer { Interval = 200 };
            HashSet<Tuple<Form, string>> answered = new HashSet<Tuple<Form, string>>();
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f is WELRITEC.FrmMessageBox.FrmMessage && !f.IsDisposed && f.IsHandleCreated).ToList())
                {
                    string text = box.Controls.Find("richtextBoxMainInfo", true)[0].Text.Trim();
                    if (!answered.Add(Tuple.Create(box, text)))
                        continue;
                    said.Add(text);
                    Control ok = box.Controls.Find("btOk", true)[0];
                    MethodInvoker click = () => ((Button)(ok.Visible ? ok : box.Controls.Find("btCancel", true)[0])).PerformClick();
                    if (box.InvokeRequired) box.BeginInvoke(click); else click();
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        private static ListView NoticeList(FrmMain main, string name)
        {
            Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmPublicNotice>().Any(f => f.Visible), 10000), "notice list not shown");
            ListView list = (ListView)MainProgramTests.Find(CountryPublicBiddingInfoTests.All(main).OfType<FrmPublicNotice>().First(f => f.Visible), "olvPrjList");
            Assert.True(UiThread.PumpUntil(() => Row(list, name) != null, 10000), name + " not listed");
            return list;
        }

        private static ListViewItem Row(ListView list, string name)
        {
            return list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == name));
        }

        private static string Cell(ListView list, string name, string header)
        {
            return Row(list, name).SubItems[list.Columns.Cast<ColumnHeader>().First(c => c.Text == header).Index].Text;
        }

        /// <summary>
        /// A draft bidding notice, opened by 操作 in 公告公示信息, goes through its own first two steps:
        /// the first step shows the draft and takes a changed name, the section step refuses an empty
        /// bidder qualification, and 暂存 there zips the notice and uploads it: 暂存成功, the server holds
        /// the new package (state 03, the name and the qualification), and the list shows it as 暂存.
        /// </summary>
        [Fact]
        public void DraftBiddingNoticeGoesThroughItsStepsAndIsStoredAgain()
        {
            using (PlatformWorkspace space = Space())
            {
                List<string> said = new List<string>();
                string state = null;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
                    ListView list = NoticeList(main, "城区供水管网改造招标公告");
                    Rectangle cell = Row(list, "城区供水管网改造招标公告").SubItems[list.Columns.Cast<ColumnHeader>().First(c => c.Text == "操作").Index].Bounds;
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                    UiThread.Raise(list, "OnMouseDown", click);
                    UiThread.Raise(list, "OnMouseUp", click);
                    Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().Any(f => f.Visible), 10000), "steps not shown");
                    FrmCreateBulletinProcess process = CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().First();
                    FrmCreateBiddingBulletin first = CountryPublicBiddingInfoTests.All(process).OfType<FrmCreateBiddingBulletin>().First();
                    Control name = MainProgramTests.Find(first, "txtNoticeContent");
                    Assert.True(UiThread.PumpUntil(() => name.Text == "城区供水管网改造招标公告", 10000), "draft not shown");
                    name.Text = "城区供水管网改造施工招标公告";
                    Button next = (Button)MainProgramTests.Find(process, "btnNextOrUpload");
                    using (Answer(said))
                    {
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(process).OfType<FrmAddPackInfo>().Any(f => f.Visible), 10000), "section step not shown: " + string.Join(";", said));
                        FrmAddPackInfo packs = CountryPublicBiddingInfoTests.All(process).OfType<FrmAddPackInfo>().First();
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count == 1, 10000), "empty qualification not refused");
                        MainProgramTests.Find(packs, "txtTenderQualification0").Text = "市政公用工程施工总承包三级";
                        ((Button)MainProgramTests.Find(process, "btnSave")).PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count == 2, 20000), "draft not stored");
                    }
                    UiThread.Raise(MainProgramTests.Find(main, "lblFirstNode"), "OnClick", EventArgs.Empty);
                    ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
                    list = NoticeList(main, "城区供水管网改造施工招标公告");
                    state = Cell(list, "城区供水管网改造施工招标公告", "当前状态");
                    main.Close();
                });
                Assert.Equal("标段（包）[一标段]的投标人资格要求不能为空，请填写。", said[0]);
                Assert.Equal("暂存成功！", said[1]);
                Assert.Equal("暂存", state);
                JObject upload = space.Server.Store.Load("files").OfType<JObject>().Last();
                string xml;
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(space.Data, "files", (string)upload["fileId"])))
                using (StreamReader reader = new StreamReader(zip.GetEntry("bulletinInfo.xml").Open()))
                    xml = reader.ReadToEnd();
                Assert.Equal("noticeFile", (string)upload["fileType"]);
                Assert.Contains("<noticeId>N1</noticeId>", xml);
                Assert.Contains("<auditState>03</auditState>", xml);
                Assert.Contains("城区供水管网改造施工招标公告", xml);
                Assert.Contains("市政公用工程施工总承包三级", xml);
            }
        }
        /// <summary>
        /// The notice's own field of that name (its tenderer and agency rows have fields of the same names).
        /// </summary>
        private static Control Own(Control notice, string name)
        {
            Control[] rows = CountryPublicBiddingInfoTests.All(notice).Where(c => c.GetType().Name == "CtrlTenderer" || c.GetType().Name == "CtrlAgency").ToArray();
            return notice.Controls.Find(name, true).First(c => !rows.Any(r => r.Contains(c)));
        }

        /// <summary>
        /// The field is shown within its row (a row of a section, the form's child's child), and the row
        /// shows the caption.
        /// </summary>
        private static bool Captioned(Control notice, Control field, string caption)
        {
            Control row = field;
            while (row.Parent.Parent != notice)
                row = row.Parent;
            Rectangle shown = row.RectangleToScreen(row.ClientRectangle);
            return field.Visible && shown.Contains(field.RectangleToScreen(field.ClientRectangle))
                && CountryPublicBiddingInfoTests.All(row).Any(c => c is Label && c.Visible && c.Text == caption);
        }

        private static void Fill(Control notice, params string[] names)
        {
            for (int i = 0; i + 1 < names.Length; i += 2)
                Own(notice, names[i]).Text = names[i + 1];
        }

        /// <summary>
        /// A new bidding notice from the home page: each field its first step checks is shown in a row of
        /// its caption (none of the consulting-service notice's), the document sale starting before it ends;
        /// 选择 lists the account's project and its section,
        /// the one ticked (a click on its box) is taken with the project's name, tenderer and area; the notice's own fields
        /// filled, its section step and 暂存 store it: 公告公示信息 lists it as 暂存 beside the draft there before, and the home page counts both.
        /// </summary>
        [Fact]
        public void NewBiddingNoticeForAChosenProjectIsStored()
        {
            using (Space(""))
            {
                List<string> said = new List<string>();
                string projectName = null, tenderer = null, state = null, count = null;
                bool both = false;
                List<string> captions = new List<string>();
                string[] sections = null;
                UiThread.Run(() =>
                {
                    Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
                    FrmMain main = new FrmMain();
                    main.Show();
                    UiThread.Pump(300);
                    ((Button)MainProgramTests.Find(main, "btnBiddingBulletin")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000), "first step not shown");
                    FrmCreateBiddingBulletin first = CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBiddingBulletin>().First();
                    UiThread.Pump(500);
                    foreach (string[] field in new[] { new[] { "deDocViewTime1", "招标文件查阅时间" }, new[] { "deDocGetStartTime", "招标文件获取时间" },
                        new[] { "deDocGetEndTime", "招标文件获取时间" }, new[] { "txtDocGetMethod", "招标文件获取地址" }, new[] { "txtBiddingFilePrice", "招标文件售价" },
                        new[] { "txtBiddingFilePostage", "招标文件邮寄费用" }, new[] { "txtPayInfo", "付款信息" }, new[] { "rbt2015", "适用的采购框架" },
                        new[] { "deBidDocReferTime", "投标文件递交截止时间" }, new[] { "deOpenBiddingTime", "开标时间" }, new[] { "txtOpenBiddingAddr", "开标地点" } })
                        captions.Add(field[0] + ":" + Captioned(first, Own(first, field[0]), field[1]));
                    captions.Add("start before end:" + (Own(first, "deDocGetStartTime").PointToScreen(Point.Empty).X < Own(first, "deDocGetEndTime").PointToScreen(Point.Empty).X));
                    captions.AddRange(CountryPublicBiddingInfoTests.All(first).Where(c => c.Visible && (c is Label || c is Button) && c.Text.Contains("咨询服务遴选")).Select(c => c.Text));
                    MainProgramTests.Answer(() => ((Button)MainProgramTests.Find(first, "btnSelectProject")).PerformClick(), () =>
                    {
                        var choice = MainProgramTests.Open<WELRITEC.CountryPublicBiddingInfo.Views.Project.FrmProjectList>();
                        ListView packs = choice == null ? null : (ListView)MainProgramTests.Find(choice, "olvPackList");
                        if (packs == null || packs.Items.Count == 0)
                            return false;
                        Rectangle row = packs.Items[0].Bounds;
                        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, row.X + 8, row.Y + row.Height / 2, 0);
                        UiThread.Raise(packs, "OnMouseDown", click);
                        UiThread.Raise(packs, "OnMouseUp", click);
                        ((Button)MainProgramTests.Find(choice, "btnOK")).PerformClick();
                        return true;
                    });
                    Control tendererRows = CountryPublicBiddingInfoTests.All(first).First(c => c.GetType().Name == "CtrlTenderer");
                    projectName = Own(first, "txtTenderName").Text;
                    tenderer = MainProgramTests.Find(tendererRows, "txtTenderName").Text;
                    sections = MainProgramTests.Find(first, "flowLayoutPanelPack").Controls.OfType<CheckBox>().Select(c => c.Text).ToArray();
                    Func<int, string> day = n => DateTime.Now.Date.AddDays(n).ToString("yyyy-MM-dd HH:mm:ss");
                    Fill(first, "txtYHLoanCode", "L-002", "txtContractName", "供水项目贷款合同", "txtContractCode", "C-002", "txtTenderCode", "ZB-2026-002",
                        "txtNoticeContent", "城区供水管网二期招标公告", "txtBulletinContent", "二期管网施工招标", "txtNoticeDuty", "李四", "txtExaminerName", "王五",
                        "deDocGetStartTime", day(1), "deDocGetEndTime", day(5), "txtDocGetMethod", "网上下载", "deBidDocReferTime", day(20), "txtBidCommitAddr", "交易中心",
                        "deOpenBiddingTime", day(21), "txtOpenBiddingAddr", "开标室", "deReleaseDate", day(0), "txtBiddingFilePostage", "100", "txtPayInfo", "银行转账",
                        "deDocViewTime1", day(1), "deDocViewTime2", day(5), "txtDocViewAddr", "交易中心", "txtBiddingFilePrice", "500", "txtTimeLimit", "180日历天");
                    foreach (string box in new[] { "rbtnGQ", "cbxDM", "rbtGet", "rbtLoan", "rbt2015" })
                    {
                        Control option = Own(first, box);
                        if (option is RadioButton) ((RadioButton)option).Checked = true; else ((CheckBox)option).Checked = true;
                    }
                    FrmCreateBulletinProcess process = CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().First();
                    using (Answer(said))
                    {
                        ((Button)MainProgramTests.Find(process, "btnNextOrUpload")).PerformClick();
                        Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(process).OfType<FrmAddPackInfo>().Any(f => f.Visible), 10000), "section step not shown: " + string.Join(";", said));
                        MainProgramTests.Find(CountryPublicBiddingInfoTests.All(process).OfType<FrmAddPackInfo>().First(), "txtTenderQualification0").Text = "市政公用工程施工总承包三级";
                        ((Button)MainProgramTests.Find(process, "btnSave")).PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count == 1, 20000), "draft not stored");
                    }
                    UiThread.Raise(MainProgramTests.Find(main, "lblFirstNode"), "OnClick", EventArgs.Empty);
                    count = MainProgramTests.Find(main, "lnkAll1").Text;
                    ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
                    ListView list = NoticeList(main, "城区供水管网二期招标公告");
                    state = Cell(list, "城区供水管网二期招标公告", "当前状态");
                    both = Row(list, "城区供水管网改造招标公告") != null;
                    main.Close();
                });
                Assert.Equal(new[] { "deDocViewTime1", "deDocGetStartTime", "deDocGetEndTime", "txtDocGetMethod", "txtBiddingFilePrice", "txtBiddingFilePostage", "txtPayInfo",
                    "rbt2015", "deBidDocReferTime", "deOpenBiddingTime", "txtOpenBiddingAddr" }.Select(f => f + ":True").Concat(new[] { "start before end:True" }), captions);
                Assert.Equal("城区供水管网改造|市自来水公司|一标段", projectName + "|" + tenderer + "|" + string.Join(",", sections));
                Assert.Equal(new[] { "暂存成功！" }, said);
                Assert.Equal("暂存", state);
                Assert.True(both && count == "2", "two drafts listed and counted: " + count);
            }
        }
    }
}
