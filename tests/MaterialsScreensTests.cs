using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.FrmMessageBox;
using WELRITEC.MainV3;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.Membership;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 素材管理 (140's library screen, plugin welritec_scgl) from the main window (251) after log-in.
    /// </summary>
    public class MaterialsScreensTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();

        public MaterialsScreensTests()
        {
            File.WriteAllText(Path.Combine(_env._data, "templates.json"), @"[
 {""templateId"":""T1"",""templateName"":""资格条件范本甲"",""templateType"":""template_1"",""versionNumber"":""1.0"",""auditState"":""01"",
  ""historyVersionsList"":[{""templateId"":""T0"",""templateName"":""资格条件范本甲"",""versionNumber"":""0.9""}]},
 {""templateId"":""T2"",""templateName"":""资格条件范本乙"",""templateType"":""template_1"",""versionNumber"":""1.0"",""auditState"":""00""},
 {""templateId"":""T3"",""templateName"":""无效条款范本"",""templateType"":""template_2"",""versionNumber"":""1.0"",""auditState"":""01""}]", Encoding.UTF8);
            M.SetCloseAction("Exit");
            // The screen's own log-in (kept for the process, as by one start of the program) is asked again in each test.
            WELRITEC.MaterialsManager.Common.Consts.UserName = null;
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        private JObject[] Templates()
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "templates.json"))).OfType<JObject>().ToArray();
        }

        /// <summary>
        /// The screen's own log-in (it asks for one before the platform's files): bidder1 on the account tab.
        /// </summary>
        private static bool LogIn()
        {
            FrmLogin login = M.Open<FrmLogin>();
            if (login == null || !((Control)M.Field(login, "PanLogin")).Visible)
                return false;
            Control ctl = (Control)M.Field(login, "ctrLogin");
            UiThread.Raise((Control)M.Field(ctl, "lblUserNameLoginNavi"), "OnClick", EventArgs.Empty);
            ((TextBox)M.Field(ctl, "txtAccount")).Text = "bidder1";
            ((TextBox)M.Field(ctl, "TbPassword")).Text = "p1";
            ((Button)M.Field(ctl, "BtnLogin")).PerformClick();
            return true;
        }

        /// <summary>
        /// Answers the screen's question box (with OK unless told), keeping its text (its "done" notice closes itself).
        /// </summary>
        private static Func<bool> Box(System.Collections.Generic.List<string> said, DialogResult answer = DialogResult.OK)
        {
            return () =>
            {
                FrmMessage box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                if (box == null) return false;
                said.Add(M.Find(box, "label1").Text);
                box.DialogResult = answer;
                return true;
            };
        }

        private static void ClickCell(ObjectListView list, int row, int column)
        {
            System.Drawing.Rectangle cell = list.GetCellBounds(list.GetItem(row), column);
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            UiThread.Raise(list, "OnMouseMove", at);
            list.SelectedIndex = row;
            UiThread.Raise(list, "OnMouseDown", at);
            UiThread.Raise(list, "OnMouseUp", at);
        }

        /// <summary>
        /// The platform's materials listed by type (资格条件, then 无效条款, then 资格条件 again), a template's
        /// history versions, the approved T1 abolished and the awaiting T2 deleted: each change is the platform's.
        /// </summary>
        [Fact]
        public void ThePlatformsMaterialsBrowseByTypeWithHistoryAbolishAndDelete()
        {
            System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
            int historyRows = -1;
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait for the main window");
                    main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_scgl" });
                    Form screen = (Form)SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_scgl").MainControl;
                    Assert.Same(M.Field(main, "pnlMain"), screen.Parent);
                    CtrlNavigations nav = null;
                    Assert.True(UiThread.PumpUntil(() => (nav = FindNav(screen)) != null, 30000), "wait for the navigation");
                    // The navigation is the window's own: made on its thread, it is painted and takes clicks and keys.
                    Assert.False(nav.tlvType.InvokeRequired, "the navigation made on another thread");

                    // 平台文件: the screen's log-in, then the platform's materials of the first type.
                    ObjectListView net = (ObjectListView)M.Field(screen, "olvNetWordList");
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "lblSpecialConstract2"), "OnMouseClick",
                        new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), LogIn);
                    Func<string[]> ids = () => net.Objects == null ? new string[0] : net.Objects.Cast<NetTemplateTempClass>().Select(t => t.templateId).ToArray();
                    Assert.True(UiThread.PumpUntil(() => ids().SequenceEqual(new[] { "T1", "T2" }), 30000), "wait for 资格条件: " + string.Join(",", ids()));

                    Action<string> type = code =>
                    {
                        nav.tlvType.SelectedObject = ((System.Collections.Generic.List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == code);
                    };
                    type("invalidclause");
                    Assert.True(UiThread.PumpUntil(() => ids().SequenceEqual(new[] { "T3" }), 30000), "wait for 无效条款: " + string.Join(",", ids()));
                    type("prerequisites");
                    Assert.True(UiThread.PumpUntil(() => ids().SequenceEqual(new[] { "T1", "T2" }), 30000), "wait for 资格条件 again: " + string.Join(",", ids()));

                    // 历史版本 of T1 (the operation column, the last).
                    int history = net.Columns.Count - 1;
                    M.Answer(() => ClickCell(net, 0, history), () =>
                    {
                        FrmHistoricalOperationList shown = M.Open<FrmHistoricalOperationList>();
                        if (shown == null) return false;
                        historyRows = ((ObjectListView)M.Find(shown, "olvRecords")).GetItemCount();
                        shown.Close();
                        return true;
                    });

                    MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                    net.SelectedIndex = 0;
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btNetAbolish"), "OnClick", left), Box(said));
                    Assert.True(UiThread.PumpUntil(() => net.GetItemCount() == 2 && ((NetTemplateTempClass)net.GetModelObject(0)).auditState == "02", 30000), "wait for T1 abolished");

                    net.SelectedIndex = 1;
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btNetDelete"), "OnClick", left), Box(said));
                    Assert.True(UiThread.PumpUntil(() => ids().SequenceEqual(new[] { "T1" }), 30000), "wait for T2 deleted: " + string.Join(",", ids()));
                    UiThread.Pump(500);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
            Assert.Equal(1, historyRows);
            Assert.Equal(new[] { "是否废止《资格条件范本甲》?", "是否删除《资格条件范本乙》?" }, said);
            JObject[] templates = Templates();
            Assert.Equal(new[] { "T1", "T3" }, templates.Select(t => (string)t["templateId"]));
            Assert.Equal("02", (string)templates[0]["auditState"]);
        }

        /// <summary>
        /// 导出 of the platform's T1 (which makes the 资格条件 folder with its DownTemp only), then 下载 of it: the package is
        /// unpacked into the type and listed in 本地文件.
        /// </summary>
        [Fact]
        public void ADownloadAfterAnExportIsListedLocally()
        {
            string typeDir = Path.Combine(WELRITEC.MaterialsManager.Common.Consts.TemplateManage_TemplatePath, "Prerequisites");
            if (Directory.Exists(typeDir)) Directory.Delete(typeDir, true);
            string package = Path.Combine(_env._root, "T1");
            Directory.CreateDirectory(package);
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new System.Collections.Generic.List<TemplateCategoryItem> { new TemplateCategoryItem { id = "T1", name = "资格条件范本甲", filePath = "T1" } },
                "templateList", Path.Combine(package, "SingleFileBaseInfo.xml"));
            Directory.CreateDirectory(Path.Combine(_env._data, "files"));
            Comm.Library.Zip.ZipFile.ZipFileDirectory(package, Path.Combine(_env._data, "files", "P1"));
            File.WriteAllText(Path.Combine(_env._data, "files.json"), "[{\"fileId\":\"P1\",\"fileMD5\":\"" + Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(_env._data, "files", "P1")) + "\"}]");
            JArray templates = new JArray(Templates());
            templates[0]["templateDownUrl"] = _env._server.BaseUrl + "download?fileId=P1";
            File.WriteAllText(Path.Combine(_env._data, "templates.json"), templates.ToString(), Encoding.UTF8);
            System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
            string[] local = null;
            string notice = null;
            InLibrary((screen, nav) =>
            {
                ObjectListView net = (ObjectListView)M.Field(screen, "olvNetWordList");
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                M.Answer(() => UiThread.Raise((Control)M.Field(screen, "lblSpecialConstract2"), "OnMouseClick", left), LogIn);
                Assert.True(UiThread.PumpUntil(() => net.GetItemCount() == 2, 30000), "wait for 资格条件");
                net.SelectedIndex = 0;
                M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btNetLeadOut"), "OnClick", left), () =>
                {
                    FileDialog save = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(ProjectModules2Tests.DialogOf).FirstOrDefault(d => d != null);
                    if (save == null) return false;
                    ((ComboBox)M.Field(save, "fileNameComboBox")).Text = Path.Combine(_env._root, "T1.esl");
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(save, new object[] { null, EventArgs.Empty });
                    return true;
                });
                SkinForm.Utils.FrmAutoCloseInformation exported = null;
                UiThread.PumpUntil(() => (exported = Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().FirstOrDefault(f => f.Visible)) != null, 30000);
                said.Add(exported?.Info);
                exported?.Close();
                M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btNetDownLoad"), "OnClick", left), Box(said));
                UiThread.PumpUntil(() => (notice = Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().FirstOrDefault(f => f.Visible)?.Info) != null, 30000);
                UiThread.Raise((Control)M.Field(screen, "lblGeneralConstract2"), "OnMouseClick", left);
                ObjectListView list = (ObjectListView)M.Field(screen, "olvLocalList");
                UiThread.PumpUntil(() => list.GetItemCount() == 1, 10000);
                local = (list.Objects ?? new TemplateCategoryItem[0]).Cast<TemplateCategoryItem>().Select(t => t.name).ToArray();
            });
            try { Directory.Delete(typeDir, true); } catch (IOException) { }
            Assert.Equal(new[] { "文件导出成功", "是否下载资格条件范本甲？" }, said);
            Assert.Equal("招标文件范本下载完成", notice);
            Assert.Equal(new[] { "资格条件范本甲" }, local);
        }

        /// <summary>
        /// 历史版本 → 下载 of T1's earlier version into a library that has no 资格条件 folder yet: the package is unpacked
        /// into the type and listed in 本地文件.
        /// </summary>
        [Fact]
        public void AHistoryVersionDownloadIntoATypeWithNoFolderIsListedLocally()
        {
            string typeDir = Path.Combine(WELRITEC.MaterialsManager.Common.Consts.TemplateManage_TemplatePath, "Prerequisites");
            if (Directory.Exists(typeDir)) Directory.Delete(typeDir, true);
            string package = Path.Combine(_env._root, "T0");
            Directory.CreateDirectory(package);
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new System.Collections.Generic.List<TemplateCategoryItem> { new TemplateCategoryItem { id = "T0", name = "资格条件范本甲", filePath = "T0" } },
                "templateList", Path.Combine(package, "SingleFileBaseInfo.xml"));
            Directory.CreateDirectory(Path.Combine(_env._data, "files"));
            Comm.Library.Zip.ZipFile.ZipFileDirectory(package, Path.Combine(_env._data, "files", "P0"));
            File.WriteAllText(Path.Combine(_env._data, "files.json"), "[{\"fileId\":\"P0\",\"fileMD5\":\"" + Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(_env._data, "files", "P0")) + "\"}]");
            JArray templates = new JArray(Templates());
            templates[0]["historyVersionsList"][0]["templateType"] = "template_1";
            templates[0]["historyVersionsList"][0]["templateDownUrl"] = _env._server.BaseUrl + "download?fileId=P0";
            File.WriteAllText(Path.Combine(_env._data, "templates.json"), templates.ToString(), Encoding.UTF8);
            System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
            string[] local = null;
            InLibrary((screen, nav) =>
            {
                ObjectListView net = (ObjectListView)M.Field(screen, "olvNetWordList");
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                M.Answer(() => UiThread.Raise((Control)M.Field(screen, "lblSpecialConstract2"), "OnMouseClick", left), LogIn);
                Assert.True(UiThread.PumpUntil(() => net.GetItemCount() == 2, 30000), "wait for 资格条件");
                FrmHistoricalOperationList history = null;
                M.Answer(() => ClickCell(net, 0, net.Columns.Count - 1), () =>
                {
                    if ((history = M.Open<FrmHistoricalOperationList>()) == null) return false;
                    history.BeginInvoke((Action)(() => ClickCell((ObjectListView)M.Find(history, "olvRecords"), 0, 3)));
                    return true;
                }, Box(said, DialogResult.Yes), () =>
                {
                    SkinForm.Utils.FrmAutoCloseInformation done = Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().FirstOrDefault(f => f.Visible);
                    if (done == null) return false;
                    said.Add(done.Info);
                    done.Close();
                    history.Close();
                    return true;
                });
                UiThread.Raise((Control)M.Field(screen, "lblGeneralConstract2"), "OnMouseClick", left);
                ObjectListView list = (ObjectListView)M.Field(screen, "olvLocalList");
                UiThread.PumpUntil(() => list.GetItemCount() == 1, 10000);
                local = (list.Objects ?? new TemplateCategoryItem[0]).Cast<TemplateCategoryItem>().Select(t => t.name).ToArray();
            });
            try { Directory.Delete(typeDir, true); } catch (IOException) { }
            Assert.Equal(new[] { "是否下载资格条件范本甲？", "招标文件范本下载完成" }, said);
            Assert.Equal(new[] { "资格条件范本甲" }, local);
        }

        /// <summary>
        /// 导入 of a material package (a .zip) into 资格条件, which holds one material: the package is listed beside it and
        /// the chosen file stays where it was; its name typed in the search box and Enter list it alone.
        /// </summary>
        [Fact]
        public void AnImportedPackageIsListedAndKeptAndEnterSearchesByName()
        {
            string typeDir = Path.Combine(WELRITEC.MaterialsManager.Common.Consts.TemplateManage_TemplatePath, "Prerequisites");
            if (Directory.Exists(typeDir)) Directory.Delete(typeDir, true);
            string package = Path.Combine(_env._root, "Z1");
            Directory.CreateDirectory(package);
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new System.Collections.Generic.List<TemplateCategoryItem> { new TemplateCategoryItem
            { id = "Z1", name = "资格条件范本丙", filePath = "Z1", TemplateCode = "prerequisites", TemplateName = "资格条件", versionID = "1.0" } },
                "templateList", Path.Combine(package, "SingleFileBaseInfo.xml"));
            string chosen = Path.Combine(_env._root, "资格条件范本丙.zip");
            Comm.Library.Zip.ZipFile.ZipFileDirectory(package, chosen);
            string[] imported = null, found = null;
            InLibrary((screen, nav) =>
            {
                Add(screen, nav, "prerequisites", "资格条件范本甲", null);
                ObjectListView local = (ObjectListView)M.Field(screen, "olvLocalList");
                Func<string[]> names = () => local.Objects.Cast<TemplateCategoryItem>().Select(t => t.name).OrderBy(n => n).ToArray();
                M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btLeadIn"), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), () =>
                {
                    FileDialog open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(ProjectModules2Tests.DialogOf).FirstOrDefault(d => d != null);
                    if (open == null) return false;
                    ((ComboBox)M.Field(open, "fileNameComboBox")).Text = chosen;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(open, new object[] { null, EventArgs.Empty });
                    return true;
                });
                UiThread.PumpUntil(() => local.GetItemCount() == 2, 10000);
                imported = names();
                TextBox query = (TextBox)M.Field(screen, "txtQueryName");
                query.Text = "丙";
                UiThread.Raise(query, "OnKeyUp", new KeyEventArgs(Keys.Return));
                UiThread.PumpUntil(() => local.GetItemCount() == 1, 10000);
                found = names();
            });
            try { Directory.Delete(typeDir, true); } catch (IOException) { }
            Assert.Equal(new[] { "资格条件范本丙", "资格条件范本甲" }, imported);
            Assert.True(File.Exists(chosen), "the chosen package is kept");
            Assert.Equal(new[] { "资格条件范本丙" }, found);
        }

        /// <summary>
        /// 新增 of a cover (a Word material) in a library that has none: the type's base file copied as the new material and
        /// listed; 更新范本 shown (bidding-file templates refer to covers); 上传 with the screen's log-in: the platform holds it by its name and 专业, in
        /// use (no approver chosen).
        /// </summary>
        [Fact]
        public void ANewMaterialIsMadeFromItsTypesBaseAndUploaded()
        {
            string typeDir = Path.Combine(WELRITEC.MaterialsManager.Common.Consts.TemplateManage_TemplatePath, "Cover");
            string[] made = null;
            System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait for the main window");
                    main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_scgl" });
                    Form screen = (Form)SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_scgl").MainControl;
                    CtrlNavigations nav = null;
                    Assert.True(UiThread.PumpUntil(() => (nav = FindNav(screen)) != null, 30000), "wait for the navigation");
                    nav.tlvType.SelectedObject = ((System.Collections.Generic.List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "Cover");
                    Assert.True(UiThread.PumpUntil(() => ((Control)M.Field(screen, "pnlBatchUpdate")).Visible, 30000), "更新范本 of covers");

                    MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btFileAdd"), "OnClick", left), () =>
                    {
                        FrmMaterialsTemplateAdd add = M.Open<FrmMaterialsTemplateAdd>();
                        if (add == null) return false;
                        ((TextBox)M.Field(add, "txtName")).Text = "封面甲";
                        ((ComboBox)M.Field(add, "cmbProfessionalType")).SelectedItem = "货物类";
                        ((Button)M.Field(add, "btnOK")).PerformClick();
                        return true;
                    });
                    ObjectListView local = (ObjectListView)M.Field(screen, "olvLocalList");
                    Assert.True(UiThread.PumpUntil(() => local.GetItemCount() == 1 && ((TemplateCategoryItem)local.GetModelObject(0)).name == "封面甲", 30000), "wait for the new cover");
                    made = Directory.GetFiles(typeDir, "*.docx");

                    local.SelectedIndex = 0;
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btUpload"), "OnClick", left), LogIn, Box(said));
                    Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(_env._data, "templates.json")) && Templates().Any(t => (string)t["templateType"] == "template_4"), 30000), "wait for the upload");
                    UiThread.Pump(500);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
            try { Directory.Delete(typeDir, true); } catch (IOException) { }
            Assert.Single(made);
            Assert.Equal("是否上传封面甲?", said.First().Trim());
            JObject uploaded = Templates().Single(t => (string)t["templateType"] == "template_4");
            Assert.Equal(new[] { "01", "封面甲", "货物类" }, new[] { "auditState", "templateName", "professionalName" }.Select(f => (string)uploaded[f]));
        }

        /// <summary>
        /// 新增 of two 评标办法 materials and of a 招标文件 with a professional type (货物类: the empty bidding file of that type, its
        /// 招标公告 and 评标办法 chapters); the template maker on the new template (started as 编辑 starts it): 评标办法 → 从素材库导入
        /// of the material (with its factors' 指标类型), then closed. The material's factors changed, 更新范本 of the material lists the template;
        /// 全选 draws its box ticked and 更新 copies the factors into it; a press on the box then draws it empty and unticks it. After 全选,
        /// another material and back, its box shows it ticked and a press unticks it, another ticks it; 更新 copies the factors into it.
        /// </summary>
        [Fact]
        public void ANewBiddingFileTakesAnEvaluationMaterialThatUpdateTemplatesCopiesIntoIt()
        {
            string root = WELRITEC.MaterialsManager.Common.Consts.TemplateManage_TemplatePath;
            TemplateCategoryItem template = null, material = null, other = null;
            string[] listed = null;
            System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
            // The dialog copies its lists into the edit folder, unset in the library's process (the template maker's tests set it).
            WELRITEC.MaterialsManager.Common.Consts.EditPath = null;
            try
            {
                InLibrary((screen, nav) =>
                {
                    material = Add(screen, nav, "evaluationindex", "评标办法甲", null);
                    other = Add(screen, nav, "evaluationindex", "评标办法乙", null, 1);
                    template = Add(screen, nav, "BiddingFile", "招标文件甲", "货物类");
                });
                string factors = Path.Combine(root, "EvaluationIndex", material.filePath, "EvaluationFactors.xml");
                string taken = Path.Combine(root, "BiddingFile", template.filePath, "EvaluationFactors.xml");
                File.WriteAllText(factors, Factors("营业执照"));
                TemplateMakerWordTests.InTool(Path.Combine(root, "BiddingFile", template.filePath), template.id, frame =>
                {
                    UiThread.Raise(((System.Collections.Generic.List<WELRITEC.BiddingTemplateMaker.Controls.NavigationUserControl>)M.Field(frame, "_navigationUserControls"))
                        .First(n => n.Title == "评标办法"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Control editor = null;
                    Assert.True(UiThread.PumpUntil(() => (editor = frame.FrmEvluationMethodInstance?._frmMain)?.Visible == true && !frame.pnlLoading.Visible, 30000), "the 评标办法 chapter");
                    Assert.True(M.Find(editor, "lblImportTemplate").Visible, "从素材库导入 is offered");
                    M.Answer(() => UiThread.Raise(M.Find(editor, "lblImportTemplate"), "OnClick", EventArgs.Empty), () =>
                    {
                        TemplateChoiceForm choice = M.Open<TemplateChoiceForm>();
                        if (choice == null) return false;
                        choice.Apply(((ObjectListView)M.Find(choice, "olvMaterialList")).Objects.Cast<TemplateCategoryItem>().Single(m => m.id == material.id));
                        return true;
                    }, Box(said, DialogResult.Yes));
                });
                Assert.Contains("<evalBidType>01</evalBidType>", File.ReadAllText(taken));
                File.WriteAllText(factors, Factors("ISO9001质量体系认证"));
                Assert.DoesNotContain("ISO9001", File.ReadAllText(taken));
                InLibrary((screen, nav) =>
                {
                    ObjectListView local = Pick(screen, nav, "evaluationindex", 2);
                    local.SelectedIndex = 0;
                    DateTime clicked = DateTime.MinValue;
                    FrmReferencedTemplateList update = null;
                    ObjectListView rows = null;
                    // A material chosen in the dialog once its lookup is over.
                    Func<TemplateCategoryItem, bool> choose = chosen =>
                    {
                        if ((update = M.Open<FrmReferencedTemplateList>()) == null || M.Find(update, "pnlUpdating").Visible) return false;
                        ObjectListView materials = (ObjectListView)M.Find(update, "olvMaterialList");
                        materials.SelectedObject = materials.Objects.Cast<TemplateCategoryItem>().Single(m => m.id == chosen.id);
                        rows = (ObjectListView)M.Find(update, "olvRecords");
                        return true;
                    };
                    // A press on the first row's box (a second apart), once its box and its file's IsSelected read ticked.
                    Func<bool, bool> clickBox = ticked =>
                    {
                        if (DateTime.Now < clicked.AddSeconds(1)) return false;
                        Assert.Equal(new[] { ticked, ticked }, new[] { rows.GetItem(0).Checked, ((TemplateCategoryItem)rows.GetModelObject(0)).IsSelected });
                        System.Drawing.Rectangle box = rows.GetCellBounds(rows.GetItem(0), 0);
                        UiThread.ClickOnScreen(rows, new System.Drawing.Point(box.X + 8, box.Y + box.Height / 2));
                        clicked = DateTime.Now;
                        return true;
                    };
                    // Whether the first row's box shows ticked on the screen, as the list has drawn it (its mark dark inside the box).
                    Func<bool> drawnTicked = () =>
                    {
                        System.Drawing.Rectangle cell = rows.GetCellBounds(rows.GetItem(0), 0);
                        using (System.Drawing.Bitmap shot = UiThread.Shot(rows, false))
                            return Enumerable.Range(cell.X + 5, 6).Any(x => Enumerable.Range(cell.Y + cell.Height / 2 - 3, 6).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.4f));
                    };
                    // 全选 and 更新: the row's box shows it ticked, and its file is updated; a press on the box then shows it unticked, as it is.
                    // 全选 again, another material and back: the row's box shows it ticked; a press unticks it, another ticks it again.
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "lblBatchUpdate"), "OnClick", EventArgs.Empty), () => choose(material), () =>
                    {
                        if (rows.GetItemCount() == 0 || M.Find(update, "pnlUpdating").Visible) return false;
                        listed = rows.Objects.Cast<TemplateCategoryItem>().Select(t => t.id).ToArray();
                        ((CheckBox)M.Find(update, "chkAll")).Checked = true;
                        Assert.True(drawnTicked(), "the box after 全选");
                        ((Button)M.Find(update, "btnSure")).PerformClick();
                        return true;
                    }, () =>
                    {
                        if (M.Find(update, "pnlUpdating").Visible) return false;
                        Assert.Equal(File.ReadAllText(factors), File.ReadAllText(taken));
                        System.Drawing.Rectangle box = rows.GetCellBounds(rows.GetItem(0), 0);
                        UiThread.ClickOnScreen(rows, new System.Drawing.Point(box.X + 8, box.Y + box.Height / 2));
                        clicked = DateTime.Now;
                        return true;
                    }, () =>
                    {
                        if (DateTime.Now < clicked.AddSeconds(1)) return false;
                        Assert.Equal(new[] { false, false }, new[] { drawnTicked(), ((TemplateCategoryItem)rows.GetModelObject(0)).IsSelected });
                        ((CheckBox)M.Find(update, "chkAll")).Checked = true;
                        return choose(other);
                    }, () => choose(material) && clickBox(true), () => clickBox(false), () =>
                    {
                        if (DateTime.Now < clicked.AddSeconds(1)) return false;
                        Assert.True(rows.GetItem(0).Checked && ((TemplateCategoryItem)rows.GetModelObject(0)).IsSelected, "ticked again");
                        ((Button)M.Find(update, "btnSure")).PerformClick();
                        return true;
                    }, () =>
                    {
                        // Closed once the update is over (its "done" notice closes itself).
                        if (M.Find(update, "pnlUpdating").Visible) return false;
                        update.Close();
                        return true;
                    });
                });
                Assert.Equal(new[] { template.id }, listed);
                Assert.Equal(new[] { "导入素材会覆盖当前所有评审指标，请确认是否继续？" }, said);
                Assert.Equal(File.ReadAllText(factors), File.ReadAllText(taken));
            }
            finally
            {
                foreach (string type in new[] { "BiddingFile", "EvaluationIndex" })
                    try { Directory.Delete(Path.Combine(root, type), true); } catch (IOException) { }
            }
        }

        private static string Factors(string name)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList><packEvalFactors><PackId>P1</PackId><packCode>01</packCode>"
                + $"<packName>一标段</packName><complianceFactors><factor><id>C1</id><name>{name}</name><evalBidType>01</evalBidType><evalContent>符合,不符合</evalContent></factor>"
                + "</complianceFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>";
        }

        /// <summary>
        /// The main window with 素材管理 shown: the steps run on the library screen and its type navigation.
        /// </summary>
        private static void InLibrary(Action<Form, CtrlNavigations> steps)
        {
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait for the main window");
                    main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_scgl" });
                    Form screen = (Form)SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_scgl").MainControl;
                    CtrlNavigations nav = null;
                    Assert.True(UiThread.PumpUntil(() => (nav = FindNav(screen)) != null, 30000), "wait for the navigation");
                    // The navigation's default pick (the first type) comes first.
                    Assert.True(UiThread.PumpUntil(() => (string)M.Field(screen, "currentTypeCode") == "prerequisites", 30000), "wait for the default type");
                    steps(screen, nav);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// Picks the material type in the navigation (in its group) and waits for its local list of that many materials.
        /// </summary>
        private static ObjectListView Pick(Form screen, CtrlNavigations nav, string code, int count)
        {
            nav.tlvType.ExpandAll();
            nav.tlvType.SelectedObject = ((System.Collections.Generic.List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == code);
            ObjectListView local = (ObjectListView)M.Field(screen, "olvLocalList");
            Assert.True(UiThread.PumpUntil(() => (string)M.Field(screen, "currentTypeCode") == code && local.GetItemCount() == count, 30000), "wait for " + code + ": " + local.GetItemCount());
            return local;
        }

        /// <summary>
        /// 新增 of a material of the type (after count of its type), named, with its professional type: the listed material.
        /// </summary>
        private static TemplateCategoryItem Add(Form screen, CtrlNavigations nav, string code, string name, string professional, int count = 0)
        {
            ObjectListView local = Pick(screen, nav, code, count);
            M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btFileAdd"), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), () =>
            {
                FrmMaterialsTemplateAdd add = M.Open<FrmMaterialsTemplateAdd>();
                if (add == null) return false;
                ((TextBox)M.Field(add, "txtName")).Text = name;
                if (professional != null)
                    ((ComboBox)M.Field(add, "cmbProfessionalType")).SelectedItem = professional;
                ((Button)M.Field(add, "btnOK")).PerformClick();
                return true;
            });
            Func<TemplateCategoryItem> added = () => local.Objects.Cast<TemplateCategoryItem>().FirstOrDefault(m => m.name == name);
            Assert.True(UiThread.PumpUntil(() => local.GetItemCount() == count + 1 && added() != null, 30000), "wait for the new " + name);
            return added();
        }

        private static CtrlNavigations FindNav(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is CtrlNavigations nav) return nav;
                CtrlNavigations inner = FindNav(c);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
