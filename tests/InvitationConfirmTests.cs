using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Words;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 投标邀请 (062) answered with the signed confirmation: from the invitation tab of project 009's
    /// page (ProjectModules4Tests' OnTheProjectPage, an invitation project), 填写确认邀请, the pack and contact, 确认参与: the
    /// invitation's confirmation template (a Word file with bookmarks) is filled, shown for signing, sealed with the software
    /// key, zipped and uploaded under the fileId applyConfirmInvention gave, then confirmInvention, as a joint bid with the
    /// partner's row. 查看确认情况 shows the answered invitation's confirmation.
    /// </summary>
    public class InvitationConfirmTests : IClassFixture<SoftKeyFixture>
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";
        // Project 009, an invitation (tenderMethod 01) of one pack.
        private const string Projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"01\",\"isPack\":\"01\",\"qualificationMethod\":\"01\","
            + "\"packInfoList\":[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"}]}]";
        private readonly SoftKeyFixture _key;

        public InvitationConfirmTests(SoftKeyFixture key)
        {
            _key = key;
        }

        [Fact]
        public void TheInvitationIsConfirmedWithTheFilledAndSealedConfirmation()
        {
            Action<PlatformWorkspace, Form> body = (ws, main) =>
            {
                Assert.True(UiThread.PumpUntil(() => Tab(main, "投标邀请") != null, 30000), "no 投标邀请 tab");
                Form invitation = BiddingInfoTests.All(Tab(main, "投标邀请")).OfType<Form>().First(f => f.GetType().FullName == "WELRITEC.InventInfo.View.FrmMain");
                ContextMenuStrip menu = (ContextMenuStrip)MainProgramTests.Field(invitation, "cmsInvent");
                Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.Named<Button>(invitation, "btnOperate").Visible && menu.Items.Count > 0, 30000),
                    "no invitation to answer; open: " + UiThread.OpenWindows());
                Form join = null, sign = null, refuse = null;
                // 拒绝参与 opened and cancelled: the dialog is disposed (one left to the finalizer ended the process under Mono).
                Steps(() => menu.Items["Refuse"].PerformClick(),
                    () =>
                    {
                        refuse = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmConfirmInvent" && f.Visible);
                        if (refuse == null) return false;
                        refuse.BeginInvoke((Action)refuse.Close);
                        return true;
                    });
                Assert.True(refuse != null && refuse.IsDisposed, "the cancelled answer is not disposed");
                Steps(() => menu.Items["Confirm"].PerformClick(),
                    () =>
                    {
                        join = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmConfirmInvent" && f.Visible);
                        if (join == null) return false;
                        Assert.Equal(new[] { "第一标段" }, BiddingInfoTests.All(join).OfType<CheckBox>().Select(c => c.Text));
                        BiddingInfoTests.Named<TextBox>(join, "txtContact").Text = "张三";
                        BiddingInfoTests.Named<TextBox>(join, "txtPhone").Text = "13800000000";
                        BiddingInfoTests.Named<TextBox>(join, "txtEmail").Text = "zhang@example.com";
                        BiddingInfoTests.Named<TextBox>(join, "txtSignLinker").Text = "李四";
                        // A joint invitation: 联合体投标 chosen, with one partner's row.
                        Assert.True(BiddingInfoTests.Named<RadioButton>(join, "rbJoint").Checked);
                        Control partner = BiddingInfoTests.All(join).Single(c => c.GetType().Name == "CtrlJointInput");
                        BiddingInfoTests.Named<TextBox>(partner, "txtCompanyName").Text = "协作建设公司";
                        BiddingInfoTests.Named<TextBox>(partner, "txtOrgName").Text = "91350000MA2Y000002";
                        join.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(join, "btnOk").PerformClick()));
                        return true;
                    },
                    () =>
                    {
                        sign = Application.OpenForms.OfType<WELRITEC.BaseLibrary.FrmShowPDFAndSign>().FirstOrDefault(f => f.Visible);
                        if (sign == null || !WELRITEC.BaseLibrary.FrmShowPDFAndSign.PDFShow.IsOpening) return false;
                        sign.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(sign, "btnSign").PerformClick()));
                        return true;
                    },
                    () =>
                    {
                        Form pin = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                        if (pin == null) return false;
                        BiddingInfoTests.Named<TextBox>(pin, "txtPin").Text = SoftKeyFixture.Password;
                        pin.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(pin, "btnOk").PerformClick()));
                        return true;
                    },
                    () =>
                    {
                        // The window writes the sealed file half a second after the seal (as a user's confirming comes later).
                        if (!WELRITEC.BaseLibrary.FrmShowPDFAndSign.PDFShow.IsHaveSigned || Images((string)MainProgramTests.Field(sign, "_pdfFile")) == 0) return false;
                        sign.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(sign, "btnSure").PerformClick()));
                        return true;
                    });
                Assert.True(join.IsDisposed && sign.IsDisposed, "the answer's dialogs are not disposed");
                JObject answered = ws.Collection("invitations").OfType<JObject>().Single();
                Assert.Equal("01", (string)answered["operateType"]);
                Assert.Equal("S9-1", (string)answered["answeredStageIds"]);
                Assert.Equal("张三", (string)answered["contact"]);
                Assert.Equal("1", (string)answered["jointBidding"]);
                JObject partnerSent = (JObject)JArray.Parse((string)answered["jointBiddingSuppliers"]).Single();
                Assert.Equal("协作建设公司", (string)partnerSent["departName"]);
                Assert.Equal("91350000MA2Y000002", (string)partnerSent["orgCode"]);
                // The upload under the answer's fileId: a zip holding the filled confirmation with the key's seal.
                JObject upload = ws.Collection("files").OfType<JObject>().Single(f => (string)f["fileRelationId"] == (string)answered["confirmFileId"]);
                Assert.Equal("receiveInventFile", (string)upload["fileType"]);
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(ws.Data, "files", (string)upload["fileId"])))
                using (Stream entry = zip.Entries.Single().Open())
                using (MemoryStream pdf = new MemoryStream())
                {
                    entry.CopyTo(pdf);
                    using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf.ToArray()))
                    {
                        string text = string.Concat(doc.GetPage(1).Letters.Select(l => l.Value));
                        Assert.Contains("张三", text);
                        Assert.Contains("第一标段", text);
                        Assert.Single(doc.GetPage(1).GetImages());
                    }
                }
            };
            OnTheInvitationPage(space =>
            {
                Template(Path.Combine(space.Data, "files", "CONF1"));
                return "\"jointBidding\":\"1\",\"inventConfirmFileUrl\":\"" + space.Server.BaseUrl + "download?fileId=CONF1\"";
            }, body);
        }

        [Fact]
        public void TheConfirmationStatusShowsTheAnsweredInvitationsConfirmation()
        {
            Action<PlatformWorkspace, Form> body = (ws, main) =>
            {
                Assert.True(UiThread.PumpUntil(() => Tab(main, "投标邀请") != null, 30000), "no 投标邀请 tab");
                Form invitation = BiddingInfoTests.All(Tab(main, "投标邀请")).OfType<Form>().First(f => f.GetType().FullName == "WELRITEC.InventInfo.View.FrmMain");
                Button watch = BiddingInfoTests.Named<Button>(invitation, "btnWatchInventInfo");
                Assert.True(UiThread.PumpUntil(() => watch.Visible && BiddingInfoTests.Named<Button>(invitation, "btnOperate").Visible, 30000), "no 查看确认情况");
                Form status = null;
                Steps(() => watch.PerformClick(),
                    () =>
                    {
                        status = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmWatchInventStatus" && f.Visible);
                        WELRITEC.PDFSignatureLibrary.CtrlPDFPreview preview = status == null ? null : BiddingInfoTests.All(status).OfType<WELRITEC.PDFSignatureLibrary.CtrlPDFPreview>().FirstOrDefault();
                        if (preview == null || !preview.GetPDFIsOpenning() || Path.GetFileName(preview.PdfFile) != "S9-1.pdf") return false;
                        // The answered invitation's title and the platform's confirmation file, downloaded and shown.
                        Assert.Equal(new[] { "接受邀请一" }, BiddingInfoTests.All(status).Where(c => c.GetType().Name == "CtrlInventInfoName").Select(c => BiddingInfoTests.Named<Label>(c, "lblName").Text));
                        Assert.Equal(File.ReadAllBytes(Path.Combine(ws.Data, "files", "WATCH1")), File.ReadAllBytes(preview.PdfFile));
                        status.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<PictureBox>(status, "pbClose"), "OnClick", EventArgs.Empty)));
                        return true;
                    });
            };
            OnTheInvitationPage(space =>
            {
                Document doc = new Document();
                new DocumentBuilder(doc).Write("投标邀请确认函 S9-1");
                doc.Save(Path.Combine(space.Data, "files", "WATCH1"), SaveFormat.Pdf);
                return "\"operateType\":\"01\",\"stageId\":\"S9-1\",\"inventionFileUrl\":\"" + space.Server.BaseUrl + "download?fileId=WATCH1\"";
            }, body);
        }

        [Fact]
        public void TheConfirmationStatusMenuShowsTheInvitationPickedByTitle()
        {
            Action<PlatformWorkspace, Form> body = (ws, main) =>
            {
                // Fourteen more records of I9, accepted and refused in turn, so that the titles overflow into the menu (under
                // another project number, so that the project's page still lists I9 once).
                string invitations = Path.Combine(ws.Data, "invitations.json");
                JArray records = JArray.Parse(File.ReadAllText(invitations));
                for (int i = 1; i <= 14; i++)
                {
                    JObject record = (JObject)records[0].DeepClone();
                    record["title"] = "邀请书" + i;
                    record["tenderNoNumber"] = "009-" + i;
                    record["operateType"] = i % 2 == 0 ? "01" : "00";
                    record["inventionFileUrl"] = (string)record["inventionFileUrl"] + "&n=" + i;
                    records.Add(record);
                }
                File.WriteAllText(invitations, records.ToString());
                Assert.True(UiThread.PumpUntil(() => Tab(main, "投标邀请") != null, 30000), "no 投标邀请 tab");
                Form invitation = BiddingInfoTests.All(Tab(main, "投标邀请")).OfType<Form>().First(f => f.GetType().FullName == "WELRITEC.InventInfo.View.FrmMain");
                Button watch = BiddingInfoTests.Named<Button>(invitation, "btnWatchInventInfo");
                Assert.True(UiThread.PumpUntil(() => watch.Visible && BiddingInfoTests.Named<Button>(invitation, "btnOperate").Visible, 30000), "no 查看确认情况");
                Form status = null;
                ToolStripItem picked = null;
                Func<string> shown = () => ((WELRITEC.InventService.Model.InventsInfo)status.GetType().GetField("inventsInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(status)).Title;
                Func<bool> opened = () => BiddingInfoTests.All(status).OfType<WELRITEC.PDFSignatureLibrary.CtrlPDFPreview>().Any(p => !p.IsDisposed && p.GetPDFIsOpenning());
                Steps(() => watch.PerformClick(),
                    () =>
                    {
                        status = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmWatchInventStatus" && f.Visible);
                        ContextMenuStrip more = status == null ? null : (ContextMenuStrip)status.GetType().GetField("cmsTitleMore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(status);
                        if (more == null || more.Items.Count < 15) return false;
                        picked = more.Items[0];
                        typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(more, new object[] { new ToolStripItemClickedEventArgs(picked) });
                        return true;
                    },
                    () =>
                    {
                        if (!opened()) return false;
                        Assert.Equal(picked.Text, shown());
                        status.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<PictureBox>(status, "pbClose"), "OnClick", EventArgs.Empty)));
                        return true;
                    });
            };
            OnTheInvitationPage(space =>
            {
                Document doc = new Document();
                new DocumentBuilder(doc).Write("投标邀请确认函 S9-1");
                doc.Save(Path.Combine(space.Data, "files", "WATCH1"), SaveFormat.Pdf);
                return "\"operateType\":\"01\",\"stageId\":\"S9-1\",\"inventionFileUrl\":\"" + space.Server.BaseUrl + "download?fileId=WATCH1\"";
            }, body);
        }

        /// <summary>
        /// Project 009's page on the invitation I9 (its other fields from fields, after the files it writes, which are served
        /// with their MD5), with the software key plugged in.
        /// </summary>
        private void OnTheInvitationPage(Func<PlatformWorkspace, string> fields, Action<PlatformWorkspace, Form> body)
        {
            _key.Plug(_key.BidderPfx);
            try
            {
                using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "projects", Projects))
                {
                    Directory.CreateDirectory(Path.Combine(space.Data, "files"));
                    string more = fields(space);
                    using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                        File.WriteAllText(Path.Combine(space.Data, "files.json"), "[" + string.Join(",", Directory.GetFiles(Path.Combine(space.Data, "files")).Select(f => "{\"fileId\":\""
                            + Path.GetFileName(f) + "\",\"fileMD5\":\"" + BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(f))).Replace("-", "").ToLowerInvariant() + "\"}")) + "]");
                    File.WriteAllText(Path.Combine(space.Data, "invitations.json"), "[{\"userName\":\"bidder1\",\"id\":\"I9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\","
                        + "\"title\":\"办公设备采购投标邀请书\",\"confirmEndTime\":\"2099-01-01 00:00:00\"," + more + ","
                        + "\"packList\":[{\"stageId\":\"S9-1\",\"packName\":\"第一标段\"}]}]");
                    Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                    UiThread.Run(() =>
                    {
                        BiddingInfoTests.FreshLoadingBox();
                        WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                        plugin.Mount(new WELRITEC.MainV3.PluginHostContext(), WELRITEC.Membership.Membership.GetIMemberShip());
                        Form main = (Form)plugin.MainControl;
                        main.Size = new System.Drawing.Size(1200, 700);
                        main.Show();
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                        try
                        {
                            plugin.ReceiveBroadcast(new WELRITEC.AppFrame.BroadcastMsg { Action = "enterDetail", Data = "009" });
                            body(space, main);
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
            finally
            {
                _key.Unplug();
            }
        }

        /// <summary>
        /// The platform's confirmation template: text with bookmarks named b_&lt;value&gt;_1.
        /// </summary>
        private static void Template(string file)
        {
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            foreach (string[] line in new[] { new[] { "标段：", "packNames" }, new[] { "联系人：", "contact" }, new[] { "签章人：", "signLinker" } })
            {
                builder.Write(line[0]);
                builder.StartBookmark("b_" + line[1] + "_1");
                builder.Write("（待填）");
                builder.EndBookmark("b_" + line[1] + "_1");
                builder.Writeln();
            }
            doc.Save(file, SaveFormat.Docx);
        }

        private static int Images(string file)
        {
            try
            {
                using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(file))
                    return doc.GetPage(1).GetImages().Count();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static TabPage Tab(Form main, string text)
        {
            TabPage page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == text && !t.IsDisposed);
            if (page != null) ((TabControl)page.Parent).SelectedTab = page;
            return page;
        }

        /// <summary>
        /// Runs show (which opens a modal window) while a timer takes the steps in turn, each once it returns true; after 90
        /// seconds the modal windows are closed, the innermost first, and the test fails with what was open then.
        /// </summary>
        private static void Steps(Action show, params Func<bool>[] steps)
        {
            int next = 0;
            string open = null;
            DateTime giveUp = DateTime.Now.AddSeconds(90);
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                if (DateTime.Now <= giveUp)
                {
                    try
                    {
                        if (next < steps.Length && steps[next]()) next++;
                        return;
                    }
                    catch (Exception ex)
                    {
                        open = ex.Message + "; " + UiThread.OpenWindows();
                        giveUp = DateTime.MinValue;
                    }
                }
                open = open ?? UiThread.OpenWindows();
                Form last = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (last != null) last.Close();
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.True(next == steps.Length && open == null, "step " + next + " of " + steps.Length + "; open: " + open);
        }
    }
}
