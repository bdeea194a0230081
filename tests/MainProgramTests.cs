using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.MainV3;
using WELRITEC.MainV3.Controller;
using WELRITEC.MainV3.Controls;
using WELRITEC.MainV3.SettingMenu;
using WELRITEC.Membership;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The main program (251) as it starts and runs: the start's dialogs, the main window, its
    /// options, close action and tray menu, the log export and the updater, against a stand-in
    /// server of the test's own. The settings point at that server and at work folders of the
    /// test's own; the settings files and the work-path files of the common data folder are put
    /// back afterwards.
    /// </summary>
    public class MainProgramTests : IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string SettingFile = Path.Combine(BinDir, "Config", "Setting.config");
        private static readonly string ServicesFile = Path.Combine(BinDir, "Config", "Services.config");
        private static readonly string DataDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WELRITECData");
        private static readonly string ChangedPathFile = Path.Combine(DataDir, "TorvoMexFilePath.txt");
        private static readonly string SelectedFile = Path.Combine(DataDir, "WorkPathIsSelected.txt");

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly List<string> _added = new List<string>();
        internal readonly string _root = Path.Combine(Path.GetTempPath(), "MainProgramTests-" + Guid.NewGuid().ToString("N"));
        internal readonly string _data;
        internal readonly string _work;
        internal readonly PlatformServer.Server _server;

        public MainProgramTests()
        {
            ApplicationConsts.StartupPath = BinDir;
            WELRITEC.BaseLibrary.Application.StartupPath = BinDir;
            _data = Path.Combine(_root, "data");
            _work = Path.Combine(_root, "work");
            Directory.CreateDirectory(_data);
            Directory.CreateDirectory(_work);
            File.WriteAllText(Path.Combine(_data, "users.json"),
                "[{\"userName\":\"bidder1\",\"password\":\"p1\"," +
                "\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"}," +
                "\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]");
            File.WriteAllText(Path.Combine(_data, "versionInfo.json"),
                "[{\"toolType\":\"TBGJwin\",\"newVersion\":\"9.0.0.1\",\"describe\":\"修复若干问题\"}]");

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();

            foreach (string file in new[] { ChangedPathFile, SelectedFile })
            {
                if (File.Exists(file))
                    _kept[file] = File.ReadAllBytes(file);
                else
                    _added.Add(file);
            }
            Directory.CreateDirectory(DataDir);
            File.WriteAllText(ChangedPathFile, _work);
            File.Delete(SelectedFile);
            foreach (string file in new[] { SettingFile, ServicesFile })
            {
                _kept[file] = File.ReadAllBytes(file);
                string text = File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", _server.BaseUrl);
                if (file == SettingFile)
                    text = text.Replace("<add key=\"EnviromentIsChecked\" value=\"false\" />", "<add key=\"EnviromentIsChecked\" value=\"true\" />");
                PlatformWorkspace.Write(file, text, Encoding.UTF8);
            }
            try
            {
                Reload();
                SettingConfig.SystemConfigManager().SaveWorkPath(_work);
            }
            catch
            {
                // xunit does not dispose a test whose constructor throws: put the files back here.
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                PlatformWorkspace.Write(kept.Key, kept.Value);
            }
            foreach (string added in _added)
            {
                File.Delete(added);
            }
            _server.Stop();
            Reload();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        internal static void Reload()
        {
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
        }

        internal static void SetCloseAction(string action)
        {
            SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(action);
        }

        /// <summary>
        /// Logs bidder1 in and leaves the log-in in the work folder, as the purchase tool hands it
        /// to the main window (currentLoginUserInfo.xml): the main window then opens logged in.
        /// </summary>
        private static void HandOverLogIn(params string[] workFolders)
        {
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            foreach (string folder in workFolders)
            {
                string path = Path.Combine(folder, "currentLoginUserInfo.xml");
                WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(WELRITEC.Membership.Membership.GetIMemberShip(), path, true);
            }
        }

        internal static object Field(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(target is Type ? null : target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Closes a main window of the test. The window's cart count (asked on a thread when it
        /// opens) would still reach it once closed (the program ends with its window): it is
        /// unsubscribed first.
        /// </summary>
        internal static void CloseMain(Form main)
        {
            typeof(WELRITEC.ShoppingCartAndOrder.ShoppingCartController)
                .GetField("ShoppingCartGoodsChangedEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController(), null);
            main.Close();
        }

        /// <summary>
        /// Clicks a menu item as the user does (its Click handlers run), also when its menu is
        /// not open on the screen.
        /// </summary>
        internal static void Click(ToolStripItem item)
        {
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
        }

        internal static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        internal static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Whether a step runs in the main window's own message loop (its Application.Run), and not in a dialog's loop
        /// or a DoEvents of its show: under Mono, Application.Run(window) ends on the window's close only from its own loop.
        /// </summary>
        internal static bool InMainLoop()
        {
            string[] calls = new StackTrace().GetFrames().Select(f => f.GetMethod().Name).ToArray();
            return calls.Count(c => c == "RunLoop") == 1 && !calls.Contains("ShowDialog") && !calls.Contains("DoEvents");
        }

        /// <summary>
        /// Runs <paramref name="show"/> (which shows a modal window) while a timer answers each
        /// window it waits for in turn: a step runs once its form is open, and the next waits
        /// for the one after. A step left unanswered for the timeout fails the test.
        /// </summary>
        internal static void Answer(Action show, params Func<bool>[] steps)
        {
            Answer(TimeSpan.FromSeconds(30), show, steps);
        }

        internal static void Answer(TimeSpan timeout, Action show, params Func<bool>[] steps)
        {
            int next = 0;
            DateTime giveUp = DateTime.Now.Add(timeout);
            Exception error = null;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                try
                {
                    if (next < steps.Length && steps[next]())
                    {
                        next++;
                        giveUp = DateTime.Now.Add(timeout);
                    }
                    if (next == steps.Length)
                        timer.Stop();
                    else if (DateTime.Now > giveUp)
                        throw new TimeoutException();
                }
                catch (Exception ex)
                {
                    // A step that fails leaves its window open: close the modal ones so the test ends.
                    error = ex;
                    timer.Stop();
                    Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                }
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
            if (error != null)
                throw new Exception("step " + next + " failed: " + error.Message, error);
            Assert.Equal(steps.Length, next);
        }

        private static FrmMain ShowMainWindow()
        {
            FrmMain main = new FrmMain();
            main.Show();
            Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000));
            UiThread.Pump(500);
            return main;
        }

        internal static void KillUpdater()
        {
            Process updater = (Process)Field(typeof(FrmMain).Assembly.GetType("WELRITEC.MainV3.Program"), "AppUpdateProcess");
            if (updater != null && !updater.HasExited)
                updater.Kill();
        }

        /// <summary>
        /// The start as Program.Main runs it, where Mono's WinForms gives each thread that makes a control a synchronization
        /// context: the interface thread keeps one, a pool thread that makes a control (as the pages' loaders do) gets none,
        /// so a web request whose work goes on there does not wait for the interface thread waiting for it (214's 同意 and a
        /// project page entered again sat out the request's 100 s timeout).
        /// </summary>
        [Fact]
        public void TheStartGivesNoPoolThreadThatMakesAControlASynchronizationContext()
        {
            MethodInfo main = typeof(FrmMain).Assembly.GetType("WELRITEC.MainV3.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            WindowsFormsSynchronizationContext.AutoInstall = true;
            try
            {
                UiThread.Run(() =>
                {
                    Answer(() => main.Invoke(null, new object[] { new string[0] }), () =>
                    {
                        License.FrmLicense licence = Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)Find(licence, "btnExit")).PerformClick();
                        return true;
                    });
                    KillUpdater();
                    Assert.IsType<WindowsFormsSynchronizationContext>(System.Threading.SynchronizationContext.Current);
                    System.Threading.SynchronizationContext pooled = null;
                    using (System.Threading.ManualResetEvent made = new System.Threading.ManualResetEvent(false))
                    {
                        System.Threading.ThreadPool.QueueUserWorkItem(state =>
                        {
                            using (new Label()) pooled = System.Threading.SynchronizationContext.Current;
                            made.Set();
                        });
                        Assert.True(made.WaitOne(10000));
                    }
                    Assert.False(pooled is WindowsFormsSynchronizationContext);
                });
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
            }
        }

        /// <summary>
        /// The start as Program.Main runs it: the licence dialog refuses (no licence) and only No
        /// ends the start; OK goes on (past the environment check, stored as done here: it can't
        /// pass on this machine) to the work-path choice, shown because two work folders are stored; the folder used is stored
        /// as the work path, and the main window opens with its top panel, its caption's tools button and user area.
        /// </summary>
        [Fact]
        public void StartGoesFromTheLicenceThroughTheWorkPathChoiceToTheMainWindow()
        {
            MethodInfo main = typeof(FrmMain).Assembly.GetType("WELRITEC.MainV3.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string other = Path.Combine(_root, "other");
            Directory.CreateDirectory(other);
            SettingConfig.SystemConfigManager().SaveWorkPath(other);
            SetCloseAction("Exit");
            HandOverLogIn(_work, other);

            UiThread.Run(() =>
            {
                bool licenceShown = false;
                Answer(() => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        licenceShown = true;
                        ((Button)Find(licence, "btnExit")).PerformClick();
                        return true;
                    });
                KillUpdater();
                Assert.True(licenceShown);
                Assert.False(SettingConfig.SystemConfigManager().GetWorkPathIsSelected());

                string[] offered = null;
                string userShown = null;
                bool topPanel = false, toolsDrawn = false;
                // The pointer is off the main window, as it opens for a new user (a motion over it sets the caption buttons' states).
                Process.Start(new ProcessStartInfo("xdotool", "mousemove --sync 1439 899") { UseShellExecute = false }).WaitForExit();
                Answer(() => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        FrmSelectWorkPath choice = Open<FrmSelectWorkPath>();
                        if (choice == null)
                            return false;
                        List<CtrlWorkPath> paths = choice.Controls.Find("pnlPaths", true)[0].Controls.OfType<CtrlWorkPath>().ToList();
                        offered = paths.Select(p => p.WorkPathText).ToArray();
                        ((Button)Find(paths.First(p => p.WorkPathText == other), "btnUse")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        FrmMain window = Open<FrmMain>();
                        if (window == null)
                            return false;
                        UiThread.Pump(500);
                        topPanel = Find(window, "myPanel1").Visible;
                        // The caption's tools button (its menu: 选项, 检查更新 ...) shows, unlike the caption beside it.
                        System.Drawing.Rectangle tools = window.SystemBtnControl.ToolsBoxRect;
                        using (System.Drawing.Bitmap shot = UiThread.Shot(window))
                            toolsDrawn = !UiThread.Near(shot.GetPixel(tools.X + 12, tools.Y + 12), shot.GetPixel(tools.X - 40, tools.Y + 12), 30);
                        userShown = ((SkinForm.Controls.Ctrl_Label)Field(window, "ctrllblName")).Text;
                        CloseMain(window);
                        return true;
                    });
                KillUpdater();
                // Other folders (the drive's guoxinfile another part made) may be offered too.
                Assert.Equal(new[] { _work, other }, offered.Where(p => p.StartsWith(_root)));
                Assert.True(topPanel);
                Assert.True(toolsDrawn);
                Assert.Equal("bidder1", userShown);
            });
            Reload();
            Assert.Equal(other, SettingConfig.SystemConfigManager().GetWorkPath());
            Assert.True(SettingConfig.SystemConfigManager().GetWorkPathIsSelected());
        }

        /// <summary>
        /// Options: the close action chosen on the general page is stored on OK; the work-path
        /// page moves the data to the folder chosen (after its confirmations) and stores it.
        /// </summary>
        [Fact]
        public void OptionsStoreTheCloseActionAndMoveTheWorkPath()
        {
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            SetCloseAction("None");
            File.WriteAllText(Path.Combine(_work, "bid.txt"), "投标文件");
            string moved = Path.Combine(_root, "moved");
            Directory.CreateDirectory(moved);

            UiThread.Run(() =>
            {
                MainFrmControl control = new MainFrmControl();
                Answer(control.OpenOptionWithoutOwner,
                    () =>
                    {
                        FrmOption options = Open<FrmOption>();
                        if (options == null)
                            return false;
                        ((RadioButton)Find(options, "rbtExit")).Checked = true;
                        ListBox pages = (ListBox)Find(options, "lstOptions");
                        pages.SelectedIndex = 1;
                        WorkPathSetting workPath = options.Controls.Find("pnlOption", true)[0].Controls.OfType<WorkPathSetting>().Single();
                        Assert.Equal(_work, Find(workPath, "txtpath").Text);
                        ((FolderBrowserDialog)Field(workPath, "folderBrowserDialog1")).SelectedPath = moved;
                        ((Comm.Controls.Asynchronous.AsynchLoader)Field(workPath, "asynchLoader1")).Start();
                        Assert.True(UiThread.PumpUntil(() => !Directory.Exists(_work), 20000));
                        // The move shows its "done" line for two seconds on its thread: let it end before OK closes the page.
                        UiThread.Pump(3000);
                        Assert.Equal(moved, Find(workPath, "txtpath").Text);
                        ((Button)Find(options, "btnOK")).PerformClick();
                        return true;
                    });
            });
            Reload();
            Assert.Equal("Exit", SettingConfig.SystemConfigManager().GetAppSettingsCloseAction());
            Assert.Equal(moved, SettingConfig.SystemConfigManager().GetWorkPath());
            Assert.Equal("投标文件", File.ReadAllText(Path.Combine(moved, "bid.txt")));
        }

        /// <summary>
        /// Options: ticking "show the platform picker at start" and then cancelling leaves it
        /// unticked in the settings.
        /// </summary>
        [Fact]
        public void OptionsCancelPutsBackThePlatformPickerChoice()
        {
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            UiThread.Run(() =>
            {
                MainFrmControl control = new MainFrmControl();
                Answer(control.OpenOptionWithoutOwner,
                    () =>
                    {
                        FrmOption options = Open<FrmOption>();
                        if (options == null)
                            return false;
                        ((CheckBox)Find(options, "cbShowSelectPlatform")).Checked = true;
                        ((Button)Find(options, "btnCancel")).PerformClick();
                        return true;
                    });
            });
            Reload();
            Assert.NotEqual("true", SettingConfig.SystemConfigManager().GetAppSettingsIsShowSelectPlatformAction());
        }

        /// <summary>
        /// Closing the window minimises it when that is stored (the close is cancelled; with no
        /// window manager under Xvfb the minimised state itself can't show) and asks when nothing
        /// is: "minimise, don't ask again" is stored and leaves the window and the log-in alone.
        /// The tray menu opens about and help, and exits whatever is stored.
        /// </summary>
        [Fact]
        public void CloseActionAndTrayMenu()
        {
            HandOverLogIn(_work);
            SetCloseAction("Minimize");
            UiThread.Run(() =>
            {
                FrmMain main = ShowMainWindow();
                try
                {
                    CloseMain(main);
                    UiThread.Pump(300);
                    Assert.False(main.IsDisposed);
                    Assert.True(main.Visible);

                    ContextMenuStrip tray = ((NotifyIcon)Field(main, "systemNotifyIcon")).ContextMenuStrip;
                    string about = null;
                    Answer(() => Click(tray.Items["sysNotifyMenu_About"]),
                        () =>
                        {
                            FrmAbout frm = Open<FrmAbout>();
                            if (frm == null)
                                return false;
                            about = Find(frm, "lblVersion").Text;
                            frm.Close();
                            return true;
                        });
                    Assert.Equal("版本：" + ApplicationConsts.GetLocalVersion(), about);
                    Click(tray.Items["sysNotifyMenu_Help"]);
                    SkinForm.Utils.FrmAutoCloseInformation help = null;
                    Assert.True(UiThread.PumpUntil(() => (help = Open<SkinForm.Utils.FrmAutoCloseInformation>()) != null, 5000));
                    Assert.Equal("即时关闭！", Find(help, "lbInfo").Text);
                    help.Close();

                    SetCloseAction("None");
                    Answer(() => CloseMain(main),
                        () =>
                        {
                            FrmCloseOption ask = Open<FrmCloseOption>();
                            if (ask == null)
                                return false;
                            ((RadioButton)Find(ask, "rbtMin")).Checked = true;
                            ((CheckBox)Find(ask, "chkRecord")).Checked = true;
                            ((Button)Find(ask, "btnOK")).PerformClick();
                            return true;
                        });
                    Assert.False(main.IsDisposed);
                    Assert.True(main.Visible);
                    Assert.Equal("Minimize", SettingConfig.SystemConfigManager().GetAppSettingsCloseAction());
                    Assert.Contains(WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, File.ReadAllText(Path.Combine(_data, "tokens.json")));

                    Click(tray.Items["sysNotifyMenu_Exit"]);
                    Assert.True(UiThread.PumpUntil(() => main.IsDisposed, 10000));
                }
                finally
                {
                    if (!main.IsDisposed)
                        main.Dispose();
                }
            });
        }

        /// <summary>
        /// Export log (system menu): the flow and error logs of the days the chosen item names
        /// are written under the folder chosen.
        /// </summary>
        [Fact]
        public void ExportLogWritesTheChosenDaysLogsToTheChosenFolder()
        {
            HandOverLogIn(_work);
            SetCloseAction("Exit");
            string logs = Path.Combine(Environment.CurrentDirectory, "Log");
            // Under MONO_IOMAP a "Log" folder left behind would take the tests' own "log" folder's files.
            bool madeLogs = !Directory.Exists(logs);
            List<string> made = new List<string>();
            foreach (string kind in new[] { "loginfo", "logerror" })
            {
                Directory.CreateDirectory(Path.Combine(logs, kind));
                foreach (int back in new[] { 0, 1, 2, 3 })
                {
                    string file = Path.Combine(logs, kind, DateTime.Now.AddDays(-back).ToString("yyyyMMdd") + ".log");
                    if (!File.Exists(file))
                    {
                        File.WriteAllText(file, kind + " -" + back);
                        made.Add(file);
                    }
                }
            }
            // Mono's folder dialog selects a given folder only under the home folder.
            string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MainProgramTests-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                UiThread.Run(() =>
                {
                    FrmMain main = ShowMainWindow();
                    main.CreateContextMenu();
                    ToolStripMenuItem export = (ToolStripMenuItem)Field(main, "sysExportLog");
                    Answer(() => Click(export.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "最近三天日志")),
                        () =>
                        {
                            Form browse = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<TreeView>().Any());
                            if (browse == null)
                                return false;
                            Call(browse.Controls.OfType<TreeView>().Single(), "SetSelectedPath", target);
                            browse.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                            return true;
                        },
                        () =>
                        {
                            Form done = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "导出文件成功");
                            if (done == null)
                                return false;
                            done.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
                            return true;
                        });
                    CloseMain(main);
                });
                string[] days = new[] { 0, 1, 2 }.Select(back => DateTime.Now.AddDays(-back).ToString("yyyyMMdd") + ".log").ToArray();
                Assert.Equal(days.OrderBy(d => d), Directory.GetFiles(Path.Combine(target, "客户端日志", "投标管家流程日志")).Select(Path.GetFileName).OrderBy(d => d));
                Assert.Equal(days.OrderBy(d => d), Directory.GetFiles(Path.Combine(target, "客户端日志", "投标管家异常日志")).Select(Path.GetFileName).OrderBy(d => d));
            }
            finally
            {
                made.ForEach(File.Delete);
                Directory.Delete(target, true);
                if (madeLogs)
                    Directory.Delete(logs, true);
            }
        }

        /// <summary>
        /// The updater: the start launches NetUpgrade.exe from the program folder with
        /// "/launchstart /2", and it reports the version the server holds; the main window's
        /// update check tells a newer server version from the one installed.
        /// </summary>
        [Fact]
        public void UpdaterStartsAndReportsTheServersVersion()
        {
            Type program = typeof(FrmMain).Assembly.GetType("WELRITEC.MainV3.Program");
            Assert.True((bool)Call(program, "StartUpdateProcess", "2"));
            Process updater = (Process)Field(program, "AppUpdateProcess");
            try
            {
                Assert.Equal(" /launchstart /2", updater.StartInfo.Arguments);
                Assert.Equal(Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), "NetUpgrade.exe"), updater.StartInfo.FileName);
                // xdotool matches window names in ASCII only: the version the dialog title names.
                bool reported = false;
                DateTime giveUp = DateTime.Now.AddSeconds(30);
                while (!reported && DateTime.Now < giveUp && !updater.HasExited)
                {
                    Process search = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \" 9\\.0\\.0\\.1$\"")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                    reported = search.StandardOutput.ReadToEnd().Trim().Length > 0;
                    search.WaitForExit();
                    System.Threading.Thread.Sleep(500);
                }
                Assert.True(reported);
            }
            finally
            {
                if (!updater.HasExited)
                    updater.Kill();
            }

            Assert.True(MainFrmControl.CheckUpdateFromRENTENO());
            File.WriteAllText(Path.Combine(_data, "versionInfo.json"),
                "[{\"toolType\":\"TBGJwin\",\"newVersion\":\"" + ApplicationConsts.GetLocalVersion() + "\"}]");
            Assert.False(MainFrmControl.CheckUpdateFromRENTENO());
        }

        /// <summary>
        /// The update check: the server's build of the same version with a service pack is newer
        /// than the installed one without.
        /// </summary>
        [Fact]
        public void AServicePackOfTheInstalledVersionIsAnUpdate()
        {
            Assert.True(MainFrmControl.IsServerVersionNewer("V1.0", "V1.0SP3"));
            Assert.False(MainFrmControl.IsServerVersionNewer("V1.0SP3", "V1.0"));
        }
    }
}
