using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManagerService;
using WELRITEC.QualificationCondition.Model;
using WELRITEC.QualificationCondition.Views;
using WELRITEC.InvalidClause.Views;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The materials (template) library (140/165 over 133's service) against the stand-in platform
    /// server, and the qualification-condition editor (064) with a material chosen from the local
    /// library (165's TemplateChoiceForm).
    /// </summary>
    public class MaterialsLibraryTests
    {
        private const string Templates = @"[
 {""templateId"":""M1"",""templateName"":""建筑工程资格条件"",""templateType"":""prerequisites"",""versionNumber"":""1.0"",""auditState"":""01""},
 {""templateId"":""M2"",""templateName"":""市政工程资格条件"",""templateType"":""prerequisites"",""versionNumber"":""1.0"",""auditState"":""01""},
 {""templateId"":""M3"",""templateName"":""施工合同封面"",""templateType"":""Cover"",""versionNumber"":""1.0"",""auditState"":""01""}]";

        private static PlatformWorkspace Space()
        {
            return new PlatformWorkspace("tokens", "[{\"accessToken\":\"T1\",\"userName\":\"bidder1\"}]", "templates", Templates,
                "files", "[{\"fileId\":\"F1\",\"fileRelationId\":\"F1\",\"fileName\":\"建筑工程资格条件.zip\"}]");
        }

        /// <summary>
        /// Browsing the platform's library by type, abolishing a template and deleting one: each
        /// change reads back from the platform.
        /// </summary>
        [Fact]
        public void ThePlatformLibraryListsATypeAndItsStateChangesReadBack()
        {
            using (Space())
            {
                string total, error = "";
                List<TemplateInfo> list = MaterialsTemplateController.Manager.GetNetMaterialItemList("bidder1", "T1", "", "prerequisites", "", "", 1, 10, out total, ref error);
                Assert.Equal(new[] { "M1", "M2" }, list.Select(t => t.templateId));
                Assert.Equal("2", total);

                IMaterialsManagerService service = MaterialsManagerServiceFactory.GetBiddingService();
                Assert.True(service.ModifyTemplateStateById("bidder1", "T1", "", new modifyTemplateStateByIdDto { TemplateLibraryId = "M1", auditState = "02", Remark = "废止" }, out error));
                Assert.True(service.SubmitTemplateFileDeleteApply("bidder1", "T1", "", "M2", out error));

                list = MaterialsTemplateController.Manager.GetNetMaterialItemList("bidder1", "T1", "", "prerequisites", "", "", 1, 10, out total, ref error);
                Assert.Equal("02", list.Single().auditState);
                Assert.Equal("M1", list.Single().templateId);
            }
        }

        /// <summary>
        /// An uploaded package of a template the library holds becomes its next version; the earlier
        /// one is its history (shown by the history screen), and the upload is in the operations.
        /// </summary>
        [Fact]
        public void AnUploadBecomesTheNextVersionWithItsHistory()
        {
            using (Space())
            {
                string error;
                IMaterialsManagerService service = MaterialsManagerServiceFactory.GetBiddingService();
                Assert.True(service.ConfirmTmplateLibraryResultComplete("bidder1", "T1", "", "prerequisites", "建筑工程资格条件.zip", "F1", new processToolInitDto(), out error));

                string total, message = "";
                TemplateInfo uploaded = MaterialsTemplateController.Manager.GetNetMaterialItemList("bidder1", "T1", "", "prerequisites", "建筑", "", 1, 10, out total, ref message).Single();
                Assert.Equal("2.0", uploaded.versionNumber);
                Assert.Equal("M1", uploaded.HistoryVersionsList.Single().templateId);
                Assert.Equal("上传", uploaded.operationInfoList.Last().modificationContent);
                Assert.EndsWith("download?fileId=F1", uploaded.templateDownUrl);

                // The history screen (the platform list's 历史 cell opens it) lists the earlier version.
                UiThread.Run(() =>
                {
                    using (FrmHistoricalOperationList history = new FrmHistoricalOperationList(uploaded.HistoryVersionsList))
                    {
                        TemplateInfo row = Named<ObjectListView>(history, "olvRecords").Objects.Cast<TemplateInfo>().Single();
                        Assert.Equal("1.0", row.versionNumber);
                    }
                });
            }
        }

        /// <summary>
        /// With a token the platform no longer holds, the library is not listed and its message is
        /// the platform's.
        /// </summary>
        [Fact]
        public void AnExpiredLogInListsNothing()
        {
            using (Space())
            {
                string total, error = "";
                Assert.Null(MaterialsTemplateController.Manager.GetNetMaterialItemList("bidder1", "OLD", "", "prerequisites", "", "", 1, 10, out total, ref error));
                Assert.Equal("登录已失效", error);
            }
        }

        /// <summary>
        /// 140's own start (WELRITEC.MaterialsManagerExe.exe) with the one argument of 180's 文件知识库 tool: the
        /// window is the 文件知识库, and its 平台文件 lists the account's platform materials without a log-in of its own.
        /// Its exit button asks 确定要关闭工具？, whose 是 closes it.
        /// </summary>
        [Fact]
        public void TheMaterialsManagerStartsInTheToolsModeWithItsLogIn()
        {
            var main = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.MaterialsManagerExe.exe"))
                .GetType("WELRITEC.BiddingTemplateMakerNew.Program").GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            string title = null;
            string[] listed = null;
            bool exited = false;
            using (new PlatformWorkspace("tokens", "[{\"accessToken\":\"T1\",\"userName\":\"bidder1\"}]", "templates",
                "[{\"templateId\":\"T1\",\"templateName\":\"资格条件范本甲\",\"templateType\":\"template_1\",\"versionNumber\":\"1.0\",\"auditState\":\"01\"}]"))
            {
                // Driven from a thread of its own: once the program's window is up in Main's Application.Run, a timer of the
                // UI thread no longer ticks here (Mono).
                UiThread.Run(() =>
                {
                    new System.Threading.Thread(() =>
                    {
                        FrmMaterialsTemplateManageExeSingleNew window = null;
                        try
                        {
                            System.Threading.SpinWait.SpinUntil(() =>
                            {
                                try { window = Application.OpenForms.OfType<FrmMaterialsTemplateManageExeSingleNew>().FirstOrDefault(); }
                                catch (InvalidOperationException) { }
                                return window != null && window.IsHandleCreated && MainProgramTests.Field(window, "_selectedTemplateCategory") != null;
                            }, 60000);
                            ObjectListView net = (ObjectListView)MainProgramTests.Field(window, "olvNetWordList");
                            window.Invoke(new Action(() =>
                            {
                                title = window.Text;
                                UiThread.Raise((Control)MainProgramTests.Field(window, "lblSpecialConstract2"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                            }));
                            System.Threading.SpinWait.SpinUntil(() => (bool)window.Invoke(new Func<bool>(() =>
                                net.GetItemCount() > 0 || Application.OpenForms.Cast<Form>().Any(f => f.Modal))), 30000);
                            window.Invoke(new Action(() => listed = net.Objects == null ? new string[0] : net.Objects.Cast<NetTemplateTempClass>().Select(t => t.templateId).ToArray()));
                            window.BeginInvoke(new Action(() => UiThread.Raise((Control)MainProgramTests.Field(window, "picExit"), "OnClick", EventArgs.Empty)));
                            FrmMessage box = null;
                            System.Threading.SpinWait.SpinUntil(() => (box = (FrmMessage)window.Invoke(new Func<FrmMessage>(() =>
                                Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible)))) != null, 10000);
                            box?.Invoke(new Action(() => ((Button)MainProgramTests.Find(box, "btOk")).PerformClick()));
                            exited = System.Threading.SpinWait.SpinUntil(() => window.IsDisposed, 10000);
                        }
                        catch (InvalidOperationException) { }
                        finally
                        {
                            if (window != null && window.IsHandleCreated) window.BeginInvoke(new Action(() =>
                            {
                                Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                                window.Close();
                            }));
                        }
                    }) { IsBackground = true }.Start();
                    main.Invoke(null, new object[] { new[] { "type=Multi&userName=bidder1&passWord=p1&accessToken=T1" } });
                });
            }
            Consts.UserName = null;
            Assert.Equal("文件知识库", title);
            Assert.Equal(new[] { "T1" }, listed);
            Assert.True(exited);
        }

        /// <summary>
        /// The qualification conditions of a template: one is imported from a material chosen in
        /// the local library, one is added (an empty content is refused first), they are saved and
        /// a new editor on the same template reads them back.
        /// </summary>
        [Fact]
        public void QualificationConditionsAreChosenAddedSavedAndReadBack()
        {
            using (PlatformWorkspace space = Space())
            {
                // A material of the type in the local library (its type list is the one the program ships).
                TemplateCategory type = MaterialsTemplateController.Manager.GetMaterialsType("prerequisites");
                Assert.Equal("资格条件", type.Name);
                string typeDir = Path.Combine(Consts.TemplateManage_TemplatePath, type.filepath);
                Directory.CreateDirectory(Path.Combine(typeDir, "Q1"));
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new List<TemplateCategoryItem> { new TemplateCategoryItem { id = "Q1", name = "建筑工程资格条件", filePath = "Q1" } },
                    "templateList", Path.Combine(typeDir, "templateList.xml"));
                QualificationConditionItemList material = new QualificationConditionItemList();
                material.ItemList.Add(new QualificationConditionItem { Id = "C1", Content = "具有建筑工程施工总承包二级及以上资质", QualificationType = "00" });
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile(material, Path.Combine(typeDir, "Q1", QualificationConditionItemList.FileName));

                string template = Path.Combine(space.Work, "template");
                Directory.CreateDirectory(template);
                List<string> messages = new List<string>();
                UiThread.Run(() =>
                {
                    try
                    {
                        FrmQualificationConditionList editor = new FrmQualificationConditionList("templatePath=" + template + "&templateTypeCode=prerequisites");
                        ObjectListView list = Named<ObjectListView>(editor, "olvQualificationConditionList");

                        Answer(messages, () => Click<TemplateChoiceForm>(choice =>
                            choice.Apply(Named<ObjectListView>(choice, "olvMaterialList").Objects.Cast<TemplateCategoryItem>().Single())));
                        UiThread.Raise(Named<Label>(editor, "lblImportTemplate"), "OnClick", EventArgs.Empty);
                        UiThread.Pump(300);

                        Answer(messages,
                            () => Click<FrmEditQualificationCondition>(edit => Named<Button>(edit, "btnOK").PerformClick()),
                            () => messages.Count == 1 && Click<FrmEditQualificationCondition>(edit =>
                            {
                                Named<TextBox>(edit, "txtContent").Text = "近三年无重大安全事故";
                                Named<ComboBox>(edit, "cmbQualificationType").SelectedIndex = 1;
                                Named<Button>(edit, "btnOK").PerformClick();
                            }));
                        UiThread.Raise(Named<Label>(editor, "lblAdd"), "OnClick", EventArgs.Empty);
                        UiThread.Pump(300);

                        Assert.Equal(2, list.GetItemCount());
                        editor.SaveDataToXmlFile(template);
                        editor.Dispose();

                        FrmQualificationConditionList reopened = new FrmQualificationConditionList("templatePath=" + template);
                        List<QualificationConditionItem> items = Named<ObjectListView>(reopened, "olvQualificationConditionList").Objects.Cast<QualificationConditionItem>().ToList();
                        Assert.Equal(new[] { "具有建筑工程施工总承包二级及以上资质", "近三年无重大安全事故" }, items.Select(i => i.Content));
                        Assert.Equal(new[] { "00", "01" }, items.Select(i => i.QualificationType));
                        Assert.Equal(new[] { 1, 2 }, items.Select(i => i.Index));
                        reopened.Dispose();
                    }
                    finally
                    {
                        // The notices (导入成功) close on this thread's timer: none may outlive it.
                        Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList().ForEach(f => f.Dispose());
                    }
                });
                Assert.Equal(new[] { "资格条件内容不能为空。" }, messages);
            }
        }

        /// <summary>
        /// A timer on the UI thread works the dialogs: it closes each message box that shows (keeping
        /// its text), and otherwise takes the next of <paramref name="steps"/> (each true once done),
        /// until all are done and no dialog is left, or 20 seconds pass.
        /// </summary>
        private static void Answer(List<string> messages, params Func<bool>[] steps)
        {
            Timer timer = new Timer { Interval = 100 };
            int next = 0;
            DateTime giveUp = DateTime.Now.AddSeconds(20);
            timer.Tick += (sender, e) =>
            {
                FrmMessage box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    messages.Add(Named<Label>(box, "label1").Text);
                    box.Close();
                }
                else if (next < steps.Length)
                {
                    if (steps[next]()) next++;
                }
                else if (!Application.OpenForms.Cast<Form>().Any(f => f.Modal) || DateTime.Now > giveUp)
                {
                    timer.Stop();
                    timer.Dispose();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Once a dialog of type T is up, works it outside the timer's tick (a message box it opens
        /// then runs its own loop).
        /// </summary>
        private static bool Click<T>(Action<T> work) where T : Form
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return false;
            dialog.BeginInvoke(new Action(() => work(dialog)));
            return true;
        }

        private static T Named<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }
    }
}
