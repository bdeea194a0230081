using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FrmMessageBox;
using WELRITEC.MainV3;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.Membership;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The template maker's evaluation factors: 130's evaluation-index editor (FrmMain) as the
    /// library screen (素材管理) opens it from 编辑 of a 评标办法 material.
    /// </summary>
    public class TemplateMakerTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private string _material;

        public TemplateMakerTests()
        {
            M.SetCloseAction("Exit");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
        }

        public void Dispose()
        {
            try { if (_material != null) Directory.Delete(Path.GetDirectoryName(_material), true); } catch (IOException) { }
            _env.Dispose();
        }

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

        private static string[] Names(Form form)
        {
            TreeListView tree = form.Controls.Find("tvComplianceFactors", true).OfType<TreeListView>().FirstOrDefault();
            return (tree?.Objects ?? new Factor[0]).Cast<Factor>().Select(f => (string)f.Name).ToArray();
        }

        /// <summary>
        /// 编辑 of a local 评标办法 material opens its factor file (one 标段, one compliance factor) in 130's editor:
        /// 添加同级, the new factor named, 保存 writes the material's EvaluationFactors.xml (its notice closes itself);
        /// closing asks and saves;
        /// 编辑 again reads both factors back.
        /// </summary>
        [Fact]
        public void EvaluationFactorsOfAMaterialAreAddedSavedAndReadBackFromTheLibrary()
        {
            string typeDir = Path.Combine(Consts.TemplateManage_TemplatePath, "EvaluationIndex");
            string dir = Path.Combine(typeDir, "TT23E");
            Directory.CreateDirectory(Path.Combine(dir, "Chapters"));
            _material = dir;
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new List<TemplateCategoryItem> { new TemplateCategoryItem { id = "TT23E", name = "评标办法甲", filePath = "TT23E", TemplateCode = "evaluationindex", TemplateName = "评标办法甲", status = "1" } },
                "templateList", Path.Combine(typeDir, "templateList.xml"));
            string factors = Path.Combine(dir, "EvaluationFactors.xml");
            File.WriteAllText(factors, "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList><packEvalFactors>" +
                "<PackId>P1</PackId><packCode>01</packCode><packName>一标段</packName><complianceFactors><factor><id>C1</id><name>营业执照</name>" +
                "<evalContent>符合,不符合</evalContent></factor></complianceFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>");
            List<string> said = new List<string>();
            string[] read = null;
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
                    CtrlNavigations nav = null;
                    Assert.True(UiThread.PumpUntil(() => (nav = FindNav(screen)) != null, 30000), "wait for the navigation");
                    nav.tlvType.SelectedObject = ((List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "evaluationindex");
                    Func<string> shown = () => local.GetItemCount() == 1 ? ((TemplateCategoryItem)local.GetModelObject(0)).id : "";
                    if (!UiThread.PumpUntil(() => shown() == "TT23E", 10000))
                    {
                        // The screen's racing first loads at times list the default type after the pick (see MaterialsScreens3Tests).
                        nav.tlvType.SelectedObject = null;
                        nav.tlvType.SelectedObject = ((List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "evaluationindex");
                    }
                    Assert.True(UiThread.PumpUntil(() => shown() == "TT23E", 30000), "wait for the local 评标办法 material: " + shown());

                    M.Answer(() => Edit(local),
                        On<FrmMaterialsForm>(form =>
                        {
                            UiThread.Raise(M.Find(form, "lblAddRoot"), "OnClick", EventArgs.Empty);
                            TextBox name = (TextBox)M.Find(form, "tbCName");
                            name.Text = "ISO9001质量体系认证";
                            UiThread.Raise(name, "OnValidated", EventArgs.Empty);
                            UiThread.Raise(M.Find(form, "btnComplianceFOK"), "OnClick", EventArgs.Empty);
                        }, form => Names(form).SequenceEqual(new[] { "营业执照" })),
                        On<FrmMaterialsForm>(form => form.Close(), form => Holds(factors, "ISO9001质量体系认证")),
                        Box(said, DialogResult.Yes));
                    M.Answer(() => Edit(local),
                        On<FrmMaterialsForm>(form =>
                        {
                            read = Names(form);
                            form.Close();
                        }, form => Names(form).Length > 0),
                        Box(said, DialogResult.Yes));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
            Assert.Equal(new[] { "请确认是否关闭本窗体？", "请确认是否关闭本窗体？" }, said);
            Assert.Equal(new[] { "营业执照", "ISO9001质量体系认证" }, read);
            Assert.Contains("ISO9001质量体系认证", File.ReadAllText(factors));
        }

        /// <summary>
        /// 新增 of a 评标办法 material (from the type's base), 编辑, a factor added and the editor closed with its save: the
        /// indicators are exported into the material's Chapters/EvaluationIndex.xml, which the bidding-file templates take.
        /// </summary>
        [Fact]
        public void ANewEvaluationMaterialsIndicatorsAreExportedOnClosing()
        {
            string typeDir = Path.Combine(Consts.TemplateManage_TemplatePath, "EvaluationIndex");
            string exported = null;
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
                    Func<string> type = () => (string)M.Field(screen, "currentTypeCode");
                    Assert.True(UiThread.PumpUntil(() => type() == "prerequisites", 30000), "wait for the default type: " + type());
                    nav.tlvType.SelectedObject = ((List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "evaluationindex");
                    Assert.True(UiThread.PumpUntil(() => type() == "evaluationindex", 30000), "wait for 评标办法: " + type());
                    M.Answer(() => UiThread.Raise((Control)M.Field(screen, "btFileAdd"), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)),
                        On<FrmMaterialsTemplateAdd>(add =>
                        {
                            ((TextBox)M.Field(add, "txtName")).Text = "评标办法乙";
                            ((Button)M.Field(add, "btnOK")).PerformClick();
                        }));
                    ObjectListView local = (ObjectListView)M.Field(screen, "olvLocalList");
                    Assert.True(UiThread.PumpUntil(() => local.GetItemCount() == 1, 30000), "wait for the new 评标办法 material");
                    exported = Path.Combine(typeDir, ((TemplateCategoryItem)local.GetModelObject(0)).id, "Chapters", "EvaluationIndex.xml");
                    M.Answer(() => Edit(local),
                        On<FrmMaterialsForm>(form =>
                        {
                            UiThread.Raise(M.Find(form, "lblAddRoot"), "OnClick", EventArgs.Empty);
                            TextBox name = (TextBox)M.Find(form, "tbCName");
                            name.Text = "营业执照";
                            UiThread.Raise(name, "OnValidated", EventArgs.Empty);
                            UiThread.Raise(M.Find(form, "btnComplianceFOK"), "OnClick", EventArgs.Empty);
                            form.Close();
                        }),
                        Box(new List<string>(), DialogResult.Yes));
                    Assert.True(UiThread.PumpUntil(() => Holds(exported, "营业执照"), 30000), "wait for the export");
                }
                finally
                {
                    M.CloseMain(main);
                    try { Directory.Delete(typeDir, true); } catch (IOException) { }
                }
            });
        }

        /// <summary>
        /// Whether the file holds the text (false while the program is still writing it).
        /// </summary>
        private static bool Holds(string file, string text)
        {
            try { return File.ReadAllText(file).Contains(text); }
            catch (IOException) { return false; }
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
