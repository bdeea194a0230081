using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ZBGJMain;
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
    }
}
