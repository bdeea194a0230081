using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.ZBGJMain;
using WELRITEC.ZBGJMain.Controls;
using WELRITEC.ZBGJMain.Views;
using Xunit;
using Application = System.Windows.Forms.Application;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The agency-side main program (180) as it starts and runs, against the stand-in server and work folder of
    /// MainProgramTests' set-up: agent1 holds the agency role (roleCode 11), bidder1 does not.
    /// </summary>
    public class AgencyMainTests : IDisposable
    {
        /// <summary>The DSOFramer class the start checks for (an installed machine has it registered).</summary>
        private const string DsoFramerClass = @"CLSID\{00460182-9E5E-11d5-B7C8-B8269041DD57}";

        internal readonly MainProgramTests _env = new MainProgramTests();
        private readonly bool _registered;

        public AgencyMainTests()
        {
            // The bulletin's window (191) converts into %TEMP%, which Windows always sets (the README's starts set it too).
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            File.WriteAllText(Path.Combine(_env._data, "users.json"),
                "[{\"userName\":\"agent1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"agent1\"}," +
                "\"orgInfo\":{\"orgName\":\"测试招标代理公司\"},\"user\":{\"id\":\"u1\",\"userName\":\"agent1\"}," +
                "\"org\":{\"id\":\"org1\"},\"rolList\":[{\"id\":\"r11\",\"roleCode\":\"11\",\"roleName\":\"代理机构\"}]}," +
                "{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\"}," +
                "\"orgInfo\":{\"orgName\":\"测试投标单位\"},\"user\":{\"id\":\"u2\",\"userName\":\"bidder1\"}," +
                "\"org\":{\"id\":\"org2\"},\"rolList\":[{\"id\":\"r21\",\"roleCode\":\"21\",\"roleName\":\"投标人\"}]}]");
            M.SetCloseAction("Exit");
            if (Registry.ClassesRoot.OpenSubKey(DsoFramerClass) == null)
            {
                Registry.ClassesRoot.CreateSubKey(DsoFramerClass).Close();
                _registered = true;
            }
        }

        public void Dispose()
        {
            if (_registered)
                Registry.ClassesRoot.DeleteSubKeyTree(DsoFramerClass);
            _env.Dispose();
        }

        /// <summary>
        /// The main window's tools (Tools.xml): each is in the program folder under the lower-cased name the window starts
        /// it by, and each shows its icon.
        /// </summary>
        [Fact]
        public void EachToolIsThereUnderTheNameTheMainWindowStartsItByAndShowsItsIcon()
        {
            typeof(FrmMainHN).GetMethod("LoadTools", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            System.Collections.Generic.List<WELRITEC.BaseModel.ZBGJToolModel> tools = (System.Collections.Generic.List<WELRITEC.BaseModel.ZBGJToolModel>)M.Field(typeof(FrmMainHN), "toolList");
            Assert.Equal(new[] { "招标文件制作", "资格预审文件制作", "采购文件制作", "素材知识库", "文件知识库", "环境检测" }, tools.Select(t => t.ToolName));
            string folder = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath();
            Assert.All(tools, t => Assert.True(File.Exists(folder + Path.DirectorySeparatorChar + Path.Combine(t.ToolPath, t.ToolFile)), t.ToolFile));
            UiThread.Run(() => Assert.All(tools, t =>
            {
                using (CtrlToolsItem item = new CtrlToolsItem(t))
                    Assert.NotNull(item.Controls.OfType<PictureBox>().Single().Image);
            }));
        }

        internal static void KillUpdater()
        {
            System.Diagnostics.Process updater = (System.Diagnostics.Process)M.Field(typeof(FrmMainHN), "AppUpdateProcess");
            if (updater != null && !updater.HasExited)
                updater.Kill();
        }

        private static MethodInfo ProgramMethod(string name)
        {
            return typeof(FrmMainHN).Assembly.GetType("WELRITEC.ZBGJMain.Program").GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic);
        }

        /// <summary>
        /// The start as Program.Main runs it: the licence dialog refuses and OK goes on, the log-in window takes
        /// agent1's account, the agency role is made the token's role and the main window shows the account.
        /// An account without the agency role saved for automatic log-in is refused: the start's log-in ends
        /// without a main window.
        /// </summary>
        [Fact]
        public void StartLogsTheAgencyInAndRefusesAnAccountWithoutTheAgencyRole()
        {
            string header = null;
            bool refusedOpened = false;
            UiThread.Run(() =>
            {
                M.Answer(() => ProgramMethod("Main").Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = M.Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)M.Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        FrmLoginToGALVOBEX login = M.Open<FrmLoginToGALVOBEX>();
                        if (login == null)
                            return false;
                        ((ComboBox)M.Field(login, "CbAccount")).Text = "agent1";
                        ((TextBox)M.Field(login, "TbPassword")).Text = "p1";
                        ((Button)M.Field(login, "BtnLogin")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        FrmMainHN window = M.Open<FrmMainHN>();
                        if (window == null)
                            return false;
                        UiThread.Pump(500);
                        header = ((SkinForm.Controls.Ctrl_Label)M.Field(window, "ctrllblName")).Text;
                        window.Close();
                        return true;
                    });
                KillUpdater();

                Assert.True(new Membership().NoFormLogin("bidder1", "p1"));
                Timer watch = new Timer { Interval = 200 };
                watch.Tick += (sender, e) =>
                {
                    FrmMainHN opened = M.Open<FrmMainHN>();
                    if (opened != null)
                    {
                        refusedOpened = true;
                        opened.Close();
                    }
                };
                watch.Start();
                ProgramMethod("AutoLogon").Invoke(null, new object[] { WELRITEC.ZBGJMain.Common.Consts.MembershipApp });
                watch.Dispose();
                KillUpdater();
            });
            Assert.Equal("agent1", header);
            JArray tokens = JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "tokens.json")));
            Assert.Contains(tokens, t => (string)t["userName"] == "agent1" && (string)t["roleId"] == "r11");
            Assert.False(refusedOpened);
        }

        /// <summary>
        /// After the start's log-in (the log-in window), 采购文件制作 starts 167 from the program folder for a
        /// procurement document with the account's token, once: a click elsewhere while the tool starts is not the tile's.
        /// </summary>
        [Fact]
        public void ProcurementToolStartsTheMakerForProcurementWithTheAccount()
        {
            System.Collections.Generic.List<string[]> started = new System.Collections.Generic.List<string[]>();
            UiThread.Run(() => M.Answer(() => ProgramMethod("Main").Invoke(null, new object[] { new string[0] }),
                () =>
                {
                    License.FrmLicense licence = M.Open<License.FrmLicense>();
                    if (licence == null)
                        return false;
                    ((Button)M.Find(licence, "btnOk")).PerformClick();
                    return true;
                },
                () =>
                {
                    FrmLoginToGALVOBEX login = M.Open<FrmLoginToGALVOBEX>();
                    if (login == null)
                        return false;
                    ((ComboBox)M.Field(login, "CbAccount")).Text = "agent1";
                    ((TextBox)M.Field(login, "TbPassword")).Text = "p1";
                    ((Button)M.Field(login, "BtnLogin")).PerformClick();
                    return true;
                },
                () =>
                {
                    FrmMainHN window = M.Open<FrmMainHN>();
                    if (window == null)
                        return false;
                    int self = System.Diagnostics.Process.GetCurrentProcess().Id;
                    Control tile = M.Find(window, "采购文件制作");
                    System.Drawing.Point at = tile.PointToScreen(new System.Drawing.Point(tile.Width / 2, 30));
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                        string.Format("mousemove --sync {0} {1} click 1 sleep 1 mousemove --sync 1 1 click 1", at.X, at.Y)) { UseShellExecute = false });
                    UiThread.Pump(4000);
                    foreach (string dir in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
                    {
                        try
                        {
                            string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                            string[] args = File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0');
                            if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self.ToString() && args.Any(a => a.EndsWith("welritec.biddingfilemaker.exe")))
                            {
                                started.Add(args);
                                System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(dir))).Kill();
                            }
                        }
                        catch (IOException) { }
                    }
                    window.Close();
                    return true;
                }));
            KillUpdater();
            string line = string.Join(" ", Assert.Single(started));
            string token = line.Split('&').Single(a => a.StartsWith("accessToken=")).Substring("accessToken=".Length);
            Assert.Contains(JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "tokens.json"))), t => (string)t["userName"] == "agent1" && (string)t["accessToken"] == token);
            Assert.Contains("&tenderProjectType=02", line);
        }

        /// <summary>
        /// Closing the main window with no close action stored asks; "minimise" (not recorded) keeps the window.
        /// </summary>
        [Fact]
        public void CloseAnsweredWithMinimiseKeepsTheMainWindow()
        {
            bool asked = false, kept = false;
            UiThread.Run(() => M.Answer(() => ProgramMethod("Main").Invoke(null, new object[] { new string[0] }),
                () =>
                {
                    License.FrmLicense licence = M.Open<License.FrmLicense>();
                    if (licence == null)
                        return false;
                    ((Button)M.Find(licence, "btnOk")).PerformClick();
                    return true;
                },
                () =>
                {
                    FrmLoginToGALVOBEX login = M.Open<FrmLoginToGALVOBEX>();
                    if (login == null)
                        return false;
                    ((ComboBox)M.Field(login, "CbAccount")).Text = "agent1";
                    ((TextBox)M.Field(login, "TbPassword")).Text = "p1";
                    ((Button)M.Field(login, "BtnLogin")).PerformClick();
                    return true;
                },
                () =>
                {
                    FrmMainHN window = M.Open<FrmMainHN>();
                    if (window == null || asked)
                        return false;
                    asked = true;
                    M.SetCloseAction("None");
                    M.Answer(window.Close, () =>
                    {
                        WELRITEC.MainV3.FrmCloseOption ask = M.Open<WELRITEC.MainV3.FrmCloseOption>();
                        if (ask == null)
                            return false;
                        ((RadioButton)M.Find(ask, "rbtMin")).Checked = true;
                        ((Button)M.Find(ask, "btnOK")).PerformClick();
                        return true;
                    });
                    kept = !window.IsDisposed;
                    M.SetCloseAction("Exit");
                    if (!window.IsDisposed)
                        window.Close();
                    return true;
                }));
            KillUpdater();
            Assert.True(kept);
        }

        /// <summary>
        /// Project management as the agency program's navigation window opens it (FrmProjectMain with the log-in and
        /// its project panel): the menu of Config/ModuleNavigation.xml that the platform's getMenu grants, its
        /// 项目管理 item opened, the org's tender projects listed page by page and searched by tender number (another
        /// org's project is not listed).
        /// </summary>
        [Fact]
        public void ProjectManagementListsTheOrgsTenderProjectsPageByPage()
        {
            File.WriteAllText(Path.Combine(_env._data, "menus.json"),
                "[{\"path\":\"biddingProject\",\"name\":\"招投标项目管理\",\"children\":[{\"path\":\"projectManage\",\"name\":\"项目管理\"}]}]");
            JArray projects = new JArray();
            for (int i = 1; i <= 12; i++)
                projects.Add(new JObject { ["id"] = "T" + i, ["orgId"] = "org1", ["tenderNo"] = "ZB-" + i.ToString("D3"), ["tenderName"] = "项目" + i, ["tenderMethod"] = "00" });
            projects.Add(new JObject { ["id"] = "X1", ["orgId"] = "org2", ["tenderNo"] = "ZB-001-X", ["tenderName"] = "其他单位的项目" });
            File.WriteAllText(Path.Combine(_env._data, "tenderProjects.json"), projects.ToString());
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));

            int firstPage = 0, secondPage = 0, found = 0, records = 0;
            UiThread.Run(() =>
            {
                Form host = new Form { Width = 1200, Height = 700 };
                Comm.Controls.VCL.PanelEx panel = new Comm.Controls.VCL.PanelEx { Dock = DockStyle.Fill };
                host.Controls.Add(panel);
                WELRITEC.ProjectManage.FrmMainControl.Manager.EmbedControl(new FrmProjectMain(membership, panel, false, true), panel);
                host.Show();
                try
                {
                    FrmBiddingProjectManage list = null;
                    Assert.True(UiThread.PumpUntil(() => (list = host.Controls.Find("pnlContent", true)
                        .SelectMany(c => c.Controls.OfType<FrmBiddingProjectManage>()).FirstOrDefault()) != null, 20000));
                    ObjectListView olv = (ObjectListView)M.Find(list, "olvProjectList");
                    CtrlPage page = (CtrlPage)M.Find(list, "ctrlPage");
                    Assert.True(UiThread.PumpUntil(() => olv.GetItemCount() > 0, 20000));
                    firstPage = olv.GetItemCount();
                    records = page.RecordCount;
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(page.Controls.Find("lnk下一页", true)[0], new object[] { new LinkLabelLinkClickedEventArgs(null) });
                    UiThread.Pump(300);
                    secondPage = olv.GetItemCount();
                    M.Find(list, "txtTenderNo").Text = "01";
                    UiThread.Raise(M.Find(list, "btnSearch"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    UiThread.Pump(300);
                    found = olv.GetItemCount();
                }
                finally
                {
                    host.Close();
                }
            });
            Assert.Equal(10, firstPage);
            Assert.Equal(12, records);
            Assert.Equal(2, secondPage);
            Assert.Equal(4, found);
        }

        /// <summary>
        /// The org's tender projects (T1, opening today, with two packs and its drive: the tender stage open at its
        /// bulletin step; T2), another org's project, agent1's to-do tasks and another user's, the menu of project
        /// management and the to-do list, a bidder's question on T1.
        /// </summary>
        private void WriteProjects()
        {
            File.WriteAllText(Path.Combine(_env._data, "menus.json"),
                "[{\"path\":\"biddingProject\",\"name\":\"招投标项目管理\",\"children\":[{\"path\":\"projectManage\",\"name\":\"项目管理\"}]}," +
                "{\"path\":\"todoList\",\"name\":\"待办事项\",\"children\":[{\"path\":\"myTodoList\",\"name\":\"我的待办\"}]}]");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            File.WriteAllText(Path.Combine(_env._data, "tenderProjects.json"), new JArray(
                new JObject { ["id"] = "T1", ["orgId"] = "org1", ["tenderNo"] = "ZB-001", ["tenderName"] = "测试项目1", ["tenderMethod"] = "00", ["qualificationMethod"] = "01", ["openBidStartTime"] = today + " 09:30:00" },
                new JObject { ["id"] = "T2", ["orgId"] = "org1", ["tenderNo"] = "ZB-002", ["tenderName"] = "测试项目2", ["tenderMethod"] = "00", ["qualificationMethod"] = "01" },
                new JObject { ["id"] = "X1", ["orgId"] = "org2", ["tenderNo"] = "ZB-X01", ["tenderName"] = "其他单位的项目", ["openBidStartTime"] = today + " 10:00:00" }).ToString());
            File.WriteAllText(Path.Combine(_env._data, "packages.json"), new JArray(
                new JObject { ["packId"] = "P1", ["packNo"] = "ZB-001-01", ["packName"] = "第一标段", ["tenderId"] = "T1", ["stageId"] = "S1" },
                new JObject { ["packId"] = "P2", ["packNo"] = "ZB-001-02", ["packName"] = "第二标段", ["tenderId"] = "T1", ["stageId"] = "S2" }).ToString());
            JArray mains = new JArray(new[] { "招标", "投标", "开标", "评标", "定标" }.Select((name, i) =>
                new JObject { ["mainId"] = "M" + (i + 1), ["taskNo"] = "0" + (i + 1), ["taskName"] = name, ["isOpen"] = i == 0 ? "01" : "00" }));
            JObject steps = new JObject { ["M1"] = new JArray(new JObject { ["taskName"] = "招标公告", ["processStatus"] = "01", ["stageId"] = "S1", ["stageType"] = "00" }) };
            for (int i = 2; i <= 5; i++)
                steps["M" + i] = new JArray();
            File.WriteAllText(Path.Combine(_env._data, "projectDrives.json"), new JArray(new JObject
            {
                ["packId"] = "P1", ["qualificationMethod"] = "01", ["mainBidtProjectDriverDriveProjectPackVoList"] = mains, ["projectDriveListMap"] = steps
            }).ToString());
            File.WriteAllText(Path.Combine(_env._data, "ruTasks.json"), new JArray(
                new JObject { ["userName"] = "agent1", ["tenderId"] = "T1", ["tenderNo"] = "ZB-001", ["tenderName"] = "测试项目1", ["processName"] = "招标公告审核" },
                new JObject { ["userName"] = "agent1", ["tenderId"] = "T2", ["tenderNo"] = "ZB-002", ["tenderName"] = "测试项目2", ["processName"] = "立项" },
                new JObject { ["userName"] = "bidder1", ["tenderId"] = "X1", ["tenderNo"] = "ZB-X01", ["tenderName"] = "其他单位的项目", ["processName"] = "立项" }).ToString());
            File.WriteAllText(Path.Combine(_env._data, "clarificationQuestions.json"), new JArray(new JObject
            {
                ["tenderId"] = "T1", ["questionId"] = "Q1", ["questionDetailId"] = "QD1", ["questionDescribe"] = "工期能否顺延？",
                ["supplierName"] = "测试投标单位", ["packNos"] = "ZB-001-01", ["questionStatus"] = "00", ["replyNumber"] = "0"
            }).ToString());
        }

        /// <summary>
        /// Clicks the operation of a row as the user does: where the operation column (the last) draws the flag.
        /// </summary>
        private static void ClickOperation(ObjectListView olv, int row, OperateTypeEnum operation)
        {
            System.Drawing.Rectangle cell = olv.GetCellBounds(olv.GetItem(row), olv.Columns.Count - 1);
            int y = cell.Y + cell.Height / 2;
            for (int x = cell.X; x < cell.Right; x += 2)
            {
                if (Equals(olv.OlvHitTest(x, y).UserData, operation))
                {
                    foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                        UiThread.Raise(olv, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                    return;
                }
            }
            throw new InvalidOperationException("no " + operation + " on row " + row);
        }

        private static void Click(Control button)
        {
            UiThread.Raise(button, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        private static T Shown<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(new[] { Shown<T>(c) })).OfType<T>().FirstOrDefault(c => c.Visible);
        }

        /// <summary>
        /// The navigation window as its code opens it after the log-in: the home page lists the org's projects and the
        /// account's to-do tasks (not another user's) and marks today's opening in the calendar; the to-do list's "more"
        /// opens project management at the to-do list, whose 立项 task shows its project.
        /// </summary>
        [Fact]
        public void NavigationWindowShowsTheTasksAndOpeningsAndItsToDoListOpensATask()
        {
            WriteProjects();
            Assert.True(new Membership().NoFormLogin("agent1", "p1"));
            int projects = 0, tasks = 0, listed = 0;
            string opening = null, detail = null;
            UiThread.Run(() =>
            {
                FrmMaster master = new FrmMaster();
                master.Show();
                try
                {
                    Control pnlMain = (Control)M.Field(master, "pnlMain");
                    FrmHomePage home = null;
                    Assert.True(UiThread.PumpUntil(() => (home = Shown<FrmHomePage>(pnlMain)) != null, 20000));
                    ObjectListView projectList = (ObjectListView)M.Field(home._taskToDoList, "olvProjectList");
                    ObjectListView taskList = (ObjectListView)M.Field(home._ctrlTaskToDoList, "olvProjectList");
                    UiThread.PumpUntil(() => projectList.GetItemCount() > 0 && taskList.GetItemCount() > 0, 20000);
                    projects = projectList.GetItemCount();
                    tasks = taskList.GetItemCount();
                    CtrlDay today = AllControls(home).OfType<CtrlDay>().FirstOrDefault(d => d._Day == DateTime.Now.Day.ToString() && d._Number != "");
                    opening = today == null ? null : today._Number;

                    Click((Control)M.Field(home._ctrlTaskToDoList, "lblAllTask"));
                    FrmTodoListManage todoList = null;
                    Assert.True(UiThread.PumpUntil(() => (todoList = Shown<FrmTodoListManage>(pnlMain)) != null, 20000));
                    ObjectListView olv = (ObjectListView)M.Field(todoList, "olvTodoList");
                    UiThread.PumpUntil(() => olv.GetItemCount() > 0, 20000);
                    listed = olv.GetItemCount();
                    int row = Enumerable.Range(0, listed).First(i => ((RuTask)olv.GetModelObject(i)).ProcessName == "立项");
                    M.Answer(() => ClickOperation(olv, row, OperateTypeEnum.Enter), () =>
                    {
                        FrmShowTodoTask task = M.Open<FrmShowTodoTask>();
                        if (task == null)
                            return false;
                        detail = M.Find(task, "lblInfo").Text;
                        task.Close();
                        return true;
                    });
                }
                finally
                {
                    master.Close();
                    System.Diagnostics.Process updater = (System.Diagnostics.Process)M.Field(typeof(FrmMaster), "AppUpdateProcess");
                    if (updater != null && !updater.HasExited)
                        updater.Kill();
                }
            });
            Assert.Equal(2, projects);
            Assert.Equal(2, tasks);
            Assert.Equal("开标1", opening);
            Assert.Equal(2, listed);
            Assert.Contains("ZB-002", detail);
        }

        /// <summary>
        /// Project management as the navigation window opens it, with the log-in and its project panel; the project ZB-001
        /// entered from the project list ("[进入]"). Runs the body with the project page, then closes all.
        /// </summary>
        private static void OnProjectPage(Membership membership, Action<Form, FrmProject> body)
        {
            UiThread.Run(() =>
            {
                Form host = new Form { Width = 1300, Height = 800 };
                Comm.Controls.VCL.PanelEx panel = new Comm.Controls.VCL.PanelEx { Dock = DockStyle.Fill };
                host.Controls.Add(panel);
                // The pack is a static of the program: left from an earlier test, the wait below would pass before this
                // page's pack list came, whose late step then took the page from under the next screens.
                Constants.packInfo = null;
                WELRITEC.ProjectManage.FrmMainControl.Manager.EmbedControl(new FrmProjectMain(membership, panel, false, true), panel);
                host.Show();
                try
                {
                    FrmBiddingProjectManage list = null;
                    Assert.True(UiThread.PumpUntil(() => (list = Shown<FrmBiddingProjectManage>(panel)) != null, 20000));
                    ObjectListView olv = (ObjectListView)M.Find(list, "olvProjectList");
                    Assert.True(UiThread.PumpUntil(() => olv.GetItemCount() > 0, 20000));
                    ClickOperation(olv, Enumerable.Range(0, olv.GetItemCount()).First(i => ((TenderProjectInfo)olv.GetModelObject(i)).TenderNo == "ZB-001"), OperateTypeEnum.Enter);
                    FrmProject project = null;
                    Assert.True(UiThread.PumpUntil(() => (project = Shown<FrmProject>(panel)) != null && Constants.packInfo != null && Constants.packInfo.PackId == "P1", 20000));
                    body(host, project);
                }
                finally
                {
                    host.Close();
                    // The bulletin's PDF control is shared by the screens (a static of the program): it belongs to
                    // this test's UI thread, which ends here.
                    if (Constants.PdfContainerBulletin != null)
                        Constants.PdfContainerBulletin.Control.Dispose();
                    Constants.PdfContainerBulletin = null;
                }
            });
        }

        /// <summary>
        /// Confirms the question the action asks (FrmMessage, OK).
        /// </summary>
        private static void Confirm(Action action)
        {
            M.Answer(action, () =>
            {
                FrmMessage question = M.Open<FrmMessage>();
                if (question == null)
                    return false;
                ((Button)M.Find(question, "btOk")).PerformClick();
                return true;
            });
        }

        /// <summary>
        /// A bulletin written from its template and submitted: the project page's exception handling, a new change
        /// bulletin for the first pack, saved, then made from ChangeBulletin.doc with the project's name and number in
        /// its bookmarks, uploaded as a PDF and submitted (the platform publishes it).
        /// </summary>
        [Fact]
        public void ChangeBulletinIsWrittenFromItsTemplateAndSubmitted()
        {
            WriteProjects();
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            string document = null;
            OnProjectPage(membership, (host, project) =>
            {
                Click(M.Find(project, "llbExceptionHandling"));
                FrmChangeBulletinList changes = null;
                Assert.True(UiThread.PumpUntil(() => (changes = Shown<FrmChangeBulletinList>(host)) != null, 20000));
                Click(M.Find(changes, "btnNew"));
                FrmChangeBulletinMain editor = null;
                CheckedListBox packs = null;
                Assert.True(UiThread.PumpUntil(() => (editor = Shown<FrmChangeBulletinMain>(host)) != null && (packs = (CheckedListBox)M.Find(editor, "clbPacks")).Items.Count == 2, 20000));
                M.Find(editor, "txtTitle").Text = "关于测试项目1的变更公告";
                M.Find(editor, "txtContent").Text = "开标时间顺延";
                packs.SetItemChecked(0, true);
                Click(M.Find(editor, "btnNext"));
                string pdf = null;
                Assert.True(UiThread.PumpUntil(() => Constants.changeBulletinId != "" && File.Exists(pdf = Path.Combine(Constants.EditPath, Constants.changeBulletinId + ".pdf")), 20000));
                document = new Aspose.Words.Document(Path.Combine(Constants.EditPath, "ChangeBulletin.doc")).Range.Text;
                Confirm(() => Click(M.Find(editor, "btnSubmit")));
                Assert.True(UiThread.PumpUntil(() => editor.IsDisposed, 20000));
            });
            JObject bulletin = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "changeBulletins.json"))).Single();
            Assert.Contains("测试项目1", document);
            Assert.Contains("ZB-001", document);
            Assert.Equal("关于测试项目1的变更公告", (string)bulletin["title"]);
            Assert.Equal(new[] { "P1" }, bulletin["packInfo"].Select(p => (string)p["packId"]));
            Assert.Equal("01", (string)bulletin["auditStatus"]);
            Assert.Contains(JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "files.json"))),
                f => (string)f["bizId"] == (string)bulletin["changeBulletinId"] && (string)f["fileType"] == "changeBulletinContent" && (string)f["extend"] == "pdf");
        }

        /// <summary>
        /// Clarifications on the project page: a bidder's question answered, then a clarification for a pack chosen in
        /// the pack dialog written from Clarification.doc and sent.
        /// </summary>
        [Fact]
        public void ClarificationIsWrittenAndSentAndABiddersQuestionAnswered()
        {
            WriteProjects();
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            OnProjectPage(membership, (host, project) =>
            {
                Click(M.Find(project, "llbClearQuestion"));
                CtrlQuestionList questions = null;
                Assert.True(UiThread.PumpUntil(() => (questions = Shown<CtrlQuestionList>(host)) != null, 20000));
                ObjectListView olv = (ObjectListView)M.Find(questions, "olvQuestionList");
                Assert.True(UiThread.PumpUntil(() => olv.GetItemCount() == 1, 20000));
                ClickOperation(olv, 0, OperateTypeEnum.Edit);
                CtrlReplyBulletin reply = Shown<CtrlReplyBulletin>(host);
                Click(M.Find(reply, "btnSubmit"));

                FrmClarifyMain clarify = Shown<FrmClarifyMain>(host);
                UiThread.Raise(M.Find(clarify, "lblClirify"), "OnClick", EventArgs.Empty);
                CtrlClarificationList clarifications = null;
                Assert.True(UiThread.PumpUntil(() => (clarifications = Shown<CtrlClarificationList>(host)) != null, 20000));
                Click(M.Find(clarifications, "btnPublish"));
                CtrlClarificationRule rule = null;
                Assert.True(UiThread.PumpUntil(() => (rule = Shown<CtrlClarificationRule>(host)) != null, 20000));
                M.Answer(() => ((Button)M.Find(rule, "btnAddPacks")).PerformClick(), () =>
                {
                    frmSelectPacks select = M.Open<frmSelectPacks>();
                    if (select == null)
                        return false;
                    ((ObjectListView)M.Find(select, "olvPacks")).Items[1].Checked = true;
                    ((Button)M.Find(select, "btnOK")).PerformClick();
                    return true;
                });
                M.Find(rule, "txtTitle").Text = "关于第二标段的澄清";
                FrmClarificationMain editor = Shown<FrmClarificationMain>(host);
                Click(M.Find(editor, "btnNext"));
                Assert.True(UiThread.PumpUntil(() => Shown<CtrlEditBulletin>(editor) != null && File.Exists(Path.Combine(Constants.EditPath, Constants.changeBulletinId + ".pdf")), 20000));
                Confirm(() => Click(M.Find(editor, "btnSubmit")));
                Assert.True(UiThread.PumpUntil(() => editor.IsDisposed, 20000));
            });
            JObject question = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "clarificationQuestions.json"))).Single();
            JObject clarification = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "clarifications.json"))).Single();
            Assert.Equal("01", (string)question["questionStatus"]);
            Assert.Equal("关于第二标段的澄清", (string)clarification["clarificationTitle"]);
            Assert.Equal(new[] { "P2" }, clarification["packInfoVoList"].Select(p => (string)p["packId"]));
            Assert.Equal("01", (string)clarification["useStatus"]);
            Assert.Contains(JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "files.json"))),
                f => (string)f["bizId"] == (string)clarification["clarificationId"] && (string)f["fileType"] == "clarification_content" && (string)f["extend"] == "pdf");
        }

        /// <summary>
        /// A project registered with packs through project management's 项目登记 (the wizard MasterForm.FrmMaster):
        /// its type, basic information, organisations, one material (a first one deleted), the choice to split it into packs and one pack
        /// with that material, then the preview and 提交. The platform holds the org's new project sent for audit, with
        /// its organisations, material and pack.
        /// </summary>
        [Fact]
        public void ProjectRegistrationCreatesAProjectWithPacksAndSubmitsIt()
        {
            File.WriteAllText(Path.Combine(_env._data, "menus.json"),
                "[{\"path\":\"biddingProject\",\"name\":\"招投标项目管理\",\"children\":[{\"path\":\"projectManage\",\"name\":\"项目管理\"},{\"path\":\"projectApproval\",\"name\":\"项目登记\"}]}]");
            File.WriteAllText(Path.Combine(_env._data, "tenderProjects.json"), "[]");
            File.WriteAllText(Path.Combine(_env._data, "projectTypes.json"), "[{\"projectClassification\":{\"typeGroup\":\"项目分类\",\"typeList\":[" +
                "{\"typecode\":\"A\",\"typename\":\"工程\"},{\"typecode\":\"B\",\"typename\":\"货物\"}]},\"projectNature\":{\"typeList\":[{\"typecode\":\"01\",\"typename\":\"新建\"}]}}]");
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            bool submitted = false;
            int previewPacks = 0;
            UiThread.Run(() =>
            {
                Form host = new Form { Width = 1300, Height = 800 };
                Comm.Controls.VCL.PanelEx panel = new Comm.Controls.VCL.PanelEx { Dock = DockStyle.Fill };
                host.Controls.Add(panel);
                WELRITEC.ProjectManage.FrmMainControl.Manager.EmbedControl(new FrmProjectMain(membership, panel, false, true), panel);
                host.Show();
                try
                {
                    WELRITEC.ProjectManage.UserControls.CtrlNavigationItem item = null;
                    Assert.True(UiThread.PumpUntil(() => (item = AllControls(host).OfType<WELRITEC.ProjectManage.UserControls.CtrlNavigationItem>()
                        .FirstOrDefault(i => ((ModuleItem)i.Tag).Id == "Navi_BiddingProject_ProjectApproval")) != null, 20000), "wait for the 项目登记 item");
                    Click(item);
                    WELRITEC.ProjectManage.Views.MasterForm.FrmMaster wizard = null;
                    RadioButton type = null;
                    Assert.True(UiThread.PumpUntil(() => (wizard = Shown<WELRITEC.ProjectManage.Views.MasterForm.FrmMaster>(panel)) != null
                        && (type = (RadioButton)wizard.Controls.Find("rbA", true).FirstOrDefault()) != null, 20000), "wait for the project types");
                    type.Checked = true;
                    Click(M.Find(wizard, "btnNextStep1"));

                    M.Find(wizard, "txtTenderName").Text = "登记测试项目";
                    M.Find(wizard, "txtTenderNo").Text = "DJ-001";
                    M.Find(wizard, "txtBudget").Text = "500000";
                    Click(M.Find(wizard, "btnNextStep2"));
                    Control org = null;
                    Assert.True(UiThread.PumpUntil(() => (org = Shown<WELRITEC.ProjectManage.Views.MasterForm.CtrlOrganizationInfo>(wizard)) != null, 20000), "wait for the organisations step");
                    M.Find(org, "txtBuyersName").Text = "测试招标人";
                    M.Find(org, "txtBuyersLinkerName").Text = "张三";
                    M.Find(org, "txtBuyersLinkerTel").Text = "010-12345678";
                    Click(M.Find(wizard, "ctrlRoundPanel2"));

                    CtrlMaterial material = null;
                    Assert.True(UiThread.PumpUntil(() => (material = Shown<CtrlMaterial>(wizard)) != null, 20000), "wait for the material step");
                    ObjectListView materials = (ObjectListView)M.Find(material, "olvMaterial");
                    Action addMaterial = () =>
                    {
                        M.Answer(() => Click(M.Find(material, "btnAddMaterial")), () =>
                        {
                            FrmOperateMaterial add = M.Open<FrmOperateMaterial>();
                            if (add == null)
                                return false;
                            M.Find(add, "txtProductName").Text = "钢筋";
                            M.Find(add, "txtQuantity").Text = "10";
                            M.Find(add, "txtUnitBudget").Text = "4000";
                            ((Button)M.Find(add, "btnOK")).PerformClick();
                            return true;
                        });
                        Assert.True(UiThread.PumpUntil(() => materials.GetItemCount() == 1, 20000), "wait for the material listed");
                    };
                    // A material added, deleted ([删除] answered 是) and added again.
                    addMaterial();
                    Confirm(() => ClickOperation(materials, 0, OperateTypeEnum.Delete));
                    Assert.True(UiThread.PumpUntil(() => materials.GetItemCount() == 0, 20000), "wait for the material deleted");
                    addMaterial();
                    Click(M.Find(wizard, "btnNextStep3"));

                    CtrlPackage package = null;
                    Assert.True(UiThread.PumpUntil(() => (package = Shown<CtrlPackage>(wizard)) != null && !M.Find(package, "picLoading").Visible, 20000), "wait for the pack step");
                    // 分包: the option double-clicked (its click selects it, the double click goes on).
                    UiThread.Raise(M.Find(package, "picPackageAdd"), "OnClick", EventArgs.Empty);
                    UiThread.Raise(M.Find(package, "picPackageAdd"), "OnDoubleClick", EventArgs.Empty);
                    CtrlBidSection sections = null;
                    Assert.True(UiThread.PumpUntil(() => (sections = AllControls(package).OfType<CtrlBidSection>().FirstOrDefault()) != null, 20000), "wait for the pack list");
                    M.Answer(() => Click(M.Find(sections, "btnNew")), () =>
                    {
                        FrmOperateBidSection add = M.Open<FrmOperateBidSection>();
                        if (add == null || ((CheckedListBox)M.Find(add, "clbMaterials")).Items.Count == 0)
                            return false;
                        M.Find(add, "txtPackName").Text = "第一标段";
                        M.Find(add, "txtContractBudget").Text = "40000";
                        ((CheckedListBox)M.Find(add, "clbMaterials")).SetItemChecked(0, true);
                        ((Button)M.Find(add, "btnOK")).PerformClick();
                        return true;
                    });
                    Click(M.Find(wizard, "btnComplete"));
                    Click(M.Find(wizard, "btnPreview5"));
                    CtrlPreviewProjectDetails preview = null;
                    ObjectListView packs = null;
                    Assert.True(UiThread.PumpUntil(() => (preview = Shown<CtrlPreviewProjectDetails>(wizard)) != null
                        && (packs = (ObjectListView)M.Find(preview, "olvPackList")).GetItemCount() > 0, 20000), "wait for the preview's packs");
                    previewPacks = packs.GetItemCount();
                    // 提交 asks first; once sent the wizard hides its buttons (the platform's "提交成功" shows in a box that
                    // closes by itself).
                    Confirm(() => Click(M.Find(wizard, "btnSubmit")));
                    submitted = UiThread.PumpUntil(() => !M.Find(wizard, "pnlTail7").Visible, 20000);
                }
                finally
                {
                    host.Close();
                }
            });
            JObject project = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "tenderProjects.json"))).Single();
            string tenderId = (string)project["id"];
            Assert.True(submitted);
            Assert.Equal(1, previewPacks);
            Assert.Equal("登记测试项目", (string)project["tenderName"]);
            Assert.Equal("org1", (string)project["orgId"]);
            Assert.Equal("00", (string)project["auditStatus"]);
            Assert.Equal("01", (string)project["isPack"]);
            Assert.Equal("测试招标人", (string)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "projectDeparts.json"))).Single()["buyersName"]);
            JObject materiel = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "materiels.json"))).Single();
            JObject pack = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "packages.json"))).Single();
            Assert.Equal(tenderId, (string)materiel["tenderId"]);
            Assert.Equal("第一标段", (string)pack["packName"]);
            Assert.Equal("DJ-001-01", (string)pack["packNo"]);
            Assert.Equal(new[] { (string)materiel["id"] }, pack["matterIdList"].Select(i => (string)i));
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }
    }
}
