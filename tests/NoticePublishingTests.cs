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
    /// The public bidding-information publisher (235) from its home page after the log-in: a saved
    /// notice published through the tool's own steps (the PDF made from the Word template and shown
    /// in the seal control, the signed PDF added, 提交), and the details of another notice type.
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
        /// A saved (03) bidding notice with every field its first step asks for, dated from tomorrow on.
        /// </summary>
        private static string SavedNotice()
        {
            Func<int, string> day = d => DateTime.Today.AddDays(d).ToString("yyyy-MM-dd");
            var fields = new[,]
            {
                { "tenderProjectCode", "E20261215001" }, { "tenderName", "城区供水管网改造" }, { "bidSectionCodes", "E20261215001001" }, { "tenderCode", "ZB-2026-001" },
                { "noticeId", "N1" }, { "noticeName", "城区供水管网改造招标公告" }, { "noticeContent", "城区供水管网改造工程施工招标" }, { "noticeIndustriesType", "E05" },
                { "noticeIndustriesName", "市政" }, { "regionName", "福建省福州市" }, { "regionCode", "350100" }, { "noticeSendTime", day(0) + " 09:00:00" },
                { "docGetStartTime", day(1) + " 09:00:00" }, { "docGetEndTime", day(5) + " 17:00:00" }, { "docGetMethod", "福州市鼓楼区" }, { "bidUrl", "福州市公共资源交易中心" },
                { "bidDocReferEndTime", day(30) + " 09:30:00" }, { "bidDocReferMethod", "电子上传文件递交&amp;%#!" }, { "bidOpenTime", day(31) + " 09:30:00" },
                { "bidOpenPlace", "福州市公共资源交易中心" }, { "noticeMedia", "中国招标投标公共服务平台" }, { "noticeType", "1" }, { "noticeDuty", "李四" }, { "examinerName", "张三" },
                { "auditState", "03" }, { "docViewTime", day(1) + " 09:00:00" }, { "docViewTimeEnd", day(5) + " 17:00:00" }, { "docViewAddr", "福州市鼓楼区" },
                { "constructionPeriod", "180天" }, { "constructionPeriodType", "工期" }, { "biddingFilePrice", "500" }, { "biddingFilePostage", "50" },
                { "aBankLoanCode", "L-3100" }, { "aBankContractName", "管网改造施工" }, { "aBankContractCode", "CW-01" }, { "releaseDate", day(1) },
                { "fundsObtainType", "获得" }, { "fundsAttribute", "贷款" }, { "practiceCode", "2015" }, { "payInfo", "银行转账" },
            };
            string xml = "";
            for (int i = 0; i < fields.GetLength(0); i++)
                xml += "<" + fields[i, 0] + ">" + fields[i, 1] + "</" + fields[i, 0] + ">";
            return "<countryNoticeInfo>" + xml + "<tenderInfo><CountryTenderInfo><tenderName>市自来水公司</tenderName><tenderAddress>福州市鼓楼区</tenderAddress>"
                + "<tenderContactor>李四</tenderContactor><tenderPhoneNumber>0591-88888888</tenderPhoneNumber><tenderEmail>ls@example.com</tenderEmail><tenderType>业主</tenderType>"
                + "</CountryTenderInfo></tenderInfo>" + Section + "</countryNoticeInfo>";
        }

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
        /// Answers the dialogs as a user does: a message box (108's) with 确定, noting its text; Mono's
        /// open-file dialog with the file given.
        /// </summary>
        private static Timer Answer(List<string> said, string file)
        {
            Timer timer = new Timer { Interval = 200 };
            HashSet<Form> answered = new HashSet<Form>();
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.IsHandleCreated && f.Visible && !answered.Contains(f)).ToList())
                {
                    if (box is WELRITEC.FrmMessageBox.FrmMessage)
                    {
                        answered.Add(box);
                        MethodInvoker ok = () => { said.Add(box.Controls.Find("richtextBoxMainInfo", true)[0].Text.Trim()); box.Close(); };
                        if (box.InvokeRequired) box.BeginInvoke(ok); else ok();
                    }
                    else if (box.Text == "选择签章后的公告文件")
                    {
                        answered.Add(box);
                        CountryPublicBiddingInfoTests.All(box).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        CountryPublicBiddingInfoTests.All(box).OfType<Button>().First(b => b.Text == "Open" || b.Text == "打开(&O)" || b.Text == "&Open").PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// A saved bidding notice's 操作 opens its steps; they lead from its information and sections to
        /// the PDF made from the notice's Word template (shown in 001's seal control), the signing step
        /// (signed by hand: the signed PDF is added) and 提交, which uploads the notice package (its
        /// XML, the PDF, the signed PDF and its SWF): 招标投标邀请书提交成功, and the list shows it 待审核.
        /// </summary>
        [Fact]
        public void SavedNoticeIsPublishedThroughItsSteps()
        {
            using (PlatformWorkspace space = Space("N1", "noticeFile", "bulletinInfo.xml", SavedNotice()))
            {
                List<string> said = new List<string>();
                string shown = null, status = null;
                string signed = Path.Combine(space.Root, "signed.pdf");
                UiThread.Run(() =>
                {
                    FrmMain main = StartAtNotices();
                    ClickCell(main, "城区供水管网改造招标公告", "操作");
                    Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().Any(f => f.Visible), 10000), "steps not shown");
                    FrmCreateBulletinProcess process = CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().First();
                    Button next = (Button)MainProgramTests.Find(process, "btnNextOrUpload");
                    using (Answer(said, signed))
                    {
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(process).OfType<FrmAddPackInfo>().Any(f => f.Visible), 10000), "sections step not shown: " + string.Join(";", said));
                        next.PerformClick();
                        AxNorvaRix.AxMINETIAPdfSeal seal = null;
                        Assert.True(UiThread.PumpUntil(() => (seal = CountryPublicBiddingInfoTests.All(process).OfType<AxNorvaRix.AxMINETIAPdfSeal>().FirstOrDefault()) != null && seal.Pdf_GetPageCount() > 0, 60000), "PDF not shown: " + string.Join(";", said));
                        shown = seal.Pdf_GetFilePath();
                        File.Copy(shown, signed);
                        next.PerformClick();
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(process).OfType<FrmUploadBulletinAttachment>().Any(f => f.Visible), 10000), "signing step not shown");
                        ((Button)CountryPublicBiddingInfoTests.All(process).OfType<FrmUploadBulletinAttachment>().First().Controls.Find("btnAdd", true)[0]).PerformClick();
                        Assert.True(next.Enabled, "signed PDF not added");
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count > 0, 30000), "not submitted");
                        ListView list = (ListView)MainProgramTests.Find(main, "olvPrjList");
                        Assert.True(UiThread.PumpUntil(() => list.Visible && list.Items.Count > 0, 10000), "notice list not back");
                        status = string.Join("|", list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
                    }
                    main.Close();
                });
                Assert.Equal("招标投标邀请书提交成功！", said[0]);
                Assert.EndsWith("BulletinPDFFile.pdf", shown);
                Assert.Contains("待审核", status);
                string package = Path.Combine(space.Data, "files", (string)space.Collection("files").Last()["fileId"]);
                using (ZipArchive zip = ZipFile.OpenRead(package))
                {
                    Assert.Contains("城区供水管网改造招标公告", new StreamReader(zip.GetEntry("bulletinInfo.xml").Open()).ReadToEnd());
                    Assert.Equal(2, zip.Entries.Count(e => e.Name.EndsWith(".pdf")));
                    Assert.StartsWith("FWS", new StreamReader(zip.Entries.Single(e => e.Name.EndsWith(".swf")).Open()).ReadToEnd());
                }
            }
        }

        /// <summary>
        /// The same notice signed by QR code in the signing step (扫码签章): the account's personal and
        /// company seals from the platform, each clicked seals the PDF shown in the seal control with the
        /// signature the phone makes for its hash (written into the stand-in server's task, as the phone
        /// would), a signing taken off each kind; 发布 then uploads the sealed PDF.
        /// </summary>
        [Fact]
        public void NoticeSignedByQrCodeIsPublished()
        {
            string seal;
            using (Bitmap picture = new Bitmap(40, 40))
            using (MemoryStream png = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(picture)) g.DrawEllipse(Pens.Red, 2, 2, 35, 35);
                picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                seal = Convert.ToBase64String(png.ToArray());
            }
            using (PlatformWorkspace space = Space("N1", "noticeFile", "bulletinInfo.xml", SavedNotice()))
            {
                File.WriteAllText(Path.Combine(space.Data, "signatureServices.json"), "[{\"userName\":\"bidder1\",\"certificateInfo\":{\"provider\":\"测试CA\",\"status\":\"01\"}}]");
                File.WriteAllText(Path.Combine(space.Data, "signatureTimes.json"), "[{\"userName\":\"bidder1\",\"personal\":\"3\",\"company\":\"1\"}]");
                File.WriteAllText(Path.Combine(space.Data, "userSeals.json"), "[{\"userName\":\"bidder1\",\"sealName\":\"张三\",\"sealBelong\":\"01\",\"caId\":\"CA1\",\"sealImg\":\"" + seal
                    + "\"},{\"userName\":\"bidder1\",\"sealName\":\"市自来水公司\",\"sealBelong\":\"02\",\"caId\":\"CA2\",\"sealImg\":\"" + seal + "\"}]");
                List<string> said = new List<string>();
                int sealsPlaced = 0;
                UiThread.Run(() =>
                {
                    FrmMain main = StartAtNotices();
                    ClickCell(main, "城区供水管网改造招标公告", "操作");
                    Assert.True(UiThread.PumpUntil(() => CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().Any(f => f.Visible), 10000), "steps not shown");
                    FrmCreateBulletinProcess process = CountryPublicBiddingInfoTests.All(main).OfType<FrmCreateBulletinProcess>().First();
                    Button next = (Button)MainProgramTests.Find(process, "btnNextOrUpload");
                    // The phone: it signs every hash a QR code is asked for.
                    Timer phone = new Timer { Interval = 500 };
                    phone.Tick += (sender, e) => space.Server.Store.Update("qrCodes", tasks =>
                    {
                        foreach (Newtonsoft.Json.Linq.JObject task in tasks.OfType<Newtonsoft.Json.Linq.JObject>().Where(t => t["signatureValue"] == null))
                            task["signatureValue"] = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("signed:" + task["hashCode"]));
                    });
                    using (phone)
                    using (Answer(said, null))
                    {
                        next.PerformClick();
                        next.PerformClick();
                        AxNorvaRix.AxMINETIAPdfSeal control = null;
                        Assert.True(UiThread.PumpUntil(() => (control = CountryPublicBiddingInfoTests.All(process).OfType<AxNorvaRix.AxMINETIAPdfSeal>().FirstOrDefault()) != null && control.Pdf_GetPageCount() > 0, 60000), "PDF not shown: " + string.Join(";", said));
                        next.PerformClick();
                        FrmShowPDF pdf = CountryPublicBiddingInfoTests.All(process).OfType<FrmShowPDF>().First();
                        ((RadioButton)MainProgramTests.Find(pdf, "rbtnScan")).Checked = true;
                        Func<PictureBox[]> seals = () => CountryPublicBiddingInfoTests.All(MainProgramTests.Find(pdf, "pnlSealList")).OfType<PictureBox>().Where(p => p.Tag != null).ToArray();
                        Assert.True(UiThread.PumpUntil(() => seals().Length == 2 && MainProgramTests.Find(pdf, "lblSignatureTimes").Text == "剩余次数：3", 10000), "seals not listed: " + string.Join(";", said));
                        phone.Start();
                        foreach (PictureBox picture in seals())
                        {
                            int before = control.Pdf_GetSealCount();
                            UiThread.Raise(picture, "OnClick", EventArgs.Empty);
                            Assert.True(UiThread.PumpUntil(() => control.Pdf_GetSealCount() == before + 1, 20000), "not sealed: " + string.Join(";", said) + " " + UiThread.OpenWindows());
                        }
                        sealsPlaced = control.Pdf_GetSealCount();
                        Assert.True(UiThread.PumpUntil(() => next.Enabled && next.Text == "发布", 10000), "发布 not offered");
                        next.PerformClick();
                        Assert.True(UiThread.PumpUntil(() => said.Count > 0, 30000), "not submitted");
                    }
                    main.Close();
                });
                Assert.Equal(new[] { "招标投标邀请书提交成功！" }, said);
                Assert.Equal(2, sealsPlaced);
                Assert.Equal("2|0", (string)space.Collection("signatureTimes")[0]["personal"] + "|" + (string)space.Collection("signatureTimes")[0]["company"]);
                string package = Path.Combine(space.Data, "files", (string)space.Collection("files").Last()["fileId"]);
                using (ZipArchive zip = ZipFile.OpenRead(package))
                {
                    string signedPdf = string.Join("\n", zip.Entries.Where(e => e.Name.EndsWith(".pdf")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
                    Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("signed:")).Substring(0, 8), signedPdf);
                }
            }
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
