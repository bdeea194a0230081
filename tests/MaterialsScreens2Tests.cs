using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvalidClause.Models;
using WELRITEC.InvalidClause.Views;
using WELRITEC.MainV3;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.Membership;
using WELRITEC.QualificationCondition.Model;
using WELRITEC.QualificationCondition.Views;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 素材管理 (140's library screen) from the main window: 编辑 of a local material opens its editor.
    /// </summary>
    public class MaterialsScreens2Tests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly List<string> _made = new List<string>();

        public MaterialsScreens2Tests()
        {
            M.SetCloseAction("Exit");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
        }

        public void Dispose()
        {
            _made.ForEach(d => { try { if (File.Exists(d)) File.Delete(d); else Directory.Delete(d, true); } catch (IOException) { } });
            _env.Dispose();
        }

        /// <summary>
        /// One local material of the type (its own folder as the library holds it, listed alone).
        /// </summary>
        private string Material(string typeFolder, string code, string id, string name)
        {
            string typeDir = Path.Combine(Consts.TemplateManage_TemplatePath, typeFolder);
            string dir = Path.Combine(typeDir, id);
            Directory.CreateDirectory(Path.Combine(dir, "Chapters"));
            _made.Add(dir);
            _made.Add(Path.Combine(typeDir, "templateList.xml"));
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new List<TemplateCategoryItem> { new TemplateCategoryItem { id = id, name = name, filePath = id, TemplateCode = code, TemplateName = name, status = "1" } },
                "templateList", Path.Combine(typeDir, "templateList.xml"));
            return dir;
        }

        /// <summary>
        /// Clicks the row's 编辑 link (the operation column's renderer tells where it is).
        /// </summary>
        private static void Edit(ObjectListView list)
        {
            System.Drawing.Rectangle cell = list.GetCellBounds(list.GetItem(0), list.Columns.Count - 1);
            int y = cell.Y + cell.Height / 2;
            int x = Enumerable.Range(cell.X, cell.Width).First(at => list.OlvHitTest(at, y).UserData is TemplateOperTypes t && t == TemplateOperTypes.edit);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            UiThread.Raise(list, "OnMouseMove", click);
            list.SelectedIndex = 0;
            UiThread.Raise(list, "OnMouseDown", click);
            UiThread.Raise(list, "OnMouseUp", click);
        }

        /// <summary>
        /// Once a window of type T is up, works it after the step (a box it opens runs its own loop).
        /// </summary>
        private static Func<bool> On<T>(Action<T> work, Func<T, bool> ready = null) where T : Form
        {
            return () =>
            {
                T shown = M.Open<T>();
                if (shown == null || (ready != null && !ready(shown))) return false;
                shown.BeginInvoke(new Action(() => work(shown)));
                return true;
            };
        }

        private static Func<bool> Box(List<string> said, DialogResult answer)
        {
            return () =>
            {
                FrmMessage box = M.Open<FrmMessage>();
                if (box == null) return false;
                said.Add(M.Find(box, "label1").Text);
                box.DialogResult = answer;
                return true;
            };
        }

        private static void Click(Control label)
        {
            UiThread.Raise(label, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// The qualification conditions (资格条件, 064) and the invalid clauses (无效条款, 051) of
        /// a local material, each from 编辑: an empty required field is refused, the item added, saved on
        /// closing, and 编辑 again reads it back.
        /// </summary>
        [Fact]
        public void QualificationConditionsAndInvalidClausesAreEditedSavedAndReadBackFromTheLibrary()
        {
            string conditions = Material("Prerequisites", "prerequisites", "S23CQ", "资格条件甲");
            string clauses = Material("InvalidClause", "invalidclause", "S23CI", "无效条款甲");
            List<string> said = new List<string>();
            string[] readConditions = null;
            string[] readClauses = null;
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000), "wait for the main window");
                    main.ctrlHeaderClick(new BroadcastMsg { Data = "welritec_scgl" });
                    Form screen = (Form)SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_scgl").MainControl;
                    ObjectListView local = (ObjectListView)M.Field(screen, "olvLocalList");
                    Func<string> shown = () => local.GetItemCount() == 1 ? ((TemplateCategoryItem)local.GetModelObject(0)).id : "";
                    if (!UiThread.PumpUntil(() => shown() == "S23CQ", 10000))
                    {
                        // The screen's two first loads race under Mono and at times leave the list empty (see MaterialsScreens3Tests):
                        // the type is picked again, as a user does.
                        CtrlNavigations navigation = FindNav(screen);
                        object type = navigation.tlvType.SelectedObject;
                        navigation.tlvType.SelectedObject = null;
                        navigation.tlvType.SelectedObject = type;
                    }
                    Assert.True(UiThread.PumpUntil(() => shown() == "S23CQ", 30000), "wait for the local 资格条件 material: " + shown());

                    M.Answer(() => Edit(local),
                        On<FrmQualificationConditionList>(editor => Click(M.Find(editor, "lblAdd"))),
                        On<FrmEditQualificationCondition>(edit => ((Button)M.Find(edit, "btnOK")).PerformClick()),
                        Box(said, DialogResult.OK),
                        On<FrmEditQualificationCondition>(edit =>
                        {
                            M.Find(edit, "txtContent").Text = "近三年无重大安全事故";
                            ((Button)M.Find(edit, "btnOK")).PerformClick();
                        }),
                        On<FrmQualificationConditionList>(editor => editor.Close(), editor => ((ObjectListView)M.Find(editor, "olvQualificationConditionList")).GetItemCount() == 1),
                        Box(said, DialogResult.Yes));
                    M.Answer(() => Edit(local),
                        On<FrmQualificationConditionList>(editor =>
                        {
                            readConditions = ((ObjectListView)M.Find(editor, "olvQualificationConditionList")).Objects.Cast<QualificationConditionItem>().Select(i => i.Content).ToArray();
                            editor.Close();
                        }),
                        Box(said, DialogResult.No));

                    CtrlNavigations nav = FindNav(screen);
                    nav.tlvType.SelectedObject = ((List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "invalidclause");
                    Assert.True(UiThread.PumpUntil(() => shown() == "S23CI", 30000), "wait for the local 无效条款 material: " + shown());
                    M.Answer(() => Edit(local),
                        On<FrmMaterialsForm>(form => Click(M.Find(form, "lblAdd"))),
                        On<FrmAddAbandonedItem>(add =>
                        {
                            M.Find(add, "txtContent").Text = "未按规定提交投标保证金";
                            ((Button)M.Find(add, "btnOK")).PerformClick();
                        }),
                        Box(said, DialogResult.OK),
                        On<FrmAddAbandonedItem>(add =>
                        {
                            M.Find(add, "txtName").Text = "投标保证金";
                            ((Button)M.Find(add, "btnOK")).PerformClick();
                        }),
                        On<FrmMaterialsForm>(form => form.Close(), form => ((ObjectListView)M.Find(form, "olvAbandonedConditonList")).GetItemCount() == 1),
                        Box(said, DialogResult.Yes));
                    M.Answer(() => Edit(local),
                        On<FrmMaterialsForm>(form =>
                        {
                            readClauses = ((ObjectListView)M.Find(form, "olvAbandonedConditonList")).Objects.Cast<AbandonedConditionInfo>().Select(c => c.FullContent).ToArray();
                            form.Close();
                        }),
                        Box(said, DialogResult.No));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
            Assert.Equal(new[] { "资格条件内容不能为空。", "是否保存数据？", "是否保存数据？", "条款名称不能为空。", "是否保存废标条款？", "是否保存废标条款？" }, said);
            Assert.Equal(new[] { "近三年无重大安全事故" }, readConditions);
            Assert.Equal(new[] { "[投标保证金]未按规定提交投标保证金" }, readClauses);
            Assert.True(File.Exists(Path.Combine(conditions, QualificationConditionItemList.FileName)));
            Assert.True(File.Exists(Path.Combine(clauses, "Chapters", "InvalidClause.xml")));
        }

        /// <summary>
        /// 无效条款's 导入 of a file that holds no clause says so and keeps the clauses shown; saving writes them.
        /// </summary>
        [Fact]
        public void ImportingAFileWithoutClausesKeepsTheClausesToSave()
        {
            string clauses = Material("InvalidClause", "invalidclause", "S23CE", "无效条款乙");
            string saved = Path.Combine(clauses, "Chapters", "InvalidClause.xml");
            File.WriteAllText(saved, "<bidRegulations><item><name>投标保证金</name><content>未按规定提交投标保证金</content></item></bidRegulations>");
            string empty = Path.Combine(clauses, "empty.xml");
            File.WriteAllText(empty, "<bidRegulations />");
            UiThread.Run(() =>
            {
                using (FrmAbandonedCondition form = new FrmAbandonedCondition(clauses, "S23CE", ""))
                {
                    form.Show();
                    M.Answer(() => Click(M.Find(form, "lblImportFromFile")),
                        () =>
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                            if (dialog == null) return false;
                            FileDialog open = (FileDialog)M.Field(dialog, "owner");
                            ((ComboBox)M.Field(open, "fileNameComboBox")).Text = empty;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(open, new object[] { null, EventArgs.Empty });
                            return true;
                        });
                    Assert.True(UiThread.PumpUntil(() => Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().Any(f => f.Info == "文件内容为空"), 10000), "no 文件内容为空");
                    Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().ToList().ForEach(f => f.Close());
                    form.SaveData();
                }
            });
            Assert.Equal(new[] { "[投标保证金]未按规定提交投标保证金" }, Comm.Library.XML.XmlSerializerHelper
                .DeserializerFromFile<AbandonedConditionInfoList>(saved, "bidRegulations").ItemList.Select(c => c.FullContent));
        }

        /// <summary>
        /// The variables material's data-item editor (165's FrmDataItemOperator): 修改 of a read-only item with 只读
        /// unticked writes it no longer read-only.
        /// </summary>
        [Fact]
        public void AnEditedDataItemWithReadOnlyUntickedIsSavedNotReadOnly()
        {
            string file = Path.Combine(_env._root, "BaseDataItems.xml");
            var item = new WELRITEC.MinTemplateModels.DataItems.DataItem { DataItemId = "xmmc", DataItemName = "项目名称", DataItemType = "基本信息", DataType = "string", EditType = "edit", DataItemReadOnly = "true" };
            var list = new WELRITEC.MinTemplateModels.DataItems.DataItemList();
            list.ItemList.Add(item);
            var main = WELRITEC.MaterialsManagerForChoice.FrmForWordMainControl.FrmMainControlManager();
            main.SaveBaseDataItems(list, file);
            UiThread.Run(() =>
            {
                using (var form = new WELRITEC.MaterialsManagerForChoice.FrmDataItemOperator(false, "编辑数据项", list, item, file))
                {
                    form.Show();
                    CheckBox readOnly = (CheckBox)M.Field(form, "chBoxProperty");
                    Assert.True(readOnly.Checked);
                    readOnly.Checked = false;
                    Click((Control)M.Field(form, "btnSave"));
                }
            });
            Assert.Equal("false", main.GetBaseDataItem(file).ItemList.Single().DataItemReadOnly);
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
