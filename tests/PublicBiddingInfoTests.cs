using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.CountryPublicBiddingInfo.Views.MainForm;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The public bidding-information publisher (235) from its home page after the log-in: the
    /// notice statistics, a published notice's details, withdrawing and deleting it, each against
    /// notice packages put into the stand-in server as the publishing step uploads them.
    /// </summary>
    public class PublicBiddingInfoTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"张三\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]";

        /// <summary>
        /// The server's data: the project E20261215001 and, per notice (id, name, audit state or
        /// ""), its uploaded bidding-notice package.
        /// </summary>
        private static PlatformWorkspace Space(params string[] notices)
        {
            var files = new List<string> { "{\"fileType\":\"tenderProjectFile\",\"userName\":\"bidder1\",\"fileId\":\"P1\"}" };
            for (int i = 0; i + 2 < notices.Length; i += 3)
                files.Add("{\"fileType\":\"noticeFile\",\"userName\":\"bidder1\",\"fileId\":\"" + notices[i] + "\"}");
            PlatformWorkspace space = new PlatformWorkspace("users", Users, "files", "[" + string.Join(",", files) + "]");
            string folder = Path.Combine(space.Data, "files");
            Directory.CreateDirectory(folder);
            const string section = "<bidSectionInfoList><CountryBidSectionInfo><tenderProjectCode>E20261215001</tenderProjectCode><bidSectionCode>E20261215001001</bidSectionCode><bidSectionName>一标段</bidSectionName></CountryBidSectionInfo></bidSectionInfoList>";
            Zip(Path.Combine(folder, "P1"), "tenderProjectInfo.xml", "<countryTenderProject><tenderProjectCode>E20261215001</tenderProjectCode><tenderProjectName>城区供水管网改造</tenderProjectName>" + section + "</countryTenderProject>");
            for (int i = 0; i + 2 < notices.Length; i += 3)
                Zip(Path.Combine(folder, notices[i]), "bulletinInfo.xml", "<countryNoticeInfo><tenderProjectCode>E20261215001</tenderProjectCode><tenderName>城区供水管网改造</tenderName><bidSectionCodes>E20261215001001</bidSectionCodes>" + section
                    + "<noticeId>" + notices[i] + "</noticeId><noticeName>" + notices[i + 1] + "</noticeName><noticeType>1</noticeType>"
                    + (notices[i + 2] == "" ? "" : "<auditState>" + notices[i + 2] + "</auditState>") + "</countryNoticeInfo>");
            return space;
        }

        internal static void Zip(string path, string entry, string xml)
        {
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(xml);
        }

        /// <summary>
        /// Logs in and shows the main window (its home page).
        /// </summary>
        private static FrmMain Start()
        {
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            FrmMain main = new FrmMain();
            main.Show();
            UiThread.Pump(300);
            return main;
        }

        /// <summary>
        /// Answers every message box with 是/确定, noting its text.
        /// </summary>
        private static Timer Confirm(List<string> said)
        {
            // 108's box may be one instance shown again for each question: a question is answered once.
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
                    // A box with one button shows it in btCancel's place.
                    Control ok = box.Controls.Find("btOk", true)[0];
                    ((Button)(ok.Visible ? ok : box.Controls.Find("btCancel", true)[0])).PerformClick();
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The notice list of 公告公示信息 (FrmPublicNotice) once it shows the row named.
        /// </summary>
        private static ListView NoticeList(FrmMain main, string name)
        {
            Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmPublicNotice>().Any(f => f.Visible), 10000), "notice list not shown");
            ListView list = (ListView)MainProgramTests.Find(CountryPublicBiddingInfoTests.All(main).OfType<FrmPublicNotice>().First(), "olvPrjList");
            Assert.True(UiThread.PumpUntil(() => Row(list, name) >= 0, 10000), name + " not listed");
            return list;
        }

        private static int Row(ListView list, string name)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == name));
            return item == null ? -1 : item.Index;
        }

        private static void ClickCell(ListView list, string name, int column)
        {
            Rectangle cell = list.Items[Row(list, name)].SubItems[column].Bounds;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            UiThread.Raise(list, "OnMouseDown", click);
            UiThread.Raise(list, "OnMouseUp", click);
        }

        private static int Column(ListView list, string header)
        {
            return list.Columns.Cast<ColumnHeader>().First(c => c.Text == header).Index;
        }

        /// <summary>
        /// The home page counts the account's bidding notices (all, awaiting audit, failed) from the
        /// platform's statistics; a count opens 公告公示信息 on those notices.
        /// </summary>
        [Fact]
        public void HomePageCountsNoticesAndOpensThoseCounted()
        {
            using (Space("N1", "城区供水管网改造招标公告", "", "N2", "城区供水管网改造补充公告", "02"))
            {
                string[] counts = null;
                string[] listed = null;
                UiThread.Run(() =>
                {
                    FrmMain main = Start();
                    counts = new[] { "lnkAll1", "lnkUnaudited1", "lnkFail1", "lnkAll2" }.Select(n => MainProgramTests.Find(main, n).Text).ToArray();
                    LinkLabel failed = (LinkLabel)MainProgramTests.Find(main, "lnkFail1");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(failed, new object[] { new LinkLabelLinkClickedEventArgs(failed.Links[0]) });
                    ListView list = NoticeList(main, "城区供水管网改造补充公告");
                    listed = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[Column(list, "名称")].Text).ToArray();
                    main.Close();
                });
                Assert.Equal(new[] { "2", "1", "1", "0" }, counts);
                Assert.Equal(new[] { "城区供水管网改造补充公告" }, listed);
            }
        }

        /// <summary>
        /// A listed notice's name opens its details from the platform (the notice and its project)
        /// in the notice's first step, read-only.
        /// </summary>
        [Fact]
        public void NoticeNameOpensItsDetails()
        {
            using (Space("N1", "城区供水管网改造招标公告", ""))
            {
                string notice = null, projectName = null;
                bool readOnly = false;
                UiThread.Run(() =>
                {
                    FrmMain main = Start();
                    ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
                    ListView list = NoticeList(main, "城区供水管网改造招标公告");
                    ClickCell(list, "城区供水管网改造招标公告", Column(list, "名称"));
                    Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBiddingBulletin>().Any(f => f.Visible), 10000), "details not shown");
                    FrmCreateBiddingBulletin first = CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBiddingBulletin>().First();
                    // The step fills its fields from the details on a worker thread.
                    UiThread.PumpUntil(() => MainProgramTests.Find(first, "txtNoticeContent").Text != "", 10000);
                    notice = MainProgramTests.Find(first, "txtNoticeContent").Text;
                    projectName = WELRITEC.CountryPublicBiddingInfo.Common.Global.GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectName;
                    readOnly = WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead;
                    // A static of the tool: its next start (a later test) begins writable.
                    WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead = false;
                    main.Close();
                });
                Assert.Equal("城区供水管网改造招标公告|城区供水管网改造", notice + "|" + projectName);
                Assert.True(readOnly, "details not read-only");
            }
        }

        /// <summary>
        /// A notice awaiting audit is withdrawn (操作, confirmed): it is saved (暂存) and can then be
        /// deleted (the delete column, confirmed): the list no longer shows it.
        /// </summary>
        [Fact]
        public void PendingNoticeIsWithdrawnThenDeleted()
        {
            using (Space("N1", "城区供水管网改造招标公告", ""))
            {
                List<string> said = new List<string>();
                string state = null;
                int left = -1;
                UiThread.Run(() =>
                {
                    FrmMain main = Start();
                    ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
                    ListView list = NoticeList(main, "城区供水管网改造招标公告");
                    using (Confirm(said))
                    {
                        ClickCell(list, "城区供水管网改造招标公告", Column(list, "操作"));
                        Assert.True(UiThread.PumpUntil(() => said.Count == 2 && list.Items.Count == 1 && list.Items[0].SubItems[Column(list, "当前状态")].Text == "暂存", 10000), "not withdrawn: " + string.Join(";", said));
                        state = list.Items[0].SubItems[Column(list, "当前状态")].Text;
                        ClickCell(list, "城区供水管网改造招标公告", 8);
                        Assert.True(UiThread.PumpUntil(() => said.Count == 4 && list.Items.Count == 0, 10000), "not deleted: " + string.Join(";", said));
                        left = list.Items.Count;
                    }
                    main.Close();
                });
                Assert.Equal("公告[城区供水管网改造招标公告]撤回成功", said[1]);
                Assert.Equal("暂存", state);
                Assert.Equal("公告[城区供水管网改造招标公告]删除成功", said[3]);
                Assert.Equal(0, left);
            }
        }
    }
}
