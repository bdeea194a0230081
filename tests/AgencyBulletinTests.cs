using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;
using WELRITEC.ProjectManageService.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender bulletin of the agency-side program (068's Bulletin.FrmBulletinMain), opened as the project page opens
    /// it, on AgencyMainTests' projects and stand-in server.
    /// </summary>
    public class AgencyBulletinTests : IDisposable
    {
        private readonly AgencyMainTests _agency = new AgencyMainTests();

        public void Dispose()
        {
            _agency.Dispose();
        }

        private object Call(string name, params object[] args)
        {
            return typeof(AgencyMainTests).GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(_agency, args);
        }

        private T Shown<T>(Control parent) where T : Control
        {
            return (T)typeof(AgencyMainTests).GetMethod("Shown", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(typeof(T)).Invoke(null, new object[] { parent });
        }

        private static void Click(Control control)
        {
            UiThread.Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>
        /// The project page's step 招标公告 on a project without a bulletin opens the writing of one: its conditions
        /// (the project's name as the title, the amount) saved make the bulletin on the platform, and its overview (the
        /// scope) saved goes on to the step of obtaining the tender documents.
        /// </summary>
        [Fact]
        public void TenderBulletinStepWritesANewBulletinsConditionsAndOverview()
        {
            Call("WriteProjects");
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            string title = null;
            bool onFilesStep = false;
            Action<Form, FrmProject> body = (host, project) =>
            {
                CtrlDriveDisplay step = AllControls(project).OfType<CtrlDriveDisplay>().First(d => d.Tag is ModuleItem && ((ModuleItem)d.Tag).Title == "招标公告");
                Click(step);
                CtrlBiddingNoticeConditions conditions = null;
                Assert.True(UiThread.PumpUntil(() => (conditions = Shown<CtrlBiddingNoticeConditions>(host)) != null
                    && Find(conditions, "txtTitle").Text != "", 20000), "the conditions step with the project's title");
                title = Find(conditions, "txtTitle").Text;
                Find(conditions, "txtprojectMoney").Text = "1000000";
                CtrlBulletinDetails details = Shown<CtrlBulletinDetails>(host);
                Click(Find(details, "btnSave1"));
                CtrlBiddingNoticeOverview overview = null;
                Assert.True(UiThread.PumpUntil(() => (overview = Shown<CtrlBiddingNoticeOverview>(host)) != null, 20000), "the overview step");
                Find(overview, "txtTenderingArea").Text = "土建及安装工程";
                Click(Find(details, "btnSave2"));
                onFilesStep = UiThread.PumpUntil(() => Shown<CtrlObtainingFiles>(host) != null, 20000);
            };
            Call("OnProjectPage", membership, body);
            JObject bulletin = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_agency._env._data, "tenderBulletins.json"))).Single();
            Assert.Equal("测试项目1招标公告", title);
            Assert.Equal("测试项目1招标公告", (string)bulletin["title"]);
            Assert.Equal("T1", (string)bulletin["tenderId"]);
            Assert.Equal("01", (string)bulletin["bulletinType"]);
            Assert.Equal("土建及安装工程", (string)bulletin["expand"]["tenderingArea"]);
            Assert.True(onFilesStep);
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }
    }
}
