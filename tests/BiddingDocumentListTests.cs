using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 177's bidding-document list of a project (FrmMain), the project page's 招标文件 tab, against a
    /// stand-in platform server of the test's own.
    /// </summary>
    public class BiddingDocumentListTests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        private const string Documents = "[{\"userName\":\"bidder1\",\"tenderId\":\"T9\",\"tenderNoNumber\":\"009\",\"title\":\"办公设备采购招标文件\",\"tenderDocumentSaleMethod\":\"00\",\"packList\":["
            + "{\"stageId\":\"S9-1\",\"procfileId\":\"F1\",\"packName\":\"第一标段\",\"packPrice\":\"200\",\"price\":\"200\",\"payStatus\":\"03\"},"
            + "{\"stageId\":\"S9-2\",\"procfileId\":\"F2\",\"packName\":\"第二标段\",\"submitEndTime\":\"2099-01-02 09:00:00\",\"packPrice\":\"300\",\"price\":\"300\",\"payStatus\":\"01\"}]},"
            + "{\"userName\":\"bidder1\",\"tenderNoNumber\":\"010\",\"title\":\"其他项目\",\"packList\":[{\"stageId\":\"S10-1\",\"procfileId\":\"F9\",\"packName\":\"其他标段\"}]}]";

        /// <summary>
        /// The list shows the project's packs that the platform lists; 立即查看 of a bought pack downloads its document
        /// (applied for, fetched and unpacked into the pack's folder), and 立即查看 again opens the document's page with
        /// the pack's deadlines counted down.
        /// </summary>
        [Fact]
        public void TheListShowsThePacksAndABoughtOneIsDownloadedAndOpensWithItsCountdown()
        {
            OnTheList((ws, frm, list) =>
            {
                Assert.Equal(new[] { "S9-1", "S9-2" }, list.Objects.Cast<PackInfo>().Select(p => p.StageId).OrderBy(s => s));
                PackInfo bought = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-1");
                Document(ws);
                List<string> boxes = new List<string>();
                using (Timer timer = new Timer { Interval = 200 })
                {
                    // A failure's box is noted and closed rather than left waiting.
                    timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList()) { boxes.Add(UiThread.OpenWindows()); box.Close(); } };
                    timer.Start();
                    Click(frm, list, bought, null);
                    // Downloaded, unpacked, and the list shows its 重新下载 column.
                    Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(bought.BiddingDocumentPath, "BiddingFileIndex.xml")) && !bought.IsFileDownloading
                        && Field<ObjectListViewEx.OLVColumn>(frm, "olvRefDowload").IsVisible, 20000),
                        "not downloaded; " + string.Join(" | ", boxes));
                    Click(frm, list, bought, null);
                    Control detail = Field<Control>(frm, "biddingDocumentDetail");
                    List<Control> times = null;
                    Assert.True(UiThread.PumpUntil(() => detail.Visible && (times = BiddingInfoTests.All(detail).Where(c => c.GetType().Name == "CtrlTimeItem").ToList()).Count == 2, 15000),
                        "detail shown " + detail.Visible + ", countdowns " + (times == null ? 0 : times.Count) + "; " + string.Join(" | ", boxes));
                    string shown = string.Join(" ", times.SelectMany(t => BiddingInfoTests.All(t)).OfType<Label>().Select(l => l.Text));
                    Assert.Contains("投标截止时间", shown);
                    Assert.Contains("2099-01-01", shown);
                }
            });
        }

        /// <summary>
        /// 立即查看 of a pack whose document is here opens the document's page with the pack's clarifications (085's
        /// module "ClarifyForBiddingDoc" of otherPlugins.xml, in the program folder) in its clarification panel.
        /// </summary>
        [Fact]
        public void ADownloadedDocumentsPageShowsItsClarificationPanel()
        {
            OnTheList((ws, frm, list) =>
            {
                PackInfo bought = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-1");
                Directory.CreateDirectory(bought.BiddingDocumentPath);
                File.WriteAllText(Path.Combine(bought.BiddingDocumentPath, "BiddingFileIndex.xml"), "<biddingFileIndexList></biddingFileIndexList>");
                Click(frm, list, bought, null);
                Control clarify = Field<Control>(Field<Control>(frm, "biddingDocumentDetail"), "pnlClarify");
                Assert.True(UiThread.PumpUntil(() => clarify.Controls.Cast<Control>().Any(c => c.GetType().Name == "CtrlClarifyForBiddingDoc"), 15000),
                    "clarification panel holds: " + string.Join(" ", clarify.Controls.Cast<Control>().Select(c => c.GetType().Name)) + "; " + UiThread.OpenWindows());
            });
        }

        /// <summary>
        /// On the document page of 第一标段, choosing 第二标段 in the packs' column counts down 第二标段's times; the
        /// attachments' strip still holds each attachment once.
        /// </summary>
        [Fact]
        public void ChoosingAnotherPackOnTheDocumentPageShowsItsCountdown()
        {
            OnTheList((ws, frm, list) =>
            {
                PackInfo bought = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-1");
                Directory.CreateDirectory(bought.BiddingDocumentPath);
                File.WriteAllText(Path.Combine(bought.BiddingDocumentPath, "BiddingFileIndex.xml"), "<biddingFileIndexList></biddingFileIndexList>");
                File.WriteAllText(Path.Combine(bought.BiddingDocumentPath, "BiddingAppendixIndex.xml"), "<fileItemList><fileItem><fileId>A1</fileId><fileName><![CDATA[技术规范.txt]]></fileName></fileItem>"
                    + "<fileItem><fileId>A2</fileId><fileName><![CDATA[图纸.txt]]></fileName></fileItem></fileItemList>");
                Click(frm, list, bought, null);
                Control detail = Field<Control>(frm, "biddingDocumentDetail");
                Func<string> shown = () => string.Join(" ", BiddingInfoTests.All(detail).Where(c => c.GetType().Name == "CtrlTimeItem").SelectMany(t => BiddingInfoTests.All(t)).OfType<Label>().Select(l => l.Text));
                Assert.True(UiThread.PumpUntil(() => shown().Contains("2099-01-01"), 15000), "countdowns: " + shown());
                Label second = Field<Label>(detail, "lblSecond");
                Assert.Equal("第二标段", second.Text);
                UiThread.Raise(second, "OnClick", EventArgs.Empty);
                UiThread.Pump(500);
                Assert.Contains("2099-01-02", shown());
                Assert.DoesNotContain("2099-01-01", shown());
                Assert.Equal(new[] { 2, 2 }, new[] { Field<Control>(detail, "flpAttachments").Controls.Count, Field<ContextMenuStrip>(detail, "cmsAttachmentstMore").Items.Count });
            });
        }

        /// <summary>
        /// With contact details asked for free documents, 立即查看 of a free pack not yet taken starts the buy flow once: the
        /// platform's answer whether its fee must be paid (not served here) is reported once.
        /// </summary>
        [Fact]
        public void AFreePackNotYetTakenStartsTheBuyFlowOnce()
        {
            OnTheList((ws, frm, list) =>
            {
                PackInfo free = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-2");
                free.Price = "0";
                free.FreeDocumentPricePayStatus = null;
                free.TenderDocumentReceiveEndTime = "2099-01-01 09:00:00";
                object documents = frm.GetType().Assembly.GetType("WELRITEC.BiddingDocumentInfoV2.Controller.BiddingDocumentController").GetProperty("Instance").GetValue(null);
                FieldInfo contact = documents.GetType().GetField("freeDocumentWriteContactInformation");
                object kept = contact.GetValue(documents);
                contact.SetValue(documents, "01");
                List<string> boxes = new List<string>();
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList()) { boxes.Add(string.Join(" ", BiddingInfoTests.All(box).OfType<Label>().Select(l => l.Text))); box.Close(); } };
                    timer.Start();
                    try
                    {
                        Click(frm, list, free, null);
                    }
                    finally
                    {
                        contact.SetValue(documents, kept);
                    }
                }
                Assert.Single(boxes.Where(b => b.Contains("请求是否需要支付标书费数据发生错误")));
            });
        }

        /// <summary>
        /// 刷新 (which 返回 from the document page calls) rebuilds the list's columns and rows on the list's own thread,
        /// the one that paints them.
        /// </summary>
        [Fact]
        public void RefreshRebuildsTheListOnItsOwnThread()
        {
            OnTheList((ws, frm, list) =>
            {
                bool away = false;
                list.FormatRow += (s, e) => away |= list.InvokeRequired;
                ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)list;
                object before = tree.Roots;
                UiThread.Raise(Field<Control>(frm, "lblRefresh"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => tree.Roots != before, 15000), "not reloaded");
                Assert.False(away, "the list was rebuilt on another thread");
            });
        }

        /// <summary>
        /// With bidAttachmentStyle true (the setting, read once, kept in memory; back once the page is open) the document
        /// page's clarification panel lists the pack's questions (问题); its 提出问题 dialog, closed, is disposed, and the
        /// questions stay listed once each.
        /// </summary>
        [Fact]
        public void TheClarificationPanelsQuestionsStayListedOnceAfterItsDialog()
        {
            OnTheList((ws, frm, list) =>
            {
                PackInfo bought = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-1");
                Directory.CreateDirectory(bought.BiddingDocumentPath);
                File.WriteAllText(Path.Combine(bought.BiddingDocumentPath, "BiddingFileIndex.xml"), "<biddingFileIndexList></biddingFileIndexList>");
                object settings = frm.GetType().Assembly.GetType("WELRITEC.BiddingDocumentInfoV2.Controller.SimilarSubjectMetterController").GetProperty("Instance").GetValue(null);
                System.Xml.XmlAttribute style = Field<System.Xml.XmlDocument>(Field<object>(settings, "getConfigFile"), "xmlDocument").SelectSingleNode("/configuration/appSettings/add[@key='bidAttachmentStyle']").Attributes["value"];
                style.Value = "true";
                try
                {
                    Click(frm, list, bought, null);
                }
                finally
                {
                    style.Value = "false";
                }
                Control panel = Field<Control>(Field<Control>(frm, "biddingDocumentDetail"), "pnlClarify"), clarify = null;
                Func<int> rows = () => BiddingInfoTests.All(clarify).Count(c => c.GetType().Name == "CtrlQuestionItemForBiddingDoc");
                Assert.True(UiThread.PumpUntil(() => (clarify = panel.Controls.Cast<Control>().FirstOrDefault(c => c.GetType().Name == "CtrlClarifyForBiddingDoc")) != null && rows() == 2, 15000),
                    "questions listed: " + (clarify == null ? -1 : rows()));
                Form ask = null;
                MainProgramTests.Answer(() => UiThread.Raise(BiddingInfoTests.Named<Control>(clarify, "lblSubmitObjection"), "OnClick", EventArgs.Empty), () =>
                {
                    ask = Application.OpenForms.OfType<WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions.FrmAskQuestions>().FirstOrDefault(f => f.Visible);
                    ask?.Close();
                    return ask != null;
                });
                UiThread.Pump(3000);
                Assert.True(ask.IsDisposed, "the dialog is not disposed");
                Assert.Equal(2, rows());
            }, "supplierQuestions", "[{\"id\":\"Q1\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"title\":\"交货地点\",\"createTime\":\"2024-05-02 09:00:00\",\"replyStatus\":\"00\"},"
                + "{\"id\":\"Q2\",\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"title\":\"付款方式\",\"createTime\":\"2024-05-03 09:00:00\",\"replyStatus\":\"00\"}]");
        }

        /// <summary>
        /// A pack whose folder another tab set to the project's (062's bulletin tab does so for a document sent without
        /// its procfileId): 立即查看 downloads the document into the document's own folder, made for it.
        /// </summary>
        [Fact]
        public void ABoughtPacksDocumentIsDownloadedIntoItsOwnFolderWhicheverFolderThePackHolds()
        {
            OnTheList((ws, frm, list) =>
            {
                PackInfo bought = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-1");
                Document(ws);
                string folder = WELRITEC.ProjectManagerCommonInfo.Controller.BiddingDocumentDownloadController.Instance.GetBiddingFilePath("009", "F1", "S9-1");
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                bought.BiddingDocumentPath = Directory.CreateDirectory(Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar))).FullName;
                List<string> boxes = new List<string>();
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList()) { boxes.Add(UiThread.OpenWindows()); box.Close(); } };
                    timer.Start();
                    Click(frm, list, bought, null);
                    Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(folder, "BiddingFileIndex.xml")) && !bought.IsFileDownloading, 20000), "not downloaded; " + string.Join(" | ", boxes));
                }
            });
        }

        /// <summary>
        /// 导出 of a pack whose document is here (as its download leaves it) writes the document's files into the
        /// folder chosen, in a folder of the page's name.
        /// </summary>
        [Fact]
        public void ADownloadedDocumentIsExportedIntoTheChosenFolder()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"))).FullName;
            string said = null;
            OnTheList((ws, frm, list) =>
            {
                PackInfo bought = list.Objects.Cast<PackInfo>().Single(p => p.StageId == "S9-1");
                Directory.CreateDirectory(bought.BiddingDocumentPath);
                File.WriteAllText(Path.Combine(bought.BiddingDocumentPath, "BiddingFileIndex.xml"), "<biddingFileItemList><fileItem><fileId>BiddingFile</fileId><fileName><![CDATA[招标文件.pdf]]></fileName></fileItem></biddingFileItemList>");
                File.WriteAllText(Path.Combine(bought.BiddingDocumentPath, "BiddingFile.pdf"), "%PDF-1.4");
                MainProgramTests.Answer(() => Click(frm, list, bought, "olvOper4"), () =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (dialog == null) return false;
                    FolderBrowserDialog browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(browser, folder);
                    ((Button)typeof(FolderBrowserDialog).GetField("okButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(browser)).PerformClick();
                    return true;
                }, () =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (box == null) return false;
                    said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                    return true;
                });
            });
            Assert.StartsWith("导出成功！", said);
            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(folder, "招标文件", "BiddingFile.pdf")));
            Directory.Delete(folder, true);
        }

        /// <summary>The platform's package of the document (fileId Z1, the packs' biddingFileId): its index alone.</summary>
        private static void Document(PlatformWorkspace ws)
        {
            byte[] package;
            using (MemoryStream zip = new MemoryStream())
            {
                using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create))
                using (StreamWriter index = new StreamWriter(archive.CreateEntry("BiddingFileIndex.xml").Open()))
                    index.Write("<biddingFileIndexList></biddingFileIndexList>");
                package = zip.ToArray();
            }
            File.WriteAllBytes(Path.Combine(ws.Server.Store.FilesFolder, "Z1"), package);
            ws.Server.Store.Add("files", new Newtonsoft.Json.Linq.JObject { ["fileId"] = "Z1", ["fileSize"] = package.Length.ToString(),
                ["fileMD5"] = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(package).Select(b => b.ToString("x2"))) });
        }

        /// <summary>
        /// A pack's 参与项目 opens FrmJoinProject: the projects the account's company took part in (another company's
        /// are not listed), each row with the columns the platform sends; after the window's 刷新 the list shows them again
        /// under its column header (the screen there is not the list's white).
        /// </summary>
        [Fact]
        public void JoinProjectListsTheCompanysProjects()
        {
            OnTheList((ws, frm, list) =>
            {
                List<string> shown = null;
                object first = null;
                bool header = false;
                using (Timer timer = new Timer { Interval = 100 })
                {
                    DateTime deadline = DateTime.Now.AddSeconds(20);
                    timer.Tick += (s, e) =>
                    {
                        Form join = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmJoinProject" && f.Visible);
                        if (join == null)
                            return;
                        ObjectListViewEx.ObjectListView found = BiddingInfoTests.Named<ObjectListViewEx.ObjectListView>(join, "fastOlvBiddingList");
                        if (found.Visible && found.Objects != null && found.Objects.Cast<object>().Any() && first == null)
                        {
                            first = found.Objects;
                            UiThread.Raise(BiddingInfoTests.Named<Label>(join, "lblRefresh"), "OnClick", EventArgs.Empty);
                        }
                        else if (found.Visible && found.Objects != null && found.Objects != first)
                        {
                            shown = Enumerable.Range(0, found.GetItemCount()).Select(i => string.Join("|", Enumerable.Range(0, found.Columns.Count).Select(c => found.GetItem(i).SubItems[c].Text))).ToList();
                            using (System.Drawing.Bitmap strip = new System.Drawing.Bitmap(found.Width, 1))
                            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(strip))
                            {
                                g.CopyFromScreen(found.PointToScreen(new System.Drawing.Point(0, 10)), System.Drawing.Point.Empty, strip.Size);
                                header = Enumerable.Range(0, strip.Width).Any(x => strip.GetPixel(x, 0).ToArgb() != found.BackColor.ToArgb());
                            }
                        }
                        if (header || DateTime.Now > deadline)
                            join.Close();
                    };
                    timer.Start();
                    Click(frm, list, list.Objects.Cast<PackInfo>().First(), "olvColGetJoinProject");
                }
                Assert.Equal(new[] { "P1|家具采购第一标段|公开招标|2024-03-01 09:00:00|120000|118000||是" }, shown);
                Assert.True(header, "no column header after 刷新");
            }, "joinProjects", "[{\"companyName\":\"测试投标单位\",\"packNo\":\"P1\",\"packName\":\"家具采购第一标段\",\"projectType\":\"公开招标\",\"bidTime\":\"2024-03-01 09:00:00\","
                + "\"totalAmount\":\"120000\",\"finalTotalAmount\":\"118000\",\"isWinBidding\":\"是\"},"
                + "{\"companyName\":\"其他单位\",\"packNo\":\"P2\",\"packName\":\"他人的项目\",\"bidTime\":\"2024-03-02 09:00:00\"}]");
        }

        /// <summary>
        /// The project manager's window (266) logged in as bidder1, the page of project 009 (two packs with their times)
        /// opened as the bidding list's 查看详情 does, its 招标文件 tab of 177's module (the navigation's
        /// "BiddingDocumentInfo") shown until its list holds the platform's packs; more: the server's further collections.
        /// </summary>
        private static void OnTheList(Action<PlatformWorkspace, Form, ObjectListViewEx.ObjectListView> body, params string[] more)
        {
            const string packs = "[{\"packId\":\"P1\",\"stageId\":\"S9-1\",\"packName\":\"第一标段\",\"tenderNoNumber\":\"009\",\"biddingFileId\":\"Z1\",\"submitEndTime\":\"2099-01-01 09:00:00\",\"openingTime\":\"2099-01-01 09:30:00\"},"
                + "{\"packId\":\"P2\",\"stageId\":\"S9-2\",\"packName\":\"第二标段\",\"tenderNoNumber\":\"009\",\"submitEndTime\":\"2099-01-02 09:00:00\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
            using (PlatformWorkspace ws = new PlatformWorkspace(new[] { "users", Users, "projects", projects, "biddingDocuments", Documents }.Concat(more).ToArray()))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                UiThread.Run(() =>
                {
                    BiddingInfoTests.FreshLoadingBox();
                    WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                    plugin.Mount(new WELRITEC.MainV3.PluginHostContext(), Membership.GetIMemberShip());
                    Form main = (Form)plugin.MainControl;
                    main.Size = new System.Drawing.Size(1200, 700);
                    main.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                    try
                    {
                        plugin.ReceiveBroadcast(new WELRITEC.AppFrame.BroadcastMsg { Action = "enterDetail", Data = "009" });
                        Form frm = null;
                        Assert.True(UiThread.PumpUntil(() => (frm = BiddingInfoTests.All(main).OfType<Form>().FirstOrDefault(f => f.GetType().FullName == "WELRITEC.BiddingDocumentInfoV2.FrmMain" && !f.IsDisposed)) != null, 30000),
                            "no 177 module; tabs: " + string.Join(" ", BiddingInfoTests.All(main).OfType<TabPage>().Select(t => t.Text)));
                        TabPage page = (TabPage)frm.Parent;
                        Assert.Equal("招标文件", page.Text);
                        ((TabControl)page.Parent).SelectedTab = page;
                        ObjectListViewEx.ObjectListView list = Field<ObjectListViewEx.ObjectListView>(frm, "tlvDocument");
                        Assert.True(UiThread.PumpUntil(() => list.Objects != null && list.Objects.Cast<object>().Count() == 2, 15000),
                            "packs listed: " + (list.Objects == null ? 0 : list.Objects.Cast<object>().Count()) + "; " + UiThread.OpenWindows());
                        body(ws, frm, list);
                    }
                    finally
                    {
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                        ProjectModules5Tests.UntilThePagesLoadsEnd(main);
                        main.Dispose();
                    }
                });
            }
        }

        /// <summary>
        /// A click on the pack's row: its 预览/下载 cell (column 1), or the named column's.
        /// </summary>
        private static void Click(Form frm, ObjectListViewEx.ObjectListView list, PackInfo pack, string column)
        {
            ObjectListViewEx.CellClickEventArgs click = new ObjectListViewEx.CellClickEventArgs();
            int row = Enumerable.Range(0, list.GetItemCount()).First(i => list.GetModelObject(i) == pack);
            typeof(ObjectListViewEx.CellEventArgs).GetProperty("Item").SetValue(click, list.GetItem(row));
            typeof(ObjectListViewEx.CellEventArgs).GetProperty("ColumnIndex").SetValue(click, column == null ? 1 : -1);
            if (column != null)
                typeof(ObjectListViewEx.CellEventArgs).GetProperty("Column").SetValue(click, Field<ObjectListViewEx.OLVColumn>(frm, column));
            frm.GetType().GetMethod("tlvDocument_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { list, click });
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
