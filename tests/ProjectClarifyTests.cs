using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForProject;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The project page's 澄清疑问 (085's Views/ClarifyForProject/FrmMain, "BidClarify" of the navigation): my questions,
    /// the tenderer's clarifications and requests to clarify my bid, against a stand-in platform server of the test's own.
    /// </summary>
    public class ProjectClarifyTests : IClassFixture<SoftKeyFixture>
    {
        private readonly SoftKeyFixture _key;

        public ProjectClarifyTests(SoftKeyFixture key)
        {
            _key = key;
        }

        private const string Packs = "[{\"packId\":\"P1\",\"packCode\":\"P1\",\"packNo\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\",\"submitQuestionsEndTime\":\"2099-01-01 00:00:00\"}]";
        private const string Projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + Packs + "}]";
        private const string Pdf = "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj 2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj 3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n";

        /// <summary>
        /// 提出问题: a second question added is numbered 问题2; questions left empty are refused; filled in they are made
        /// into their PDF, sent (the package uploaded, confirmClarificationQuestionComplete) and listed with my earlier one.
        /// </summary>
        [Fact]
        public void AQuestionIsAskedAndListedAnEmptyOneRefused()
        {
            OnTheClarifyTab((space, clarify) =>
            {
                ObjectListView list = BiddingInfoTests.Named<ObjectListView>(View(clarify), "objectListView1");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1, 15000), "my question not listed");
                List<string> messages = new List<string>();
                bool emptyTried = false, filled = false, sent = false, submitAgain = true;
                int previewPages = 0;
                string[] numbers = null;
                HashSet<Form> shown = new HashSet<Form>();
                ProjectModules2Tests.Modal(() => UiThread.Raise(BiddingInfoTests.Named<Control>(clarify, "lblQuestions"), "OnClick", EventArgs.Empty), messages, () =>
                {
                    Form ask = Application.OpenForms.OfType<WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions.FrmAskQuestions>().FirstOrDefault(f => f.Visible);
                    Form submit = Application.OpenForms.OfType<WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc.FrmSubmitQuestions>().FirstOrDefault(f => f.Visible);
                    foreach (Form notice in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList()) notice.Close();
                    shown.UnionWith(new[] { ask, submit }.Where(f => f != null));
                    if (ask != null && !emptyTried)
                    {
                        emptyTried = true;
                        UiThread.Raise(BiddingInfoTests.Named<Control>(ask, "lblAddQuestion"), "OnClick", EventArgs.Empty);
                        BiddingInfoTests.Named<TextBox>(ask, "tbxLinker").Text = "张三";
                        BiddingInfoTests.Named<TextBox>(ask, "tbxLinkerTel").Text = "13800000000";
                        ask.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(ask, "btnNext").PerformClick()));
                    }
                    else if (ask != null && submit == null && !filled && messages.Contains("问题内容不能为空！"))
                    {
                        filled = true;
                        numbers = BiddingInfoTests.All(ask).Where(c => c.Name == "lblQustionNumber").Select(c => c.Text).ToArray();
                        string[] texts = { "交货期是否可以延长？", "付款方式是什么？" };
                        foreach (var box in BiddingInfoTests.All(ask).Where(c => c.Name == "tbxQuestionContent").Select((c, i) => new { c, i })) box.c.Text = texts[box.i];
                        ask.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(ask, "btnNext").PerformClick()));
                    }
                    else if (submit != null && !sent && !BiddingInfoTests.Named<Control>(submit, "panelLoading").Visible)
                    {
                        sent = true;
                        // Shown by the window's own thread (a worker's windows are never drawn: nothing pumps them).
                        Control preview = (Control)MainProgramTests.Field(submit, "PDFShow");
                        previewPages = BiddingInfoTests.All(preview).Any(c => c.IsHandleCreated && c.InvokeRequired) ? -1 : ((WELRITEC.PDFSignatureLibrary.CtrlPDFSignature)preview).GetPageCount();
                        submit.BeginInvoke((Action)(() => { UiThread.Raise(BiddingInfoTests.Named<Control>(submit, "lblSubmit"), "OnClick", EventArgs.Empty); submitAgain = BiddingInfoTests.Named<Control>(submit, "lblSubmit").Enabled; }));
                    }
                    return sent && ask == null && submit == null;
                });
                // The dialogs, closed, are disposed: Mono's finalizer of a message box they own lays them out, fonts freed,
                // and ends the process.
                Assert.All(shown, form => Assert.True(form.IsDisposed, form.GetType().Name + " is not disposed"));
                Assert.Equal(new[] { "问题1", "问题2" }, numbers);
                Assert.Equal(new[] { "问题内容不能为空！" }, messages);
                // 提交 stays off while the question is being sent, so it is not sent twice.
                Assert.False(submitAgain, "提交 can be clicked again while the question is being sent");
                // The preview showed the question's PDF.
                Assert.True(previewPages > 0, "the question's PDF is not shown");
                JObject question = space.Collection("supplierQuestions").OfType<JObject>().Last();
                Assert.Equal(new[] { "交货期是否可以延长？", "付款方式是什么？" }, question["questionList"].Select(q => (string)q["describe"]));
                Assert.Equal("pdf", (string)question["questionAttachmentFileList"].Single()["ext"]);
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 2, 15000), "the question sent is not listed");
            });
        }

        /// <summary>
        /// The page lists my question of the project's pack alone (not Q2 of another pack); 查看回复 of the answered one shows
        /// the answers by time and the answer's file, downloaded.
        /// </summary>
        [Fact]
        public void TheAnswerOfMyQuestionIsRead()
        {
            OnTheClarifyTab((space, clarify) =>
            {
                ObjectListView list = BiddingInfoTests.Named<ObjectListView>(View(clarify), "objectListView1");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() > 0 && Loaded(clarify), 15000), "my question not listed");
                Assert.Equal(new[] { "Q1" }, list.Objects.Cast<WELRITEC.QueryClarifyService.Model.Question>().Select(q => q.Id));
                List<string> messages = new List<string>();
                List<string> times = null;
                string shown = null;
                // The answer is downloaded when the project's folder has no copy from an earlier run.
                File.Delete(Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationProjectDataPath(), "009", "01", "RP1.pdf"));
                ProjectModules2Tests.Modal(() => Click(clarify, list), messages, () =>
                {
                    Form look = Application.OpenForms.OfType<WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions.FrmLookQuestion>().FirstOrDefault(f => f.Visible);
                    if (look == null)
                        return times != null;
                    // The answer's file, downloaded, stands in the window's PDF view.
                    Control pdf = (Control)typeof(WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions.FrmLookQuestion).GetField("PDFShow", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(look);
                    string file = (string)typeof(WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions.FrmLookQuestion).GetField("pdfFilePath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(look);
                    if (pdf == null || pdf.Parent == null || !File.Exists(file))
                        return false;
                    shown = File.ReadAllText(file);
                    times = BiddingInfoTests.All(look).Where(c => c.GetType().Name == "CtrlQestionReturnTime").Select(c => c.Tag).OfType<WELRITEC.QueryClarifyService.Model.ReplyInfo>().Select(r => r.ReplyTime).ToList();
                    look.Close();
                    return false;
                });
                Assert.Equal(new[] { "2024-05-03 10:00:00" }, times);
                Assert.Contains("交货地点为招标人仓库", shown);
            });
        }

        /// <summary>
        /// 澄清补遗: 发送回执 of a clarification shows the receipt made, sealed with the key (硬件CA盖章), sends it
        /// (the package uploaded, confirmClarificationReceiptComplete), the platform keeps it as the user's and the row
        /// reads 已回执.
        /// </summary>
        [Fact]
        public void AReceiptIsSentForAClarification()
        {
            _key.Plug(_key.BidderPfx);
            OnTheClarifyTab((space, clarify) =>
            {
                ObjectListView list = BiddingInfoTests.Named<ObjectListView>(View(clarify), "objectListView1");
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1, 15000), "my question not listed");
                // The list switched once the question list's load has ended (under Mono the abort of a load under way
                // shows its message, which the page holds back only in its Chinese Windows text).
                Assert.True(UiThread.PumpUntil(() => Loaded(clarify), 15000), "the question list's load does not end");
                UiThread.Raise(BiddingInfoTests.Named<Control>(clarify, "lblClarifySuspected"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => list.GetItemCount() == 1 && list.GetModelObject(0) is WELRITEC.QueryClarifyService.Model.ClarifyAddendum, 15000), "the clarification not listed");
                List<string> messages = new List<string>();
                bool sending = false, sealing = false, pinned = false, sent = false;
                ProjectModules2Tests.Modal(() => Click(clarify, list), messages, () =>
                {
                    Form look = Application.OpenForms.OfType<WELRITEC.QueryClarifyForPM.Views.Controls.FrmLookClarify>().FirstOrDefault(f => f.Visible);
                    foreach (Form notice in Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList()) { messages.Add(notice.Text); notice.Close(); }
                    Control submit = look == null ? null : BiddingInfoTests.All(look).FirstOrDefault(c => c.Name == "lblSubmit" && c.Visible && c.Enabled && c.FindForm() == look);
                    WELRITEC.PDFAndSign.CtrlSignShowPdf view = submit == null ? null : BiddingInfoTests.All(look).OfType<WELRITEC.PDFAndSign.CtrlSignShowPdf>().First(v => v.Contains(submit));
                    Form pin = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                    if (look != null && !sending && WELRITEC.QueryClarifyForPM.Common.Consts.PDFPreview != null && WELRITEC.QueryClarifyForPM.Common.Consts.PDFPreview.GetPageCount() > 0)
                    {
                        sending = true;
                        look.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(look, "lblSend"), "OnClick", EventArgs.Empty)));
                    }
                    else if (view != null && !sealing && view.PDFSignature.GetPDFIsOpenning() && BiddingInfoTests.Named<Control>(view, "lblCASign").Visible)
                    {
                        sealing = true;
                        look.BeginInvoke((Action)(() => UiThread.Raise(BiddingInfoTests.Named<Control>(view, "lblCASign"), "OnClick", EventArgs.Empty)));
                    }
                    else if (pin != null && !pinned)
                    {
                        pinned = true;
                        BiddingInfoTests.Named<TextBox>(pin, "txtPin").Text = SoftKeyFixture.Password;
                        pin.BeginInvoke((Action)(() => BiddingInfoTests.Named<Button>(pin, "btnOk").PerformClick()));
                    }
                    else if (view != null && sealing && !sent && view.PDFSignature.GetSignatureCount() > 0)
                    {
                        sent = true;
                        look.BeginInvoke((Action)(() => UiThread.Raise(submit, "OnClick", EventArgs.Empty)));
                    }
                    return sent && look == null && space.Collection("clarifyAddendumReceipts").Count > 0;
                });
                JObject receipt = space.Collection("clarifyAddendumReceipts").OfType<JObject>().Single();
                Assert.Equal(new[] { "C1", "bidder1", "pdf" }, new[] { (string)receipt["id"], (string)receipt["userName"], (string)receipt["recepitAttachmentFileList"].Single()["ext"] });
                // The row reads 已回执 without 刷新.
                int status = ((OLVColumn)View(clarify).GetType().GetField("olvStatus", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(View(clarify))).Index;
                Assert.True(UiThread.PumpUntil(() => list.GetItem(0).SubItems[status].Text == "已回执", 15000), "the row still reads " + list.GetItem(0).SubItems[status].Text);
            });
        }

        /// <summary>The page's list of questions or clarifications (it stands on the page once a list is loaded).</summary>
        private static Control View(Control clarify)
        {
            return (Control)typeof(FrmMain).GetField("ctrlQuestion", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(clarify);
        }

        /// <summary>A click on the first row's operation cell of the page's list, as the list raises it.</summary>
        private static void Click(Control clarify, ObjectListView list)
        {
            Control view = View(clarify);
            CellClickEventArgs click = new CellClickEventArgs();
            typeof(CellEventArgs).GetProperty("Item").SetValue(click, list.GetItem(0));
            typeof(CellEventArgs).GetProperty("ColumnIndex").SetValue(click, ((OLVColumn)view.GetType().GetField("olvOperation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view)).Index);
            view.BeginInvoke((Action)(() => view.GetType().GetMethod("objectListView1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { list, click })));
        }

        /// <summary>
        /// The project page of 009 (one pack, questions open until 2099) with its 澄清疑问 tab shown: my answered question Q1,
        /// Q2 of another pack, the tenderer's clarification C1 and the files of both.
        /// </summary>
        private static void OnTheClarifyTab(Action<PlatformWorkspace, FrmMain> body)
        {
            ProjectModules2Tests.OnTheProjectPage((space, main) =>
            {
                JArray files = new JArray();
                Func<string, string, JArray> file = (id, text) =>
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(Pdf + text);
                    File.WriteAllBytes(Path.Combine(space.Data, "files", id), bytes);
                    files.Add(new JObject { ["fileId"] = id, ["fileMD5"] = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(bytes).Select(b => b.ToString("x2"))) });
                    return new JArray(new JObject { ["id"] = id, ["name"] = id + ".pdf", ["ext"] = "pdf", ["fileType"] = "00", ["downloadUrl"] = space.Server.BaseUrl + "download?fileId=" + id });
                };
                Write(space, "supplierQuestions", new JArray(new JObject { ["id"] = "Q2", ["userName"] = "bidder1", ["tenderNoNumber"] = "009", ["stageIds"] = "S9-2", ["title"] = "第二标段的问题", ["createTime"] = "2024-05-04 09:00:00" }, new JObject
                {
                    ["id"] = "Q1", ["userName"] = "bidder1", ["tenderNoNumber"] = "009", ["stageIds"] = "S9-1", ["title"] = "交货地点", ["createTime"] = "2024-05-02 09:00:00", ["replyStatus"] = "01",
                    ["replyInfoList"] = new JArray(new JObject { ["replyTime"] = "2024-05-03 10:00:00", ["replyAttachmentFileList"] = file("RP1", "交货地点为招标人仓库") })
                }));
                Write(space, "clarifyAddenda", new JArray(new JObject
                {
                    ["id"] = "C1", ["tenderNoNumber"] = "009", ["title"] = "关于交货期的澄清", ["clarifyType"] = "01", ["createTime"] = "2024-05-03 09:00:00",
                    ["readStatus"] = "00", ["receiptStatus"] = "00", ["clarifyattachmentFileList"] = file("CF1", "关于交货期的澄清")
                }));
                Write(space, "files", files);
                TabPage page = null;
                Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "澄清疑问" && !t.IsDisposed)) != null, 30000), "no 澄清疑问 tab");
                ((TabControl)page.Parent).SelectedTab = page;
                FrmMain clarify = BiddingInfoTests.All(page).OfType<FrmMain>().Single();
                Func<bool> loaded = () => Loaded(clarify);
                // The page keeps the files it downloads in the project's folder of the machine: one found there is
                // not downloaded again, and under Mono a window not shown yet does not show it.
                string project = WELRITEC.QueryClarifyForPM.Common.Consts.Instance.GetLocalProjectPath() + "009";
                bool kept = Directory.Exists(project);
                try
                {
                    // The list the page loaded before the data above was written: loaded again.
                    Assert.True(UiThread.PumpUntil(loaded, 15000), "the first load does not end");
                    UiThread.Raise(BiddingInfoTests.Named<Control>(clarify, "lblRefresh"), "OnClick", EventArgs.Empty);
                    body(space, clarify);
                }
                finally
                {
                    UiThread.PumpUntil(loaded, 15000);
                    if (!kept)
                        try { Directory.Delete(project, true); } catch (IOException) { }
                }
            }, "projects", Projects);
        }

        /// <summary>
        /// 澄清回复's form of a letter whose stage is none of the project's packs opens, with no pack name.
        /// </summary>
        [Fact]
        public void TheReplyFormOfALetterOfAnotherStageOpens()
        {
            WELRITEC.ProjectService.Model.TenderProjectPacks kept = WELRITEC.QueryClarifyForPM.Common.Consts._tenderProjectPacks;
            WELRITEC.QueryClarifyForPM.Common.Consts._tenderProjectPacks = new WELRITEC.ProjectService.Model.TenderProjectPacks
            {
                TenderName = "办公设备采购",
                PackInfoList = new List<WELRITEC.ProjectService.Model.PackInfo> { new WELRITEC.ProjectService.Model.PackInfo { StageId = "S9-1", PackName = "第一标段" } }
            };
            try
            {
                UiThread.Run(() =>
                {
                    var letter = new WELRITEC.QueryClarifyService.Model.ClarifyLetter { Id = "L1", StageId = "S9-2" };
                    using (var form = new WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify.FrmInformationFillIn(letter))
                    {
                        form.GetType().GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                        Assert.Equal("办公设备采购", BiddingInfoTests.Named<Control>(form, "lblProjectName").Text);
                        Assert.Equal("", BiddingInfoTests.Named<Control>(form, "lblPackName").Text);
                    }
                });
            }
            finally
            {
                WELRITEC.QueryClarifyForPM.Common.Consts._tenderProjectPacks = kept;
            }
        }

        /// <summary>The page's last load of a list has ended.</summary>
        private static bool Loaded(FrmMain clarify)
        {
            System.Threading.Thread thread = (System.Threading.Thread)typeof(FrmMain).GetField("threadInit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(clarify);
            return thread != null && !thread.IsAlive;
        }

        private static void Write(PlatformWorkspace space, string collection, JArray items)
        {
            PlatformWorkspace.Write(Path.Combine(space.Data, collection + ".json"), items.ToString(), System.Text.Encoding.UTF8);
        }
    }
}
