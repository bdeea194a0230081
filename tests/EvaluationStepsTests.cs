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
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.Membership;
using WELRITEC.StructuralIndicators;
using Xunit;
using FrmMain = WELRITEC.MainV3.FrmMain;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The evaluation steps: 130's step editor FrmESMain on the material that the library screen's
    /// 编辑 of a 评标办法 material opens (its folder is the editors' Consts.EditPath), made as the template maker's
    /// 评审步骤 tab (167's FrmEvaluationMethodFrame, not built) makes it: new, embedded, RefreshData.
    /// </summary>
    public class EvaluationStepsTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private string _material;

        public EvaluationStepsTests()
        {
            M.SetCloseAction("Exit");
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(Membership.GetIMemberShip(), Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
        }

        public void Dispose()
        {
            try { if (_material != null) Directory.Delete(_material, true); } catch (IOException) { }
            _env.Dispose();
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

        /// <summary>
        /// The step editor as the 评审步骤 tab makes it, in a window of its own.
        /// </summary>
        private static FrmESMain OpenSteps()
        {
            Form host = new Form { Width = 1200, Height = 800 };
            FrmESMain steps = new FrmESMain();
            MaterialsTemplateController.Manager.EmbedControl(steps, host);
            host.Show();
            steps.RefreshData();
            return steps;
        }

        private static void AddStep(FrmESMain steps, string name)
        {
            Control label = M.Find(steps, "fpnlTool").Controls.Cast<Control>().First(c => c.Text.Trim() == name);
            UiThread.Raise(label, "OnClick", EventArgs.Empty);
        }

        private static string[] Steps(FrmESMain steps)
        {
            Control list = (Control)M.Field(steps, "_ctrlStepList");
            return list == null ? new string[0] : All(list).Select(c => c.Tag).OfType<EvalStep>().Select(s => s.StepName).Distinct().ToArray();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>
        /// 签到 and 符合性评审 (its dialog offers the material's compliance factor, ticked) added from the step
        /// navigation; saved, EvaluationSteps.xml in the material holds both with the factor; the editor made again
        /// reads them back.
        /// </summary>
        [Fact]
        public void EvaluationStepsOfAMaterialAreAddedSavedAndReadBack()
        {
            string typeDir = Path.Combine(Consts.TemplateManage_TemplatePath, "EvaluationIndex");
            _material = Path.Combine(typeDir, "U23E");
            Directory.CreateDirectory(Path.Combine(_material, "Chapters"));
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new List<TemplateCategoryItem> { new TemplateCategoryItem { id = "U23E", name = "评标办法乙", filePath = "U23E", TemplateCode = "evaluationindex", TemplateName = "评标办法乙", status = "1" } },
                "templateList", Path.Combine(typeDir, "templateList.xml"));
            File.WriteAllText(Path.Combine(_material, "EvaluationFactors.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList><packEvalFactors>" +
                "<PackId>P1</PackId><packCode>01</packCode><packName>一标段</packName><complianceFactors><factor><id>C1</id><code>C1</code><name>营业执照</name>" +
                "<evalContent>符合,不符合</evalContent></factor></complianceFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>");
            string file = Path.Combine(_material, "EvaluationSteps.xml");
            FrmESMain steps = null;
            string[] read = null, emptied = null;
            List<string> said = new List<string>();
            Func<bool> yes = () =>
            {
                FrmMessage box = M.Open<FrmMessage>();
                if (box == null) return false;
                said.Add(M.Find(box, "label1").Text);
                box.DialogResult = DialogResult.Yes;
                return true;
            };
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
                    Assert.True(UiThread.PumpUntil(() => (nav = All(screen).OfType<CtrlNavigations>().FirstOrDefault()) != null, 30000), "wait for the navigation");
                    Func<string> shown = () => local.GetItemCount() == 1 ? ((TemplateCategoryItem)local.GetModelObject(0)).id : "";
                    nav.tlvType.SelectedObject = ((List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "evaluationindex");
                    if (!UiThread.PumpUntil(() => shown() == "U23E", 10000))
                    {
                        // The screen's racing first loads at times list the default type after the pick (see MaterialsScreens3Tests).
                        nav.tlvType.SelectedObject = null;
                        nav.tlvType.SelectedObject = ((List<TemplateCategory>)M.Field(nav, "listAll")).First(c => c.code == "evaluationindex");
                    }
                    Assert.True(UiThread.PumpUntil(() => shown() == "U23E", 30000), "wait for the local 评标办法 material: " + shown());

                    M.Answer(() => Edit(local),
                        On<FrmMaterialsForm>(form =>
                        {
                            steps = OpenSteps();
                            AddStep(steps, "签到");
                        }),
                        On<FrmSignIn>(dialog => UiThread.Raise(M.Find(dialog, "btnSave"), "OnClick", EventArgs.Empty)),
                        On<FrmMaterialsForm>(form => AddStep(steps, "符合性评审"), form => Steps(steps).Length == 1),
                        On<FrmFHXPS>(dialog =>
                        {
                            M.Find(dialog, "txtName").Text = "符合性审查";
                            UiThread.Raise(M.Find(dialog, "btnSave"), "OnClick", EventArgs.Empty);
                        }),
                        On<FrmMaterialsForm>(form =>
                        {
                            steps.SaveDataToXmlFile();
                            // Saved, then 其他 → 清空 answered 是: the editor's steps are gone.
                            AddStep(steps, "其他");
                            UiThread.Raise(M.Open<FrmOtherFunc>().Controls[0].Controls.Cast<Control>().Single(c => c.Text == "清空"), "OnClick", EventArgs.Empty);
                            emptied = Steps(steps);
                            steps.Parent.FindForm().Close();
                            FrmESMain again = OpenSteps();
                            read = Steps(again);
                            again.Parent.FindForm().Close();
                            form.Close();
                        }, form => Steps(steps).Length == 2), yes, yes);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
            Assert.Equal(new[] { "确认要删除所有评标步骤吗？", "请确认是否关闭本窗体？" }, said);
            Assert.Empty(emptied);
            Assert.Equal(new[] { "签到", "符合性审查" }, read);
            EvalStepPack pack = EvalStepPack.DeserializerFromFile(file).Single();
            Assert.Equal("P1", pack.PackId);
            Assert.Equal(new[] { EvalStepType.签到, EvalStepType.符合性评审 }, pack.EvalStepList.Select(s => s.StepType));
            Assert.Equal("C1", pack.EvalStepList[1].EvalStepFactorList.Single().FactorCode);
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
    }
}
