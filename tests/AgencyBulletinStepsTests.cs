using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;
using WELRITEC.ProjectManageService.Model;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender bulletin's steps 3-9 and the preview's 发布 (068's Bulletin), on the project page as AgencyMainTests opens
    /// it, with its projects and stand-in server.
    /// </summary>
    public class AgencyBulletinStepsTests : IDisposable
    {
        private readonly AgencyMainTests _agency = new AgencyMainTests();

        public void Dispose()
        {
            _agency.Dispose();
        }

        private string Data(string collection)
        {
            return Path.Combine(_agency._env._data, collection + ".json");
        }

        /// <summary>
        /// AgencyMainTests' projects with T1's organisations; agent1 logged in.
        /// </summary>
        private Membership WriteProjects()
        {
            typeof(AgencyMainTests).GetMethod("WriteProjects", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_agency, null);
            File.WriteAllText(Data("projectDeparts"), new JArray(new JObject
            {
                ["tenderId"] = "T1", ["buyersName"] = "测试招标人", ["buyersLinkerName"] = "张三", ["buyersLinkerTel"] = "010-12345678",
                ["buyersLinkerEmail"] = "zhang@example.com", ["buyersLinkerAddress"] = "城东路1号", ["agentLinkerName"] = "李四",
                ["agentLinkerTel"] = "010-87654321", ["agentLinkerEmail"] = "li@example.com", ["agentLinkerAddress"] = "城西路2号"
            }).ToString());
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            return membership;
        }

        private static void OnProjectPage(Membership membership, Action<Form, FrmProject> body)
        {
            typeof(AgencyMainTests).GetMethod("OnProjectPage", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { membership, body });
        }

        private static T Shown<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(new[] { Shown<T>(c) })).OfType<T>().FirstOrDefault(c => c != null && c.Visible);
        }

        private static T Step<T>(Form host, Func<T, bool> loaded, string name) where T : Control
        {
            T step = null;
            Assert.True(UiThread.PumpUntil(() => (step = Shown<T>(host)) != null && loaded(step), 20000), name);
            return step;
        }

        private static void Click(Control control)
        {
            UiThread.Raise(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        private static bool ClickOk(string text)
        {
            WELRITEC.FrmMessageBox.FrmMessage box = M.Open<WELRITEC.FrmMessageBox.FrmMessage>();
            if (box == null || !All(box).Any(c => c.Text.Contains(text)))
                return false;
            ((Button)M.Find(box, "btOk")).PerformClick();
            return true;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// A new bulletin written through its ten steps as the user goes: conditions and overview, then the document's
        /// price (online, by pack, one pack priced), the first pack's mistaken qualification deleted by its [删除] and one
        /// added, the submission's times, the opening (at the submission's end), the bail price of the first pack, the
        /// supervising department, the contacts (the project's organisations), and 招标公告's 提交. Each step's values are
        /// on the platform's bulletin.
        /// </summary>
        [Fact]
        public void TenderBulletinIsWrittenThroughItsTenStepsAndSubmitted()
        {
            DateTime submitEnd = DateTime.Today.AddDays(25).AddHours(9.5);
            bool listed = false;
            Membership membership = WriteProjects();
            File.WriteAllText(Data("bidderQualifications"), new JArray(new JObject
            {
                ["id"] = "Q0", ["packId"] = "P1", ["tenderId"] = "T1", ["qualificationType"] = "99", ["qualificationRequirement"] = "误录的资格要求", ["sortNo"] = "1"
            }).ToString());
            OnProjectPage(membership, (host, project) =>
            {
                CtrlBiddingNoticeConditions conditions = Step<CtrlBiddingNoticeConditions>(host, c => Find(c, "txtTitle").Text != "", "the conditions step");
                CtrlBulletinDetails details = Shown<CtrlBulletinDetails>(host);
                Find(conditions, "txtprojectMoney").Text = "1000000";
                Click(Find(details, "btnSave1"));
                CtrlBiddingNoticeOverview overview = Step<CtrlBiddingNoticeOverview>(host, c => true, "the overview step");
                Find(overview, "txtTenderingArea").Text = "土建及安装工程";
                Click(Find(details, "btnSave2"));

                // 3 招标文件的获取: five days at least, paid online, the first pack's price.
                ObjectListView prices = null;
                CtrlObtainingFiles files = Step<CtrlObtainingFiles>(host, c => (prices = (ObjectListView)Find(c, "olvPackList")).GetItemCount() == 2, "the packs' document prices");
                DateTimePicker start = (DateTimePicker)Find(files, "dtpTimeStart");
                ((DateTimePicker)Find(files, "dtpTimeEnd")).Value = start.Value.AddDays(6);
                ((CheckBox)Find(files, "chkWeChat")).Checked = true;
                ((TenderDocumentPriceInfoVo)prices.GetModelObject(0)).DocumentPrice = "200";
                Click(Find(details, "btnSave3"));

                // 4 投标人资格要求: the mistaken one deleted, one added to the first pack.
                CtrlQualiReqMain qualifications = Step<CtrlQualiReqMain>(host, c => ((ObjectListView)Find(c, "olvPackageList")).GetItemCount() == 2
                    && ((ObjectListView)Find(c, "olvQualificationList")).GetItemCount() == 1, "the packs and the first pack's qualification");
                ObjectListView listedQualifications = (ObjectListView)Find(qualifications, "olvQualificationList");
                M.Answer(() => typeof(AgencyMainTests).GetMethod("ClickOperation", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { listedQualifications, 0, WELRITEC.ProjectManage.Common.OperateTypeEnum.Delete }), () => ClickOk("永久删除"));
                Assert.True(UiThread.PumpUntil(() => listedQualifications.GetItemCount() == 0, 20000), "the mistaken qualification deleted");
                M.Answer(() => Click(Find(qualifications, "btnNew")), () =>
                {
                    FrmAddQualification add = M.Open<FrmAddQualification>();
                    if (add == null)
                        return false;
                    ((ComboBox)Find(add, "cbQualificationType")).SelectedIndex = 0;
                    Find(add, "txtQualificationRequirement").Text = "具备市政公用工程施工总承包三级及以上资质";
                    All(add).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    return true;
                });
                Assert.True(UiThread.PumpUntil(() => ((ObjectListView)Find(qualifications, "olvQualificationList")).GetItemCount() == 1, 20000), "the qualification listed");
                Click(Find(details, "btnSave4"));

                // 5 投标文件的递交: questions until a week on, the submission 25 days on.
                TenderFileSubmit submission = Step<TenderFileSubmit>(host, c => !Find(c, "picLoading").Visible && Find(c, "pnlDecryptType").Controls.Count == 2, "the submission's channels");
                ((DateTimePicker)Find(submission, "dtpAcceptAnsweringQuestionsEndTime")).Value = DateTime.Today.AddDays(7).AddHours(17);
                ((DateTimePicker)Find(submission, "dtpSubmitEndTime")).Value = submitEnd;
                // Handed in on site (线下递交), at a place chosen from the areas.
                All(submission).OfType<RadioButton>().First(r => ((TypeItem)r.Tag).Typecode == "01").Checked = true;
                M.Answer(() => ((Button)Find(submission, "btnAddress")).PerformClick(), () =>
                {
                    FrmSelectProjectArea area = M.Open<FrmSelectProjectArea>();
                    if (area == null)
                        return false;
                    TreeListView tree = (TreeListView)Find(area, "areaTreeList");
                    tree.SelectedIndex = 0;
                    tree.FocusedItem = tree.SelectedItem;
                    All(area).OfType<Button>().First(b => b.Name == "btnOK").PerformClick();
                    return true;
                });
                Find(submission, "txtAddress3").Text = "福州市公共资源交易中心";
                Click(Find(details, "btnSave5"));

                // 6 开标时间及地点: the opening comes at the submission's end and place.
                CtrlOpenTimeAndPlace opening = Step<CtrlOpenTimeAndPlace>(host, c => !Find(c, "picLoading").Visible && Find(c, "txtAddress2").Text != "", "the opening's time and place");
                Assert.Equal(submitEnd, ((DateTimePicker)Find(opening, "dtpOpenTime")).Value);
                Assert.Equal("福建省", Find(opening, "txtAddress2").Text);
                Click(Find(details, "btnSave6"));

                // 7 其他: the first pack's bail.
                ObjectListView bails = null;
                Step<CtrlOther>(host, c => (bails = (ObjectListView)Find(c, "olvPackageList")).GetItemCount() == 2, "the packs' bail prices");
                ((TenderBailPriceInfoVo)bails.GetModelObject(0)).BailPrice = "5000";
                Click(Find(details, "btnSave7"));

                // 8 监督部门, 9 联系方式 (from the project's organisations).
                CtrlMonitorDepartment monitor = Step<CtrlMonitorDepartment>(host, c => true, "the supervising department");
                Find(monitor, "txtMonitorDepName").Text = "某市住房和城乡建设局";
                Click(Find(details, "btnSave8"));
                Step<CtrlContactInfo>(host, c => Find(c, "txtBuyersName").Text == "测试招标人" && Find(c, "txtAgentName").Text == "测试招标代理公司", "the contacts");
                Click(Find(details, "btnSave9"));

                Step<CtrlSubmitBulletin>(host, c => c._frmShowDoc != null
                    && !((Control)M.Field(c._frmShowDoc, "asynchLoaderCreateFile")).Visible, "the bulletin's document");
                M.Answer(() => Click((Control)M.Field(details, "btnSubmit")), () => ClickOk("确认提交？"));
                listed = UiThread.PumpUntil(() => Shown<CtrlBulletinList>(host) != null, 20000);
            });
            JObject bulletin = (JObject)JArray.Parse(File.ReadAllText(Data("tenderBulletins"))).Single();
            JObject steps = (JObject)bulletin["steps"];
            Assert.True(listed);
            Assert.Equal("00", (string)bulletin["auditStatus"]);
            Assert.Equal("200", (string)steps["documentPrice"]["tenderDocumentPriceInfoDto"].Single(p => (string)p["packId"] == "P1")["documentPrice"]);
            Assert.Equal("01", (string)steps["documentPrice"]["payModeCode"]);
            JObject qualification = (JObject)JArray.Parse(File.ReadAllText(Data("bidderQualifications"))).Single();
            Assert.Equal("P1", (string)qualification["packId"]);
            Assert.Equal("01", (string)qualification["qualificationType"]);
            Assert.Equal(submitEnd.ToString("yyyy-MM-dd HH:mm:ss"), (string)steps["bidFileSubmit"]["submitEndTime"]);
            Assert.Equal("01", (string)steps["bidFileSubmit"]["bidDocumentSubmitChannel"]);
            Assert.Equal("350000", (string)steps["bidFileSubmit"]["bidDocumentSubmitAddressCode"]);
            Assert.Equal(submitEnd.ToString("yyyy-MM-dd HH:mm:ss"), (string)steps["openInfo"]["openBidStartTime"]);
            Assert.Equal("福州市公共资源交易中心", (string)steps["openInfo"]["openBidDetailAddress"]);
            Assert.Equal("5000", (string)steps["bailPrice"]["tenderBailPriceInfoDto"].Single(p => (string)p["packId"] == "P1")["bailPrice"]);
            Assert.Equal("某市住房和城乡建设局", (string)steps["monitorDep"]["tenderMonitorDepName"]);
            Assert.Equal("张三", (string)steps["contact"]["buyersLinkerName"]);
        }

        /// <summary>
        /// A bulletin the platform has audited opens as its preview (its PDF), whose 发布, confirmed, publishes it to the
        /// portal ("发布成功").
        /// </summary>
        [Fact]
        public void AuditedBulletinIsPublishedFromItsPreview()
        {
            bool published = false;
            Membership membership = WriteProjects();
            File.WriteAllText(Data("tenderBulletins"), new JArray(new JObject
            {
                ["bulletinId"] = "B1", ["bulletinType"] = "01", ["tenderId"] = "T1", ["title"] = "测试项目1招标公告", ["auditStatus"] = "01"
            }).ToString());
            File.WriteAllText(Data("files"), "[{\"fileId\":\"FB1\",\"bizId\":\"B1\",\"fileType\":\"bulletin_template_pdf_base\",\"title\":\"招标公告\",\"extend\":\"pdf\"}]");
            File.WriteAllText(Path.Combine(_agency._env._data, "files", "FB1"), "%PDF-1.4 招标公告");
            OnProjectPage(membership, (host, project) =>
            {
                CtrlBulletinPreview preview = Step<CtrlBulletinPreview>(host, c => M.Field(c, "PdfContainerBulletin") != null, "the bulletin's preview");
                Control publish = (Control)M.Field(preview, "btnPublish");
                Assert.True(publish.Visible);
                M.Answer(() => Click(publish), () => ClickOk("确认发布？"));
                // "发布成功" is a note that closes by itself.
                published = UiThread.PumpUntil(() => Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().Any(f => f.Info == "发布成功"), 20000);
                foreach (SkinForm.Utils.FrmAutoCloseInformation note in Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().ToList())
                    note.Close();
            });
            Assert.True(published);
            Assert.Equal("01", (string)JArray.Parse(File.ReadAllText(Data("tenderBulletins"))).Single()["publishStatus"]);
        }
    }
}
