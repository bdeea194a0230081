using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 中标候选人公示 (049) on a project's page, reached as ProjectModules4Tests does: export, objection.
    /// </summary>
    public class ProjectModules5Tests
    {
        private static readonly string Config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "WELRITEC.WinCandidatePublic.config");

        /// <summary>
        /// With its setting WinCandidatePublicExport 01, the tab's 导出 shows once the publicity's PDF (downloaded from the
        /// platform) is shown, and copies it, named after the publicity, into the folder chosen.
        /// </summary>
        [Fact]
        public void TheWinCandidateTabExportsThePublicitysPdfWhenItsSettingIsOn()
        {
            string kept = File.ReadAllText(Config);
            string folder = Path.Combine(Path.GetTempPath(), "s20b-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PlatformWorkspace.Write(Config, kept.Replace("key=\"WinCandidatePublicExport\" value=\"00\"", "key=\"WinCandidatePublicExport\" value=\"01\""), new System.Text.UTF8Encoding(false));
            ReloadSwitches();
            string said = null;
            try
            {
                OnTheProjectPage((ws, main) =>
                {
                    Directory.CreateDirectory(Path.Combine(ws.Data, "files"));
                    File.WriteAllText(Path.Combine(ws.Data, "files", "WCPDF"), "%PDF-1.4 publicity");
                    File.WriteAllText(Path.Combine(ws.Data, "files.json"), "[{\"fileId\":\"WCPDF\",\"fileName\":\"公示.pdf\",\"fileMD5\":\""
                        + Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(ws.Data, "files", "WCPDF")) + "\"}]");
                    File.WriteAllText(Path.Combine(ws.Data, "winCandidates.json"), "[{\"bulletinId\":\"WC5\",\"title\":\"家具采购中标候选人公示\",\"tenderNoNumber\":\"009\","
                        + "\"bulletinEndTime\":\"2099-01-01 00:00:00\",\"bulletinFileUrl\":\"" + ws.Server.BaseUrl + "download?fileId=WCPDF\"}]");
                    TabPage page = Tab(main, "中标候选人公示");
                    Label export = null;
                    Assert.True(UiThread.PumpUntil(() => (export = BiddingInfoTests.All(page).OfType<Label>().FirstOrDefault(l => l.Name == "lblExport" && !l.IsDisposed)) != null
                        && export.Visible && export.Enabled, 30000), "导出 not offered (" + (export == null ? "none" : export.Visible + "/" + export.Enabled) + "); the tab shows: "
                        + string.Join(" ", BiddingInfoTests.All(page).OfType<Label>().Where(l => l.Visible && l.Text.Length > 0).Select(l => l.Text)));
                    MainProgramTests.Answer(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(export, new object[] { EventArgs.Empty }),
                        () =>
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                            if (dialog == null) return false;
                            FolderBrowserDialog browser = (FolderBrowserDialog)typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm")
                                .GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                            typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(browser, folder);
                            ((Button)typeof(FolderBrowserDialog).GetField("okButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(browser)).PerformClick();
                            return true;
                        },
                        () =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                            if (box == null) return false;
                            said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                            box.Close();
                            return true;
                        });
                }, "winCandidates", "[]");
                Assert.Equal("已经成功为您导出了中标候选人公示，是否打开目录查看？", said);
                Assert.Equal("%PDF-1.4 publicity", File.ReadAllText(Path.Combine(folder, "家具采购中标候选人公示.pdf")));
            }
            finally
            {
                PlatformWorkspace.Write(Config, kept, new System.Text.UTF8Encoding(false));
                ReloadSwitches();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// 提出异议 beside the publicity opens 032's candidate objection form in the tab; with a pack chosen and its fields
        /// filled, 提交异议 opens the submission window, whose 提交 sends the objection (letter and package) to the platform
        /// with the form's question type; the tab says 提交成功.
        /// </summary>
        [Fact]
        public void TheWinCandidateTabRaisesAnObjectionForTheChosenPack()
        {
            const string candidates = "[{\"bulletinId\":\"WC6\",\"title\":\"家具采购中标候选人公示\",\"tenderNoNumber\":\"009\",\"bulletinEndTime\":\"2099-01-01 00:00:00\"}]";
            string said = null, open = null;
            try {
            OnTheProjectPage((ws, main) =>
            {
                TabPage page = Tab(main, "中标候选人公示");
                Control put = null;
                Assert.True(UiThread.PumpUntil(() => (put = BiddingInfoTests.All(page).FirstOrDefault(c => c.Name == "lblPutComplaint" && !c.IsDisposed)) != null && put.Visible, 30000), "no 提出异议; open: " + UiThread.OpenWindows());
                Click(put);
                Control form = null;
                Assert.True(UiThread.PumpUntil(() => (form = BiddingInfoTests.All(page).FirstOrDefault(c => c.GetType().Name == "CtrlSubmitComplaintForCandidate" && c.Visible)) != null, 20000), "the objection form is not shown");
                Click(BiddingInfoTests.Named<Control>(form, "lblChoosePack"));
                Control choose = null;
                Assert.True(UiThread.PumpUntil(() => (choose = BiddingInfoTests.All(form).FirstOrDefault(c => c.GetType().Name == "CtrlChoosePackInfo")) != null, 10000), "no pack choice");
                Click(BiddingInfoTests.Named<CheckBox>(choose, "cbCheckAll"));
                Click(BiddingInfoTests.Named<Control>(choose, "lblChoosePack"));
                string[] fields = { "tbxAddress", "福州市", "tbxLegalRepresentative", "张三", "tbxLegalPhone", "13800000000", "tbxLegalEmail", "a@b.cn",
                    "tbxContact", "李四", "tbxPhone", "13900000000", "tbxEmail", "c@d.cn", "tbxObjectionTitle", "对第一中标候选人的业绩异议", "tbxObjectionMatters", "业绩不实" };
                for (int i = 0; i < fields.Length; i += 2)
                    BiddingInfoTests.Named<TextBox>(form, fields[i]).Text = fields[i + 1];
                MainProgramTests.Answer(() => Click(BiddingInfoTests.Named<Control>(form, "lblSubmitObjection")),
                    () =>
                    {
                        Form submit = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmPutComplaintForCandidate");
                        open = UiThread.OpenWindows() + " / " + string.Join(" ", BiddingInfoTests.All(form).OfType<Control>().Where(c => c.GetType().Name == "CtrlPacksInfo").Select(c => c.Tag));
                        if (submit == null) return false;
                        BiddingInfoTests.Named<Button>(submit, "btnSubmit").PerformClick();
                        return true;
                    },
                    () =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                        if (box == null) return false;
                        said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.Close();
                        return true;
                    });
                Newtonsoft.Json.Linq.JObject sent = ws.Collection("complaints").OfType<Newtonsoft.Json.Linq.JObject>().Single();
                Assert.Equal("对第一中标候选人的业绩异议", (string)sent["title"]);
                Assert.Equal("S9-1", (string)sent["stageIds"]);
                Assert.Equal("01", (string)sent["objectionType"]);
            }, "winCandidates", candidates);
            } catch (Exception e) { throw new Exception(open, e); }
            Assert.Equal("提交成功", said);
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>049's switches are read once into its Consts: read them again.</summary>
        private static void ReloadSwitches()
        {
            Assembly module = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "WELRITEC.WinCandidatePublic")
                ?? Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.WinCandidatePublic.dll"));
            Type consts = module.GetType("WELRITEC.WinCandidatePublic.Common.Consts");
            consts.GetMethod("NewConfigFileClass").Invoke(consts.GetProperty("Instance").GetValue(null), null);
        }

        private static TabPage Tab(Form main, string text)
        {
            return (TabPage)typeof(ProjectModules3Tests).GetMethod("Tab", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { main, text });
        }

        /// <summary>
        /// 049's list thread (the static FrmMain.thr) reports to its window by Invoke until it ends: in the program the
        /// window outlives it; here the window's thread ends with the test, so the test waits for it first (an Invoke to
        /// an ended thread never returns, and the test domain's unload then hangs on that thread).
        /// </summary>
        private static bool ListThreadEnded()
        {
            Type frm = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("WELRITEC.WinCandidatePublic.View.FrmMain")).FirstOrDefault(t => t != null);
            return frm == null || !(frm.GetField("thr", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) is System.Threading.Thread list) || !list.IsAlive;
        }

        /// <summary>
        /// Pumps until the page's loads have ended: 049's list thread, and 122's bid-status load, whose worker invokes on
        /// the page twice more in its finally right after it clears isIniting (hence a second of quiet after that). A
        /// finally block is not aborted, so a worker left there in Invoke also holds the domain's unload.
        /// </summary>
        internal static bool UntilThePagesLoadsEnd(Form main)
        {
            FieldInfo initing = typeof(WELRITEC.BidResponseV2.View.FrmMain).GetField("isIniting", BindingFlags.Instance | BindingFlags.NonPublic);
            DateTime quiet = DateTime.MaxValue;
            return UiThread.PumpUntil(() =>
            {
                bool busy = !ListThreadEnded() || BiddingInfoTests.All(main).OfType<WELRITEC.BidResponseV2.View.FrmMain>().Any(f => (bool)initing.GetValue(f));
                if (busy)
                    quiet = DateTime.MaxValue;
                else if (quiet == DateTime.MaxValue)
                    quiet = DateTime.Now;
                return !busy && DateTime.Now - quiet > TimeSpan.FromSeconds(1);
            }, 30000);
        }

        private static void OnTheProjectPage(Action<PlatformWorkspace, Form> body, params string[] more)
        {
            MethodInfo open = typeof(ProjectModules4Tests).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == "OnTheProjectPage" && m.GetParameters().Length == 2);
            try
            {
                open.Invoke(null, new object[] { (Action<PlatformWorkspace, Form>)((ws, main) =>
                {
                    bool done = false;
                    try
                    {
                        body(ws, main);
                        done = true;
                    }
                    finally
                    {
                        bool ended = UntilThePagesLoadsEnd(main);
                        if (done)
                            Assert.True(ended, "the page's loads (049's list thread FrmMain.thr, 122's bid status) still running");
                    }
                }), more });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
