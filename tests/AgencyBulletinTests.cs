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
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify;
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
        /// The project page opens its current step 招标公告, on a project without a bulletin the writing of one: its conditions
        /// (the project's name as the title, the amount) saved make the bulletin on the platform, its overview (the
        /// scope) saved goes on to the step of obtaining the tender documents; its last step 招标公告 makes the document
        /// from the template with the project's values, and 提交 uploads its PDF and sends it for audit (the list then
        /// shows it).
        /// </summary>
        [Fact]
        public void TenderBulletinIsWrittenFromItsTemplateAndSubmitted()
        {
            Call("WriteProjects");
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            string title = null, document = null;
            bool onFilesStep = false;
            Action<Form, FrmProject> body = (host, project) =>
            {
                CtrlBiddingNoticeConditions conditions = null;
                Assert.True(UiThread.PumpUntil(() => (conditions = Shown<CtrlBiddingNoticeConditions>(host)) != null
                    && Find(conditions, "txtTitle").Text != "", 20000), "the conditions step with the project's title");
                title = Find(conditions, "txtTitle").Text;
                Find(conditions, "txtprojectMoney").Text = "1000000";
                // Leaving the box shows the amount with thousands separators (1,000,000).
                UiThread.Raise(Find(conditions, "txtprojectMoney"), "OnLostFocus", EventArgs.Empty);
                CtrlBulletinDetails details = Shown<CtrlBulletinDetails>(host);
                Click(Find(details, "btnSave1"));
                CtrlBiddingNoticeOverview overview = null;
                Assert.True(UiThread.PumpUntil(() => (overview = Shown<CtrlBiddingNoticeOverview>(host)) != null, 20000), "the overview step");
                Find(overview, "txtTenderingArea").Text = "土建及安装工程";
                Click(Find(details, "btnSave2"));
                onFilesStep = UiThread.PumpUntil(() => Shown<CtrlObtainingFiles>(host) != null, 20000);

                Control bulletinStep = (Control)MainProgramTests.Field(Find(details, "ctrlBulletinStepDisplay10"), "pnlMain");
                UiThread.Raise(bulletinStep, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                CtrlSubmitBulletin submit = null;
                Assert.True(UiThread.PumpUntil(() => (submit = Shown<CtrlSubmitBulletin>(host)) != null && submit._frmShowDoc != null
                    && !((Control)MainProgramTests.Field(submit._frmShowDoc, "asynchLoaderCreateFile")).Visible, 30000), "the bulletin's document and its PDF");
                document = new Aspose.Words.Document((string)MainProgramTests.Field(submit._frmShowDoc, "_docPath")).Range.Text;
                MainProgramTests.Answer(() => Click((Control)MainProgramTests.Field(details, "btnSubmit")), () => ClickOk("确认提交？"));
                // "提交成功" is a note that closes by itself; the bulletin main then lists the bulletin.
                CtrlBulletinList list = null;
                Assert.True(UiThread.PumpUntil(() => (list = Shown<CtrlBulletinList>(host)) != null
                    && ((ObjectListViewEx.ObjectListView)MainProgramTests.Field(list, "olvBulletinList")).GetItemCount() == 1, 20000), "the bulletin listed after 提交");
            };
            Call("OnProjectPage", membership, body);
            JObject bulletin = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(_agency._env._data, "tenderBulletins.json"))).Single();
            Assert.Equal("测试项目1招标公告", title);
            Assert.Equal("测试项目1招标公告", (string)bulletin["title"]);
            Assert.Equal("T1", (string)bulletin["tenderId"]);
            Assert.Equal("01", (string)bulletin["bulletinType"]);
            Assert.Equal("1000000", (string)bulletin["projectMoney"]);
            Assert.Equal("土建及安装工程", (string)bulletin["expand"]["tenderingArea"]);
            Assert.True(onFilesStep);
            Assert.Contains("测试项目1", document);
            Assert.Contains("ZB-001", document);
            Assert.Equal("00", (string)bulletin["auditStatus"]);
            Assert.Contains(JArray.Parse(File.ReadAllText(Path.Combine(_agency._env._data, "files.json"))),
                f => (string)f["bizId"] == (string)bulletin["bulletinId"] && (string)f["fileType"] == "bulletin_template_pdf_base" && (string)f["extend"] == "pdf");
        }

        /// <summary>
        /// Clicks OK of the open message box that says the text.
        /// </summary>
        private static bool ClickOk(string text)
        {
            WELRITEC.FrmMessageBox.FrmMessage box = MainProgramTests.Open<WELRITEC.FrmMessageBox.FrmMessage>();
            if (box == null || !AllControls(box).Any(c => c.Text.Contains(text)))
                return false;
            ((Button)Find(box, "btOk")).PerformClick();
            return true;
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
