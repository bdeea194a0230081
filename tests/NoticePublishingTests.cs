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
    /// The public bidding-information publisher (235) from its home page after the log-in: the details of
    /// another notice type than the bidding notice.
    /// </summary>
    public class NoticePublishingTests
    {
        public NoticePublishingTests()
        {
            // Each test is a new start of the tool: a notice viewed earlier in the process leaves its steps read-only.
            WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead = false;
        }

        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"张三\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]";

        private const string Section = "<bidSectionInfoList><CountryBidSectionInfo><tenderProjectCode>E20261215001</tenderProjectCode><bidSectionCode>E20261215001001</bidSectionCode>"
            + "<bidSectionName>一标段</bidSectionName><tenderQualification>市政公用工程施工总承包三级</tenderQualification></CountryBidSectionInfo></bidSectionInfoList>";

        /// <summary>
        /// The server's data: the project E20261215001 (organised by the tenderer itself) and the notice
        /// packages given (file id, file type, entry, XML).
        /// </summary>
        private static PlatformWorkspace Space(params string[] notices)
        {
            var files = new List<string> { "{\"fileType\":\"tenderProjectFile\",\"userName\":\"bidder1\",\"fileId\":\"P1\"}" };
            for (int i = 0; i + 3 < notices.Length; i += 4)
                files.Add("{\"fileType\":\"" + notices[i + 1] + "\",\"userName\":\"bidder1\",\"fileId\":\"" + notices[i] + "\"}");
            PlatformWorkspace space = new PlatformWorkspace("users", Users, "files", "[" + string.Join(",", files) + "]");
            string folder = Path.Combine(space.Data, "files");
            Directory.CreateDirectory(folder);
            Zip(Path.Combine(folder, "P1"), "tenderProjectInfo.xml", "<countryTenderProject><tenderProjectCode>E20261215001</tenderProjectCode><tenderProjectName>城区供水管网改造</tenderProjectName>"
                + "<tenderOrganizeFormName>自行招标</tenderOrganizeFormName>" + Section + "</countryTenderProject>");
            for (int i = 0; i + 3 < notices.Length; i += 4)
                Zip(Path.Combine(folder, notices[i]), notices[i + 2], notices[i + 3]);
            return space;
        }

        private static void Zip(string path, string entry, string xml)
        {
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(xml);
        }

        /// <summary>
        /// Logs in, shows the main window and opens 公告公示信息 (the bidding notices).
        /// </summary>
        private static FrmMain StartAtNotices()
        {
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            FrmMain main = new FrmMain();
            main.Show();
            UiThread.Pump(300);
            ((Button)MainProgramTests.Find(main, "btnPublicNotice")).PerformClick();
            Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmPublicNotice>().Any(f => f.Visible), 10000), "notice list not shown");
            return main;
        }

        /// <summary>
        /// Clicks the named notice's cell under the header given, once the list shows it.
        /// </summary>
        private static void ClickCell(FrmMain main, string name, string header)
        {
            ListView list = (ListView)MainProgramTests.Find(CountryPublicBiddingInfoTests.All(main).OfType<FrmPublicNotice>().First(), "olvPrjList");
            Func<ListViewItem> row = () => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == name));
            Assert.True(UiThread.PumpUntil(() => row() != null, 10000), name + " not listed");
            Rectangle cell = row().SubItems[list.Columns.Cast<ColumnHeader>().First(c => c.Text == header).Index].Bounds;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            UiThread.Raise(list, "OnMouseDown", click);
            UiThread.Raise(list, "OnMouseUp", click);
        }

        /// <summary>
        /// A consulting-service selection notice's name (its own tab of 公告公示信息) opens its details
        /// from the platform (getCTConsultNoticeInfoById) in its first step, read-only.
        /// </summary>
        [Fact]
        public void SelectionNoticeNameOpensItsDetails()
        {
            string xml = "<countryNoticeInfo><tenderProjectCode>E20261215001</tenderProjectCode><tenderName>城区供水管网改造</tenderName><noticeId>S1</noticeId>"
                + "<noticeName>管网改造咨询服务遴选公告</noticeName><noticeType>7</noticeType><bidSectionCodes>E20261215001001</bidSectionCodes>" + Section + "</countryNoticeInfo>";
            using (Space("S1", "consultNoticeFile", "bulletinInfo.xml", xml))
            {
                string notice = null;
                bool readOnly = false;
                UiThread.Run(() =>
                {
                    FrmMain main = StartAtNotices();
                    UiThread.Raise(MainProgramTests.Find(main, "pnlZXFW"), "OnClick", EventArgs.Empty);
                    ClickCell(main, "管网改造咨询服务遴选公告", "名称");
                    Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateSelectionBulletin>().Any(f => f.Visible), 10000), "details not shown");
                    Control name = MainProgramTests.Find(CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateSelectionBulletin>().First(), "txtNoticeContent");
                    UiThread.PumpUntil(() => name.Text != "", 10000);
                    notice = name.Text;
                    readOnly = WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead;
                    // A static of the tool: its next start (a later test) begins writable.
                    WELRITEC.CountryPublicBiddingInfo.Consts.ClientIsRead = false;
                    main.Close();
                });
                Assert.Equal("管网改造咨询服务遴选公告", notice);
                Assert.True(readOnly, "details not read-only");
            }
        }
    }
}
