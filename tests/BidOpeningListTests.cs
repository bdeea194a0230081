using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167 (WELRITEC.BiddingFileMaker.exe, which builds 176's opening-list
    /// price tables and page), started by its Program.Main, loaded by file name as a start loads it.
    /// </summary>
    public class BidOpeningListTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly Assembly _maker = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingFileMaker.exe"));
        private readonly PropertyInfo _templatePath;
        private readonly string _keptTemplatePath;
        // Statics its start sets for the whole process, put back after it.
        private readonly WELRITEC.BaseLibrary.ILocalizedPropertyHandler _keptLpc = WELRITEC.BaseLibrary.LocalizedProperty.LPC;
        private readonly System.Drawing.Color _keptNaviBack = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
        private readonly System.Drawing.Color _keptNaviFore = WELRITEC.Res.GlobalColors.NaviActiveForeColor;
        private readonly bool _keptCrossThread = Control.CheckForIllegalCrossThreadCalls;
        private readonly string _userName = WELRITEC.BaseLibrary.Application.UserName;

        public BidOpeningListTests()
        {
            _templatePath = _maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("TemplatePath");
            _keptTemplatePath = (string)_templatePath.GetValue(null);
            // The account folder of the recent files: an anonymous one (the guest fallback asks WMI, which Mono lacks).
            WELRITEC.BaseLibrary.Application.UserName = "guest_test";
        }

        public void Dispose()
        {
            _templatePath.SetValue(null, _keptTemplatePath);
            WELRITEC.BaseLibrary.LocalizedProperty.LPC = _keptLpc;
            WELRITEC.Res.GlobalColors.NaviActiveBackColor = _keptNaviBack;
            WELRITEC.Res.GlobalColors.NaviActiveForeColor = _keptNaviFore;
            Control.CheckForIllegalCrossThreadCalls = _keptCrossThread;
            WELRITEC.BaseLibrary.Application.UserName = _userName;
            _env.Dispose();
        }

        /// <summary>
        /// Offline (no argument): the licence ZBGJ is refused and only 否 would end the start; 确定 goes
        /// on to the template library, which lists the templates of its template folder.
        /// </summary>
        [Fact]
        public void StartGoesFromTheLicenceToTheTemplateLibraryWithItsTemplates()
        {
            string templates = Path.Combine(_env._root, "templates");
            Directory.CreateDirectory(templates);
            File.WriteAllBytes(Path.Combine(templates, "房建施工招标文件范本.ezb"), new byte[0]);
            _templatePath.SetValue(null, templates + Path.DirectorySeparatorChar);
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string[] listed = null;

            try
            {
                UiThread.Run(() => MainProgramTests.Answer(() => main.Invoke(null, new object[] { new string[0] }),
                    () =>
                    {
                        License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                        if (licence == null)
                            return false;
                        ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                        return true;
                    },
                    () =>
                    {
                        Form library = Application.OpenForms.Cast<Form>()
                            .FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                        if (library == null)
                            return false;
                        listed = library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                            .Where(c => c.GetType().Name == "CtrlTemplateItem").Select(c => c.Controls.Find("lblName", true)[0].Text).ToArray();
                        if (listed.Length == 0)
                            return false;
                        library.Close();
                        return true;
                    }));
            }
            finally
            {
                Process updater = (Process)_maker.GetType("WELRITEC.BiddingFileMaker.Program")
                    .GetField("AppUpdateProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                if (updater != null && !updater.HasExited)
                    updater.Kill();
            }
            Assert.Equal(new[] { "房建施工招标文件范本" }, listed);
        }
    }
}
