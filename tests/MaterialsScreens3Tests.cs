using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.FrmMessageBox;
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
    /// 素材管理 (140's library screen) from the main window: a new material takes its content from one the library holds.
    /// </summary>
    public class MaterialsScreens3Tests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly List<string> _made = new List<string>();

        public MaterialsScreens3Tests()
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
        /// 编辑 of a new 资格条件 material, 导入素材库资格条件模板, 应用 on a material of the
        /// type in the chooser: its condition comes into the new material, saved on closing.
        /// </summary>
        [Fact]
        public void ANewMaterialTakesTheConditionsOfAMaterialChosenInTheLibrary()
        {
            string typeDir = Path.Combine(Consts.TemplateManage_TemplatePath, "Prerequisites");
            string made = Path.Combine(typeDir, "TT23N");
            Directory.CreateDirectory(made);
            Directory.CreateDirectory(Path.Combine(typeDir, "TT23S"));
            _made.AddRange(new[] { made, Path.Combine(typeDir, "TT23S"), Path.Combine(typeDir, "templateList.xml") });
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new List<TemplateCategoryItem>
            {
                new TemplateCategoryItem { id = "TT23N", name = "新资格条件", filePath = "TT23N", TemplateCode = "prerequisites", TemplateName = "新资格条件", status = "1" },
                new TemplateCategoryItem { id = "TT23S", name = "资格条件范本", filePath = "TT23S", TemplateCode = "prerequisites", TemplateName = "资格条件范本", status = "1" },
            }, "templateList", Path.Combine(typeDir, "templateList.xml"));
            QualificationConditionItemList source = new QualificationConditionItemList();
            source.ItemList.Add(new QualificationConditionItem { Id = "C1", Content = "具有建筑工程施工总承包二级及以上资质", QualificationType = "00" });
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(source, Path.Combine(typeDir, "TT23S", QualificationConditionItemList.FileName));

            List<string> said = new List<string>();
            string[] chooser = null;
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
                    if (!UiThread.PumpUntil(() => local.GetItemCount() == 2, 10000))
                    {
                        // The screen's two first loads (its own and the navigation's default pick, on a thread of its own)
                        // race under Mono and at times leave the list empty: the type is picked again, as a user does.
                        CtrlNavigations nav = FindNav(screen);
                        object type = nav.tlvType.SelectedObject;
                        nav.tlvType.SelectedObject = null;
                        nav.tlvType.SelectedObject = type;
                    }
                    Assert.True(UiThread.PumpUntil(() => local.GetItemCount() == 2, 30000), "wait for the two local 资格条件 materials: " + local.GetItemCount());

                    M.Answer(() => Edit(local, "TT23N"),
                        On<FrmQualificationConditionList>(editor => UiThread.Raise(M.Find(editor, "lblImportTemplate"), "OnClick", EventArgs.Empty)),
                        On<TemplateChoiceForm>(choice =>
                        {
                            List<TemplateCategoryItem> rows = ((ObjectListView)M.Find(choice, "olvMaterialList")).Objects.Cast<TemplateCategoryItem>().ToList();
                            chooser = rows.Select(r => r.id).ToArray();
                            choice.Apply(rows.Single(r => r.id == "TT23S"));
                        }),
                        // Closed once the chooser is gone (the import runs on after its ShowDialog): the saved file tells what came in.
                        On<FrmQualificationConditionList>(editor => editor.Close(), editor => chooser != null && M.Open<TemplateChoiceForm>() == null),
                        Box(said, DialogResult.Yes));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
            Assert.Equal(new[] { "TT23N", "TT23S" }, chooser);
            Assert.Equal(new[] { "是否保存数据？" }, said);
            QualificationConditionItemList saved = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<QualificationConditionItemList>(Path.Combine(made, QualificationConditionItemList.FileName), "conditions");
            Assert.Equal(new[] { "具有建筑工程施工总承包二级及以上资质" }, saved.ItemList.Select(i => i.Content));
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

        /// <summary>
        /// Clicks the 编辑 link of the material's row (the operation column's renderer tells where it is).
        /// </summary>
        private static void Edit(ObjectListView list, string id)
        {
            int row = Enumerable.Range(0, list.GetItemCount()).Single(i => ((TemplateCategoryItem)list.GetModelObject(i)).id == id);
            System.Drawing.Rectangle cell = list.GetCellBounds(list.GetItem(row), list.Columns.Count - 1);
            int y = cell.Y + cell.Height / 2;
            int x = Enumerable.Range(cell.X, cell.Width).First(at => list.OlvHitTest(at, y).UserData is TemplateOperTypes t && t == TemplateOperTypes.edit);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            UiThread.Raise(list, "OnMouseMove", click);
            list.SelectedIndex = row;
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
    }
}
