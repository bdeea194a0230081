using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Aspose.Words;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.Membership;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The template maker through the plugin the main window holds: 111's IBiddingTemplateMakerSmartPlugin (app id
    /// welritec_zbfbzz in 251's utils/Plugins.xml, in WELRITEC.BiddingTemplateMaker.exe), which 140's library asks the
    /// host to run (MaterialsTemplateController.StartBidMaker's "run" broadcast) and 251's RunSoft starts by its path.
    /// </summary>
    public class TemplateMakerPluginTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly string _template;

        public TemplateMakerPluginTests()
        {
            M.SetCloseAction("Exit");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
            _template = Path.Combine(_env._work, "BiddingFile", "TM23");
            Directory.CreateDirectory(Path.Combine(_template, "Chapters"));
            File.WriteAllText(Path.Combine(_template, "FileNavigation.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList><chapter><id>c1</id>"
                + "<name>userDefinedChapter_c1</name><title>招标公告</title><chapterType>docx</chapterType><filePath>Chapters\\c1.docx</filePath>"
                + "<level>1</level><parentId>c1</parentId></chapter></chapterList>");
            Document doc = new Document();
            new DocumentBuilder(doc).Writeln("第一章 招标公告");
            doc.Save(Path.Combine(_template, "Chapters", "c1.docx"));
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        /// <summary>
        /// The template makers running from this program folder (under Mono each is named mono-sgen: its command line tells).
        /// </summary>
        private static int[] Tools()
        {
            string exe = Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), "welritec.biddingtemplatemaker.exe");
            return Process.GetProcesses().Where(p =>
            {
                try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(exe); }
                catch (IOException) { return false; }
            }).Select(p => p.Id).ToArray();
        }

        private static bool Shown(string title)
        {
            Process search = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \"" + title + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            bool found = search.StandardOutput.ReadToEnd().Trim().Length > 0;
            search.WaitForExit();
            return found;
        }

        /// <summary>
        /// After log-in, in 素材管理, the library's call for its template tool reaches the main window, which runs the program
        /// its plugin list names for welritec_zbfbzz: the template maker opens on the template, its first chapter shown.
        /// </summary>
        [Fact]
        public void TheLibrarysCallForTheTemplateToolOpensTheTemplateThroughThePlugin()
        {
            int[] before = Tools();
            ISmartPlugin plugin = null;
            bool shown = false;
            try
            {
                UiThread.Run(() =>
                {
                    FrmMain main = new FrmMain();
                    main.Show();
                    try
                    {
                        Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait for the main window");
                        main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_scgl" });
                        plugin = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_zbfbzz");
                        // The template's folder as the library names it (its type's folder, a backslash, the material's).
                        string args = MaterialsTemplateController.Manager.GetTemplateToolParaStr(Path.GetDirectoryName(_template) + "\\TM23", "招标文件", "BiddingFile", "", "", "货物类", "B", "TM23", "true", "") + "&name=TM23";
                        MaterialsTemplateController.Manager.StartBidMaker(args);
                        // xdotool matches window names in ASCII only: the template's name in the title. The first chapter shown
                        // in the Word chapter's editor leaves its PDF beside it.
                        shown = UiThread.PumpUntil(() => Shown("TM23$") && File.Exists(Path.Combine(_template, "Chapters", "c1.pdf")), 90000);
                    }
                    finally
                    {
                        M.CloseMain(main);
                    }
                });
            }
            finally
            {
                foreach (int id in Tools().Except(before))
                    try { Process.GetProcessById(id).Kill(); } catch (ArgumentException) { }
            }
            Assert.Equal("WELRITEC.BiddingTemplateMaker.IBiddingTemplateMakerSmartPlugin", plugin.GetType().FullName);
            Assert.True(shown, "the template maker's window for TM23 with its first chapter");
        }
    }
}
