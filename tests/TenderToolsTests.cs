using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify;
using Xunit;
using Tool = WELRITEC.GeneralFileMaker;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender side's document tools as the agency program starts them: the clarification letter made with the
    /// general file maker (181), started by 068's clarification screen from bin/utils/welritec_tywjzz with the start
    /// parameters the platform hands it.
    /// </summary>
    public class TenderToolsTests : IDisposable
    {
        private readonly AgencyMainTests _agency = new AgencyMainTests();
        private readonly string _userName = WELRITEC.BaseLibrary.Application.UserName;

        public void Dispose()
        {
            WELRITEC.BaseLibrary.Application.UserName = _userName;
            _agency.Dispose();
        }

        private object Call(string name, params object[] args)
        {
            return typeof(AgencyMainTests).GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(_agency, args);
        }

        private static object Tools(string name, params object[] args)
        {
            return typeof(GeneralFileMakerTests).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        private static T Shown<T>(Control parent) where T : Control
        {
            return (T)typeof(AgencyMainTests).GetMethod("Shown", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(typeof(T)).Invoke(null, new object[] { parent });
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        private static void Click(Control control)
        {
            UiThread.Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>
        /// The process this one started whose command line names the tool, or null (its pid and arguments).
        /// </summary>
        private static Tuple<int, string[]> StartedTool()
        {
            int self = Process.GetCurrentProcess().Id;
            foreach (string dir in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
            {
                try
                {
                    string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                    string[] args = File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0');
                    if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self.ToString()
                        && args.Any(a => a.Replace('\\', '/').EndsWith("utils/welritec_tywjzz/WELRITEC.GeneralFileMaker.exe")))
                        return Tuple.Create(int.Parse(Path.GetFileName(dir)), args);
                }
                catch (IOException) { }
            }
            return null;
        }

        /// <summary>
        /// A clarification of the project (its pack chosen, its title) saved, with IsStartGeneralFileMakingTool true its
        /// letter is made with the file tool: 使用工具制作澄清函 asks the platform for the start parameters and starts
        /// utils/welritec_tywjzz/WELRITEC.GeneralFileMaker.exe with them, waiting for it (the tool's process is ended
        /// here), then the screen goes back to the list. The tool started with those parameters (in this process) opens as
        /// the clarification's tool on its template with the project's values; 编辑, 完成, 上传 (是) upload the letter and
        /// confirm the clarification on the platform, which then waits for its audit.
        /// </summary>
        [Fact]
        public void TheClarificationScreenStartsTheFileToolWhichMakesAndUploadsTheLetter()
        {
            Call("WriteProjects");
            string data = _agency._env._data;
            JArray projects = JArray.Parse(File.ReadAllText(Path.Combine(data, "tenderProjects.json")));
            projects[0]["tenderProjectType"] = "01";
            File.WriteAllText(Path.Combine(data, "tenderProjects.json"), projects.ToString());
            File.WriteAllText(Path.Combine(data, "tenderProjectInfos.json"),
                "[{\"tenderNoNumber\":\"ZB-001\",\"tenderName\":\"测试项目1\",\"tenderNo\":\"ZB-001\",\"tenderer\":\"测试招标人\"}]");
            // The tool's finish page with its PDF control (as GeneralFileMakerTests), the clarification made with the tool.
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            PlatformWorkspace.Write(settings, File.ReadAllText(settings, Encoding.UTF8).Replace("<appSettings>",
                "<appSettings><add key=\"IsShowSign\" value=\"true\" /><add key=\"ShowPlatOrScanSign\" value=\"00\" /><add key=\"IsStartGeneralFileMakingTool\" value=\"true\" />"), Encoding.UTF8);
            MainProgramTests.Reload();
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));

            Tuple<int, string[]> started = null;
            bool backToList = false;
            Call("OnProjectPage", membership, new Action<Form, FrmProject>((host, project) =>
            {
                Click(Find(project, "llbClearQuestion"));
                FrmClarifyMain clarify = null;
                Assert.True(UiThread.PumpUntil(() => (clarify = Shown<FrmClarifyMain>(host)) != null, 20000), "the clarification page");
                UiThread.Raise(Find(clarify, "lblClirify"), "OnClick", EventArgs.Empty);
                CtrlClarificationList clarifications = null;
                Assert.True(UiThread.PumpUntil(() => (clarifications = Shown<CtrlClarificationList>(host)) != null, 20000), "the clarification list");
                Click(Find(clarifications, "btnPublish"));
                CtrlClarificationRule rule = null;
                Assert.True(UiThread.PumpUntil(() => (rule = Shown<CtrlClarificationRule>(host)) != null, 20000), "the clarification rule");
                MainProgramTests.Answer(() => ((Button)Find(rule, "btnAddPacks")).PerformClick(), () =>
                {
                    frmSelectPacks select = MainProgramTests.Open<frmSelectPacks>();
                    if (select == null)
                        return false;
                    ((ObjectListViewEx.ObjectListView)Find(select, "olvPacks")).Items[0].Checked = true;
                    ((Button)Find(select, "btnOK")).PerformClick();
                    return true;
                });
                Find(rule, "txtTitle").Text = "关于第一标段的澄清";
                FrmClarificationMain editor = Shown<FrmClarificationMain>(host);
                Click(Find(editor, "btnNext"));
                CtrlClarifiSubmission submission = null;
                Assert.True(UiThread.PumpUntil(() => (submission = Shown<CtrlClarifiSubmission>(editor)) != null, 20000), "the letter made with the file tool");
                // The screen waits for the tool's process: it is ended here once it is seen.
                Thread watcher = new Thread(() =>
                {
                    if (SpinWait.SpinUntil(() => (started = StartedTool()) != null, 30000))
                        Process.GetProcessById(started.Item1).Kill();
                }) { IsBackground = true };
                watcher.Start();
                Click((Control)MainProgramTests.Field(submission, "btnStartGeneralFileTool"));
                watcher.Join();
                backToList = UiThread.PumpUntil(() => editor.IsDisposed && Shown<CtrlClarificationList>(host) != null, 20000);
            }));
            Assert.True(started != null, "the tool's process was not started; open: " + UiThread.OpenWindows());
            Assert.True(backToList, "the clarification list after the tool");
            JObject clarification = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(data, "clarifications.json"))).Single();
            string startArgs = started.Item2.Last(a => a != "");
            Assert.Contains("generalFileType=42", startArgs);
            Assert.Contains("relationId=" + (string)clarification["clarificationId"], startArgs);

            // The account folder: an anonymous one (the guest fallback asks WMI, which Mono lacks).
            WELRITEC.BaseLibrary.Application.UserName = "guest_test";
            Tools("RunTool", startArgs, new Action<Tool.FrmMain>(frm =>
            {
                Assert.Equal("澄清公告制作工具", frm.Text);
                Tool.FrmSelTemplate page = frm.frmSelTemplate;
                UiThread.Raise(Find(page, "lblLocalTemplate"), "OnClick", EventArgs.Empty);
                UiThread.Raise((Control)Tools("Tile", page, "澄清公告"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(frm.frmPrjInfo.Visible, "the project information page");
                Assert.True(UiThread.PumpUntil(() => !Find(frm.frmPrjInfo, "asynchLoad").Visible, 10000), "the page's loading box");
                UiThread.Raise(Find(frm, "lblEdit"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => frm.frmEdit.Visible, 10000), "the edit page");
                UiThread.Raise(Find(frm, "lblFinish"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => frm.frmComplete.Visible && Tool.Common.Consts.PDFEditorForFinish != null, 20000), "the finish page's PDF");
                ((Button)Find(frm.frmComplete, "btnUploadBiddingFile")).PerformClick();
            }), new Action(() =>
            {
                Tools("Answer", "是否上传澄清公告", "btOk");
                Tools("Answer", "澄清公告文件上传成功", "btCancel");
            }));
            clarification = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(data, "clarifications.json"))).Single();
            Assert.Equal("00", (string)clarification["auditStatus"]);
            JObject file = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(data, "files.json"))).Single(f => (string)f["fileId"] == (string)clarification["fileId"]);
            Assert.Equal("generalFile_42", (string)file["fileType"]);
        }
    }
}
